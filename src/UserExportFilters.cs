/*
 * Lets the user choose which records an export includes: all of them, those matching a saved user
 * filter of the module, or an explicit set of selected IDs. LoadConfig reads the ExportData and
 * localizes the texts. If the schema's exchange config is bound, it forces the "all" option;
 * otherwise it loads the filter list and restores the previous choice. ValidateForm requires a
 * chosen filter when filtering is on and then calls FillData, which writes the choice into
 * ExportData.ExportFilter. Buttons create or edit filters, reloading the combo box afterwards, and
 * save the settings as an export profile, either over the selected one or under a new name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Quaretix.InShop.BusinessLayer.DataExchangeConfig;
using Quaretix.InShop.Designer.GUI.Dialogs;

namespace Quaretix.InShop.Designer.Modules.Exchange
{

	public partial class UserExportFilters : UserControl, IWizzardItem
	{
		private ExportData _data = null;

		public UserExportFilters()
		{
			InitializeComponent();
		}

		#region IWizzardItem Members

		/// <summary>
		/// FillData runs only when validation passes, so a failed check leaves ExportFilter
		/// untouched.
		/// </summary>
		bool IWizzardItem.ValidateForm()
		{
			bool result = true;
			if (this.rbWithFilters.Checked)
			{
				result = (this.cbfilters.SelectedIndex > -1);
			}

			if (result)
				(this as IWizzardItem).FillData();

			return result;
		}

		void IWizzardItem.LoadConfig(IExchangeData ExchangeData)
		{
			_data = (ExportData)ExchangeData;
			this.UpdateTexts();

			// In a bound config the filter list is not loaded, and rbExportSelected is not
			// changed, so on a first load it stays hidden as the designer set it.
			bool isBind = this.IsBind();
			if (!isBind)
			{
				this.rbWithFilters.Enabled = true;
				// The radio buttons share a parent, so the last one checked wins. A saved filter
				// checks rbWithFilters, but a filter carrying SelectedIDs (how FillData stores an
				// ID selection) then checks rbWithoutFilters. When the ID option is visible, a
				// later step may move the check to rbExportSelected.
				rbWithFilters.Checked = _data.ExportFilter != null;
				rbWithoutFilters.Checked = _data.ExportFilter == null || _data.ExportFilter.SelectedIDs != null;
				rbExportSelected.Visible = _data.SelectedIDs != null;
				LoadFilters();
			}
			else
			{
				this.rbWithFilters.Enabled = false;
				rbWithoutFilters.Checked = true;
			}

			if(rbExportSelected.Visible)
			{
				rbExportSelected.Text = InstanceInfo.Infrastructure.LanguageManager.FormatCountString(
					InstanceInfo.Infrastructure.LanguageManager.GetString(this, "rbExportSelectedWithCount"), _data.SelectedIDs.Count);
				rbExportSelected.Checked = _data.ExportFilter != null && _data.ExportFilter.SelectedIDs != null;
			}

			btnSaveProfile.Enabled = _data.SelectedProfile != null;
		}

		private bool IsBind()
		{
			// The name of the element at depth two identifies the exchange config; a schema
			// without one counts as unbound.
			XmlNode root = _data.ExportXmlSchema.SelectSingleNode("/*/*");
			if (root != null)
			{
				string name = root.Name;

				ExchConfig exchConfig = new ExchConfig(_data.ExportXmlSchema, name);
				return exchConfig.Bind;
			}
			else
				return false;
		}

		/// <summary>
		/// The try/finally ensures EndUpdate runs even if loading fails. The previous filter is
		/// reselected by ID, and setting SelectedIndex raises SelectedIndexChanged, which updates
		/// the edit button and the value field. The value text is restored only when the reselected
		/// filter needs a value and one was stored.
		/// </summary>
		private void LoadFilters()
		{
			this.cbfilters.BeginUpdate();
			try
			{
				this.cbfilters.Items.Clear();
				Quaretix.InShop.Designer.FilterManager filterManager = new Quaretix.InShop.Designer.FilterManager(InstanceInfo.Infrastructure);
				this.eFilterValue.Text = string.Empty;
                // ModuleGuid must be a valid GUID string, or the Guid constructor throws.
                List<Quaretix.InShop.UserFilters.Filter> filters = filterManager.GetAllFilters(new Guid(_data.ModuleGuid));
				this.cbfilters.Items.AddRange(filters.ToArray());
				this.cbfilters.SelectedIndex = -1;
				if (_data.ExportFilter != null)
				{
					for (int i = 0; i < this.cbfilters.Items.Count; i++)
					{
						if ((this.cbfilters.Items[i] as Quaretix.InShop.UserFilters.Filter).ID == _data.ExportFilter.ID)
						{
							this.cbfilters.SelectedIndex = i;
							break;
						}
					}

					Quaretix.InShop.UserFilters.Filter selectedFilter = this.getSelectedFilter();

					if (selectedFilter != null &&
						selectedFilter.NeedValue)
					{
						if (_data.ExportFilter.ExternalValue != null)
							this.eFilterValue.Text = this._data.ExportFilter.ExternalValue.ToString();
					}
				}
			}

			finally
			{
				this.cbfilters.EndUpdate();
			}
		}

		/// <summary>
		/// Returns null with no selection. Otherwise it fetches the filter again by ID from the
		/// FilterManager kept in the infrastructure hashtable instead of returning the combo item.
		/// </summary>
		private Quaretix.InShop.UserFilters.Filter getSelectedFilter()
		{
			if (this.cbfilters.SelectedIndex == -1)
				return null;

			Quaretix.InShop.Designer.FilterManager fm = ((Quaretix.InShop.Designer.FilterManager)InstanceInfo.Infrastructure.GetObjectFromHashtable(
				DesignerInfrastructure.ObjectIdentifier.FilterManager));
			return fm.GetFilter((cbfilters.SelectedItem as Quaretix.InShop.UserFilters.Filter).ID);
		}

		/// <summary>
		/// A filter that needs a value gets the typed text set on a new Filter copied from it, not
		/// on the instance from the manager. A filter without a value is stored as returned.
		/// </summary>
		void IWizzardItem.FillData()
		{
			if (rbWithFilters.Checked && cbfilters.SelectedItem != null)
			{
				Quaretix.InShop.UserFilters.Filter ftmpl = this.getSelectedFilter();
				if (ftmpl.NeedValue)
				{
					Quaretix.InShop.UserFilters.Filter fexport = new Quaretix.InShop.UserFilters.Filter();
					ftmpl.CopyTo(fexport);
					fexport.SetValueInConditions(eFilterValue.Text, true);
					_data.ExportFilter = fexport;
				}
				else
					_data.ExportFilter = ftmpl;
			}
			else
				_data.ExportFilter = null;

			// A chosen ID selection overrides whatever filter was set above; the resulting filter
			// holds only the IDs, copied to an array.
			if (rbExportSelected.Checked && rbExportSelected.Visible && _data.SelectedIDs != null)
			{
				Quaretix.InShop.UserFilters.Filter selected = new Quaretix.InShop.UserFilters.Filter();
				selected.SelectedIDs = _data.SelectedIDs.ToArray();
				_data.ExportFilter = selected;
			}
		}

		bool IWizzardItem.CancelAction()
		{
			return true;
		}

		/// <summary>
		/// The edited filter is saved only if the dialog confirms. LoadFilters reselects by the
		/// stored ExportFilter, so the loop selects the edited filter again by ID.
		/// </summary>
		private void btnEditFilter_Click(object sender, EventArgs e)
		{
			Quaretix.InShop.UserFilters.Filter selected = this.cbfilters.SelectedItem as Quaretix.InShop.UserFilters.Filter;
			Quaretix.InShop.Designer.FilterManager fm = (Quaretix.InShop.Designer.FilterManager)InstanceInfo.Infrastructure.GetObjectFromHashtable(DesignerInfrastructure.ObjectIdentifier.FilterManager);
			selected = fm.GetFilter(selected.ID);
			if (Quaretix.InShop.Designer.FilterEditHelper.EditFilter(InstanceInfo.Infrastructure, new System.Guid(this._data.ModuleGuid), selected))
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					fm.SaveFilter(selected);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}

				this.LoadFilters();
				foreach (Quaretix.InShop.UserFilters.Filter filter in this.cbfilters.Items)
				{
					if (filter.ID == selected.ID)
					{
						this.cbfilters.SelectedItem = filter;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The group box follows the filter option, and the value field is enabled only for a
		/// selected filter that needs a value.
		/// </summary>
		private void rbWithFilters_CheckedChanged(object sender, EventArgs e)
		{
			this.gbFilter.Enabled = this.rbWithFilters.Checked;
			Quaretix.InShop.UserFilters.Filter selected = this.getSelectedFilter();
			bool needValue = false;
			if (selected != null)
			{
				needValue = selected.NeedValue;
			}

			lblFilterValue.Enabled = needValue;
			eFilterValue.Enabled = needValue;
		}

		private void UpdateTexts()
		{
			this.gbFilter.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2673);
			this.rbWithFilters.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2672);
			this.rbWithoutFilters.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2671);
			this.rbExportSelected.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(this, "rbExportSelected");

			this.toolTip1.SetToolTip(btnAddFilter, InstanceInfo.Infrastructure.LanguageManager.GetString(2675));
			this.toolTip1.SetToolTip(btnEditFilter, InstanceInfo.Infrastructure.LanguageManager.GetString(2674));
			this.toolTip1.SetToolTip(rbExportSelected, InstanceInfo.Infrastructure.LanguageManager.GetString(this, "rbExportSelected.ToolTip"));

			this.lblFilterValue.Text = InstanceInfo.Infrastructure.LanguageManager.GetString(this, "lblFilterValue");
		}

		/// <summary>
		/// The value field's tooltip is replaced only when the filter needs a value; otherwise the
		/// earlier tooltip stays.
		/// </summary>
		private void cbfilters_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.btnEditFilter.Enabled = (this.cbfilters.SelectedIndex > -1);
			bool needValue = false;
			Quaretix.InShop.UserFilters.Filter selected = this.getSelectedFilter();

			if (selected != null)
			{
				needValue = selected.NeedValue;
				if (needValue)
					this.toolTip1.SetToolTip(this.eFilterValue, selected.ToolTip);
			}

			lblFilterValue.Enabled = needValue;
			eFilterValue.Enabled = needValue;
		}

		/// <summary>
		/// The list is reloaded first so the index for the new filter comes from the current
		/// filters. If creation is cancelled (null), only that reload has happened; otherwise the
		/// list is reloaded again and the new filter is selected by ID.
		/// </summary>
		private void btnAddFilter_Click(object sender, EventArgs e)
		{
			this.LoadFilters();
			List<Quaretix.InShop.UserFilters.Filter> filters = new List<Quaretix.InShop.UserFilters.Filter>();
			foreach (Quaretix.InShop.UserFilters.Filter filter in cbfilters.Items)
			{
				filters.Add(filter);
			}
			int index = Quaretix.InShop.Designer.FilterManager.GetIndexOfNewFilter(filters, InstanceInfo.Infrastructure);

			Quaretix.InShop.UserFilters.Filter created = Quaretix.InShop.Designer.FilterEditHelper.CreateFilter(InstanceInfo.Infrastructure, new System.Guid(this._data.ModuleGuid), index);
			if (created != null)
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					this.LoadFilters();
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
				foreach (Quaretix.InShop.UserFilters.Filter filter in cbfilters.Items)
				{
					if (filter.ID == created.ID)
					{
						this.cbfilters.SelectedItem = filter;
						break;
					}
				}
			}
		}

		/// <summary>
		/// The combo box shows each filter by its Name.
		/// </summary>
		private void cbfilters_Format(object sender, ListControlConvertEventArgs e)
		{
			e.Value = (e.ListItem as Quaretix.InShop.UserFilters.Filter).Name;
		}

		/// <summary>
		/// FillData runs first so the profile captures the current choice. The prompt repeats until
		/// the user cancels or a save happens. If the user declines to overwrite a duplicate name,
		/// that name becomes the default for the next prompt.
		/// </summary>
		private void btnSaveProfileAs_Click(object sender, EventArgs e)
		{
			(this as IWizzardItem).FillData();
			string caption = this.getText("captionQueryProfileName");
			string labelCaption = this.getText("insertNewProfileName");
			string defaultValue = string.Empty;
			//default value
			if (_data.SelectedProfile != null)
				defaultValue = _data.SelectedProfile.ProfileName;

			if (string.IsNullOrEmpty(defaultValue))
				defaultValue = this.getText("newProfileName");

			string Result;
			while (InputQuery.Show(caption, caption, string.Empty, labelCaption, defaultValue, InstanceInfo.Infrastructure, out Result))
			{
				bool save = true;
				bool isDuplicated = ProfileHelper.CheckExportProfileExists(Result, _data.ExportName);
				if (isDuplicated)
				{
					string captionExists = this.getText("duplicityProfileName");
					DialogResult r = StandardHTMLDialog.Show(captionExists, string.Format(this.getText("askForOverwriteProfile"), Result), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
					save = r == DialogResult.Yes;
					if (!save)
						defaultValue = Result;
				}

				if (save)
				{
					ExportProfile profile = new ExportProfile(_data);
					profile.ProfileName = Result;
					ProfileHelper.SaveExportProfile(profile, _data.ExportName);
					_data.SelectedProfile = profile;
					return;
				}
			}
		}

		/// <summary>
		/// Looks up a localized string for this control by key under "Exchanges".
		/// </summary>
		private string getText(string key)
		{
			return InstanceInfo.Infrastructure.LanguageManager.GetString(this, "Exchanges", key);
		}

		/// <summary>
		/// Overwrites the selected profile under its existing name with the current choice; without
		/// a selected profile it does nothing.
		/// </summary>
		private void btnSaveProfile_Click(object sender, EventArgs e)
		{
			if (_data.SelectedProfile != null)
			{
				(this as IWizzardItem).FillData();
				ExportProfile profile = new ExportProfile(_data);
				profile.ProfileName = _data.SelectedProfile.ProfileName;
				ProfileHelper.SaveExportProfile(profile, _data.ExportName);
			}
		}

		#endregion
	}
}
