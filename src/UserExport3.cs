/*
 * Runs the export step of the wizard. LoadConfig takes the export settings and writes their schema
 * to a per-user file. It then configures the embedded exchange client from those settings and
 * starts the export asynchronously. When the client raises its completion event, the handler shuts
 * the client down and replaces it with a finish control that shows the protocol file and a
 * localized result text. The handler also adjusts the wizard buttons according to the outcome, and
 * until that happens CancelAction forwards cancels to the client.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Quaretix.InShop.DataTransfer;
using Quaretix.InShop.BusinessLayer.DataExchangeConfig;
using System.IO;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	public partial class UserExport3 : UserControl, IWizzardItem
	{
		/// <summary>
		/// Export settings cast from the data given to LoadConfig; null until LoadConfig runs.
		/// </summary>
		private ExportData wData;
		/// <summary>
		/// Created with the control and docked to fill it by the constructor; it stays the only
		/// child until the completion handler clears it.
		/// </summary>
		private DataExchange.ExchangeClientControl clientControl = new DataExchange.ExchangeClientControl();
		private ExportFinished finishControl = null;
		/// <summary>
		/// Set by the completion handler once the finish control has replaced the client.
		/// </summary>
		private bool IsFinished = false;

		public UserExport3()
		{
			InitializeComponent();
			this.Controls.Add(this.clientControl);
			clientControl.VisibleCancelButton = false;
			this.clientControl.Dock = DockStyle.Fill;
		}

		#region IWizzardItem Members

		/// <summary>
		/// This step has no input, so it always validates.
		/// </summary>
		public bool ValidateForm()
		{
			return true;
		}

		public void FillData()
		{
		}

		public void LoadConfig(IExchangeData ExchangeData)
		{
			// The cast throws if the data is not ExportData, and the parent form must be a
			// WizzForm because the result of the as-cast is dereferenced without a check.
			this.wData = (ExportData)ExchangeData;
			(this.ParentForm as WizzForm).BackButton.Enabled = false;

			string path = InstanceInfo.Infrastructure.DesignerPaths.LocalUser;

			// The schema goes to a fixed file name in the local user folder and is handed to the
			// client by path through ExportXmlSchema, so each export overwrites the previous file.
			string fName = System.IO.Path.Combine(path, "activeexport.xml");
			this.wData.ExportXmlSchema.Save(fName);

			this.clientControl.InitCore(System.IO.Path.Combine(InstanceInfo.Infrastructure.DesignerPaths.Config, "Config\\config.xml"),
				InstanceInfo.Infrastructure.BusinessCore.UserSession.IDSession, InstanceInfo.Infrastructure.WarehouseIndex.ToString(), "UserExport3.LoadConfig");
			this.clientControl.ExchangeMethod = DataExchange.EnumExchangeMethod.Export;
			this.clientControl.ExchangeMode = DataExchange.ExchangeClientControl.ExchangeEthod.New;
			// The completion handler passes this same protocol path to the finish control.
			this.clientControl.ProtocolPath = System.IO.Path.Combine(InstanceInfo.Infrastructure.DesignerPaths.LocalUser, "ExportProtocol.xml");
			this.clientControl.ExportXmlSchema = fName;
			this.clientControl.ExchangeType = this.wData.ExportName;
			this.clientControl.DestDir = this.wData.DestDir;
			this.clientControl.WithFiles = this.wData.WithFiles;
			// An explicitly selected language wins; otherwise the business core's default language
			// is used.
			if (this.wData.SelectedLang)
			{
				this.clientControl.IDSelectedlanguage = this.wData.SelectedLangID;
			}
			else
			{
				this.clientControl.IDSelectedlanguage = InstanceInfo.Infrastructure.BusinessCore.GetDefaultLanguage().IDLanguage;
			}
			this.clientControl.Filter = this.wData.ExportFilter;

			clientControl.TxtExportAttrs.IdiomSeparator = wData.IdiomSeparator;
			clientControl.TxtExportAttrs.ColumnSeparator = wData.ColumnSeparator;
			// Assigned only when set, so otherwise the client keeps its own encoding.
			if (wData.OutputEncoding != null) clientControl.TxtExportAttrs.OutputEncoding = wData.OutputEncoding;
			clientControl.TxtExportAttrs.ColumnLabelsEnabled = wData.ColumnLabelsEnabled;

			clientControl.ExportTypeFile = wData.ExportFile;
			clientControl.ExchangeMode = DataExchange.ExchangeClientControl.ExchangeEthod.New;

			//transformation
			if (wData.UseXsltTransform && !String.IsNullOrEmpty(wData.XsltTemplate))
			{
				// Adds the XSLT step only when the saved schema has an element at depth two. That
				// element's name plus ".xml" is both the input and the output file name, e.g. a
				// schema Export/Products gives "Products.xml"; with no such element nothing is
				// added.
				string fileName = string.Empty;

				XmlDocument doc = new XmlDocument();
				doc.Load(fName);
				XmlNode root = doc.SelectSingleNode("/*/*");
				if (root != null)
					fileName = root.Name + ".xml";

				if (!string.IsNullOrEmpty(fileName))
				{
					// Makes the BaseXslExtension methods callable from the template under the
					// namespace "utils".
					XsltExtensionObject extension = new XsltExtensionObject()
					{
							ExtensionObject = new BaseXslExtension(), 
							Namespace = "utils"
					};

					this.clientControl.XslTransformations.Add(new XslTransformationData(
							"Transformace", "Transformace vyexportovaných dat", fileName, wData.XsltTemplate, fileName, null, new XsltExtensionObject[]{ extension }));
				}
			}
			//transformation

			this.clientControl.OnCompletedAction += new Quaretix.InShop.DataExchange.ExchangeClientControl.CompletedAction(clientControl_OnCompletedAction);
			// The completion handler is attached above, before the asynchronous run starts.
			this.clientControl.RunActionAsync();
		}

		/// <summary>
		/// While the client is still a child, the cancel is forwarded to it and its CancelPending
		/// is returned; after the completion handler has cleared it, this returns true.
		/// </summary>
		public bool CancelAction()
		{
			if (this.Controls.Contains(this.clientControl))
			{
				this.clientControl.btnCancel_Click(EventArgs.Empty);
				return this.clientControl.CancelPending;
			}
			return true;	//zobrazeno koncove okno: po ukonceni si uzivatel sam zavre wizzard
		}

		/// <summary>
		/// DeInitCore runs first, then Controls.Clear removes the client, which is what switches
		/// CancelAction to its true branch.
		/// </summary>
		public void clientControl_OnCompletedAction(Quaretix.InShop.DataExchange.ResultData Args)
		{
			this.clientControl.DeInitCore("Exchange.UserExport3.clinetControl_OnCompletedAction");
			this.finishControl = new ExportFinished();
			this.Controls.Clear();
			this.Controls.Add(this.finishControl);
			this.finishControl.Dock = DockStyle.Fill;
			this.IsFinished = true;
			this.Refresh();
			this.finishControl.SetProtocol(System.IO.Path.Combine(InstanceInfo.Infrastructure.DesignerPaths.LocalUser, "ExportProtocol.xml"));
			// Cancel, WriteFailed and OK show the protocol, and the first two also disable Back.
			// Error shows no protocol; it disables Next and Back and relabels the wizard's cancel
			// button. Any other value leaves the result text unset.
			switch (Args.Result)
			{
				case DataExchange.EnumFinishState.Cancel:
					(this.ParentForm as WizzForm).BackButton.Enabled = false;
					this.finishControl.Result = InstanceInfo.Infrastructure.LanguageManager.GetString(1728);
					this.finishControl.ShowProtocol();
					break;
				case DataExchange.EnumFinishState.WriteFailed:
					(this.ParentForm as WizzForm).BackButton.Enabled = false;
					this.finishControl.Result = InstanceInfo.Infrastructure.LanguageManager.GetString(1726);
					this.finishControl.ShowProtocol();
					break;
				case DataExchange.EnumFinishState.Error:
					this.finishControl.Result = InstanceInfo.Infrastructure.LanguageManager.GetString(1725);
					(this.ParentForm as WizzForm).NextButton.Enabled = false;
					(this.ParentForm as WizzForm).BackButton.Enabled = false;
					((this.ParentForm as WizzForm).CancelButton as Button).Text = InstanceInfo.Infrastructure.LanguageManager.GetString(2263);
					break;
				case DataExchange.EnumFinishState.OK:
					this.finishControl.Result = InstanceInfo.Infrastructure.LanguageManager.GetString(1727);
					this.finishControl.ShowProtocol();
					break;
			}

		}

		#endregion
	}
}
