/*
 * Saves an export's settings as attributes of one XML element and reads them back, and moves them
 * between a profile and the wizard's ExportData. Building from ExportData copies the shared
 * settings and keeps a filter only when ExportFilter has no SelectedIDs; CopyTo goes the other way
 * and rebuilds a Filter from FilterID and FilterValue. ToXml and the XmlNode constructor mirror
 * each other, so an attribute renamed in one must be renamed in the other.
 */
using System;
using System.Text;
using System.Xml;
using Quaretix.InShop.DataExchange;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Saved settings of an export under a name, with the stored filter chosen on the filter page
	/// (its ID, 0 for none, and its value).
	/// </summary>
	public class ExportProfile : ExportSettings
	{
		public ExportProfile(ExportData data)
		{
			data.CopySettingsTo(this);
			// A filter with SelectedIDs set is not kept: FilterID stays 0, so CopyTo later gives
			// the data no filter.
			if (data.ExportFilter != null && data.ExportFilter.SelectedIDs == null)
			{
				this.FilterID = data.ExportFilter.ID;
				this.FilterValue = data.ExportFilter.ExternalValue == null ? null : data.ExportFilter.ExternalValue.ToString();
			}
		}

		/// <summary>
		/// Reads a profile written by ToXml.
		/// </summary>
		public ExportProfile(XmlNode node)
		{
			XmlElement element = (XmlElement)node;
			this.ProfileName = element.GetAttribute("ProfileName");
			// GetAttribute returns an empty string for a missing attribute, so these Parse calls
			// throw on it; only OutputEncoding and FilterValue may be absent.
			this.ColumnLabelsEnabled = bool.Parse(element.GetAttribute("ColumnLabelsEnabled"));
			this.ColumnSeparator = element.GetAttribute("ColumnSeparator");
			if (element.HasAttribute("OutputEncoding"))
				this.OutputEncoding = Encoding.GetEncoding(int.Parse(element.GetAttribute("OutputEncoding")));
			this.DestDir = element.GetAttribute("DestDir");
			// Reads back the enum name that ToXml writes with ExportFile.ToString().
			this.ExportFile = (EnumExchangeFile)Enum.Parse(typeof(EnumExchangeFile), element.GetAttribute("ExportFile"));
			this.IdiomSeparator = element.GetAttribute("IdiomSeparator");
			this.SelectedLang = bool.Parse(element.GetAttribute("SelectedLang"));
			this.SelectedLangID = int.Parse(element.GetAttribute("SelectedLangID"));
			this.WithFiles = bool.Parse(element.GetAttribute("WithFiles"));
			this.UseXsltTransform = bool.Parse(element.GetAttribute("UseXsltTransform"));
			this.XsltTemplate = element.GetAttribute("XsltTemplate");
			this.FilterID = int.Parse(element.GetAttribute("FilterID"));
			if (element.HasAttribute("FilterValue"))
				this.FilterValue = element.GetAttribute("FilterValue");
		}

		public string ProfileName { get; set; }
		public int FilterID { get; set; }
		public string FilterValue { get; set; }

		/// <summary>
		/// Writes the profile as attributes of the given element.
		/// </summary>
		public void ToXml(XmlNode node)
		{
			XmlElement element = (XmlElement)node;
			element.SetAttribute("ProfileName", this.ProfileName);
			element.SetAttribute("ColumnLabelsEnabled", this.ColumnLabelsEnabled.ToString());
			element.SetAttribute("ColumnSeparator", this.ColumnSeparator);
			// A null encoding writes no attribute, so reading the profile leaves OutputEncoding
			// null as well.
			if (this.OutputEncoding != null)
				element.SetAttribute("OutputEncoding", this.OutputEncoding.CodePage.ToString());
			element.SetAttribute("DestDir", this.DestDir);
			element.SetAttribute("ExportFile", this.ExportFile.ToString());
			element.SetAttribute("IdiomSeparator", this.IdiomSeparator);
			element.SetAttribute("SelectedLang", this.SelectedLang.ToString());
			element.SetAttribute("SelectedLangID", this.SelectedLangID.ToString());
			element.SetAttribute("WithFiles", this.WithFiles.ToString());
			element.SetAttribute("UseXsltTransform", this.UseXsltTransform.ToString());
			element.SetAttribute("XsltTemplate", this.XsltTemplate);
			element.SetAttribute("FilterID", this.FilterID.ToString());
			// Leaving the attribute out keeps a null FilterValue null when read back, not an empty
			// string.
			if (this.FilterValue != null)
				element.SetAttribute("FilterValue", this.FilterValue);
		}

		/// <summary>
		/// Fills the export's settings and its stored filter from the profile.
		/// </summary>
		public void CopyTo(ExportData data)
		{
			this.CopySettingsTo(data);
			// Cleared first so that a profile with FilterID 0 does not leave a filter from earlier
			// data in place.
			data.ExportFilter = null;
			if (this.FilterID != 0)
			{
				data.ExportFilter = new Filter();
				data.ExportFilter.ID = this.FilterID;
				data.ExportFilter.ExternalValue = this.FilterValue;
			}
		}
	}
}
