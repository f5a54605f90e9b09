using System.IO;
using System.Windows.Forms;
using System.Xml;
using Quaretix.InShop.Designer.GUI.Dialogs;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// First page of the import wizard: the overwrite mode of each entity and field of the import
	/// schema. The choices are saved in the per-user folder and shown again at the next start.
	/// </summary>
	public partial class ImportSchemaWizzItem : UserControl, IWizzardItem
	{
		private const string SETTING_FILE = "ImportSchemaSetting.xml";

		private string schemaPath;
		private ImportSchemaSetuperUIHelper helper;

		public ImportSchemaWizzItem(string schemaPath)
		{
			InitializeComponent();
			this.schemaPath = schemaPath;
			this.helper = new ImportSchemaSetuperUIHelper(InstanceInfo.Infrastructure.LanguageManager);
		}

		private string settingFile
		{
			get { return Path.Combine(InstanceInfo.Infrastructure.DesignerPaths.LocalUser, SETTING_FILE); }
		}

		#region IWizzardItem Members
		/// <summary>
		/// Every choice is valid; the setting is saved on the way on, and a setting that cannot be
		/// saved is shown and keeps the page.
		/// </summary>
		bool IWizzardItem.ValidateForm()
		{
			if (this.helper.SaveExternalSchema(this.schemaPath, this.settingFile) != null)
				return true;
			StandardHTMLDialog.Show(this.lHeader.Text, string.Format(InstanceInfo.Infrastructure.LanguageManager.GetString(this, "settingNotSaved"), this.settingFile),
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		/// <summary>
		/// Fills the tree with the schema and the setting saved last time, if there is one.
		/// </summary>
		void IWizzardItem.LoadConfig(IExchangeData ExchangeData)
		{
			XmlDocument setting = null;
			if (File.Exists(this.settingFile))
			{
				setting = new XmlDocument();
				setting.Load(this.settingFile);
			}
			this.helper.FillDropDownTreeView(this.tvSchema, this.schemaPath, setting);
		}

		void IWizzardItem.FillData()
		{
			this.helper.SaveExternalSchema(this.schemaPath, this.settingFile);
		}

		bool IWizzardItem.CancelAction()
		{
			return true;
		}
		#endregion
	}
}
