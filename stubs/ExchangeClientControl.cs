// Stand-in for the data-exchange engine's client control: it runs an export of one entity from the
// plain XML data file (XML, CSV or TXT, copied files, XSL transformations) off the UI thread and
// writes the engine's protocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using Quaretix.InShop.BusinessLayer;
using Quaretix.InShop.BusinessLayer.DataExchangeConfig;
using Quaretix.InShop.DataTransfer;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.DataExchange
{
	public enum EnumExchangeMethod
	{
		Export
	}

	public enum EnumFinishState
	{
		OK,
		Error,
		WriteFailed,
		Cancel
	}

	public class ResultData
	{
		public ResultData(EnumFinishState result)
		{
			this.Result = result;
		}

		public EnumFinishState Result { get; private set; }
	}

	public partial class ExchangeClientControl : UserControl
	{
		public enum ExchangeEthod
		{
			/// <summary>The output files are written anew.</summary>
			New
		}

		public delegate void CompletedAction(ResultData args);

		/// <summary>Raised on the UI thread when a run ends.</summary>
		public event CompletedAction OnCompletedAction;

		private BusinessCore core;
		/// <summary>
		/// The run's window on the UI thread, through which it reports; it outlives this control
		/// when the wizard closes during a run.
		/// </summary>
		private Control invoker;
		private volatile bool cancelPending;
		/// <summary>Set while the run writes into DestDir: an IO failure there is WriteFailed.</summary>
		private bool writing;
		private XmlDocument protocol;

		public ExchangeClientControl()
		{
			InitializeComponent();
			this.XslTransformations = new List<XslTransformationData>();
			this.TxtExportAttrs = new TxtExportAttributes();
		}

		public bool VisibleCancelButton
		{
			get { return this.btnCancel.Visible; }
			set { this.btnCancel.Visible = value; }
		}

		public EnumExchangeMethod ExchangeMethod { get; set; }
		public ExchangeEthod ExchangeMode { get; set; }
		/// <summary>The protocol file that a run writes.</summary>
		public string ProtocolPath { get; set; }
		/// <summary>Path of the export schema file.</summary>
		public string ExportXmlSchema { get; set; }
		public string ExchangeType { get; set; }
		public string DestDir { get; set; }
		public bool WithFiles { get; set; }
		public int IDSelectedlanguage { get; set; }
		/// <summary>Only the records that pass it are exported; null exports all.</summary>
		public Filter Filter { get; set; }
		public TxtExportAttributes TxtExportAttrs { get; private set; }
		public EnumExchangeFile ExportTypeFile { get; set; }
		/// <summary>Applied in order to the files in DestDir after the export.</summary>
		public List<XslTransformationData> XslTransformations { get; private set; }

		public bool CancelPending
		{
			get { return this.cancelPending; }
		}

		/// <summary>Opens the data file that the config file names.</summary>
		public void InitCore(string configFile, int idSession, string warehouse, string caller)
		{
			this.core = new BusinessCore(configFile);
		}

		public void DeInitCore(string caller)
		{
			this.core = null;
		}

		/// <summary>Stops a run at its next record.</summary>
		public void btnCancel_Click(EventArgs e)
		{
			this.cancelPending = true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.btnCancel_Click(e);
		}

		/// <summary>
		/// Starts the export on a background thread; OnCompletedAction tells its end.
		/// </summary>
		public void RunActionAsync()
		{
			this.invoker = new Control();
			this.invoker.Visible = false;
			IntPtr handle = this.invoker.Handle;
			Thread thread = new Thread(this.run);
			thread.IsBackground = true;
			thread.Start();
		}

		private void run()
		{
			this.protocol = new XmlDocument();
			XmlElement root = this.protocol.CreateElement("Protocol");
			root.SetAttribute("Method", this.ExchangeMethod.ToString());
			root.SetAttribute("Mode", this.ExchangeMode.ToString());
			root.SetAttribute("Type", this.ExchangeType);
			this.protocol.AppendChild(root);
			EnumFinishState state;
			try
			{
				state = this.export();
			}
			catch (Exception ex)
			{
				state = this.writing && (ex is IOException || ex is UnauthorizedAccessException) ? EnumFinishState.WriteFailed : EnumFinishState.Error;
				this.addMessage("Error", ex.Message);
			}
			this.protocol.Save(this.ProtocolPath);
			this.invoker.BeginInvoke((MethodInvoker)delegate
			{
				this.invoker.Dispose();
				if (!this.IsDisposed && this.OnCompletedAction != null)
					this.OnCompletedAction(new ResultData(state));
			});
		}

		private EnumFinishState export()
		{
			XmlDocument schema = new XmlDocument();
			schema.Load(this.ExportXmlSchema);
			XmlElement entity = (XmlElement)schema.SelectSingleNode("/*/*");
			XmlNodeList records = this.core.Data.SelectNodes("/Shop/Data/" + entity.Name);
			if (records.Count == 0)
				throw new InvalidOperationException(string.Format("Data neobsahují entitu {0}.", entity.Name));
			List<XmlElement> fields = new List<XmlElement>();
			foreach (XmlNode field in entity.ChildNodes)
				if (field is XmlElement)
					fields.Add((XmlElement)field);

			List<int> ids = new List<int>();
			List<string[]> rows = new List<string[]>();
			for (int i = 0; i < records.Count; i++)
			{
				// The progress waits for the UI thread, so a Cancel given before stops this record.
				this.showProgress(i, records.Count);
				if (this.cancelPending)
				{
					this.addMessage("Cancel", "Export byl přerušen uživatelem.");
					return EnumFinishState.Cancel;
				}
				XmlElement record = (XmlElement)records[i];
				Dictionary<string, string> values = new Dictionary<string, string>();
				string[] row = new string[fields.Count];
				for (int f = 0; f < fields.Count; f++)
				{
					row[f] = this.fieldText(record, fields[f].Name);
					values[fields[f].Name] = row[f];
				}
				int id = int.Parse(record.GetAttribute("ID"));
				if (this.Filter == null || this.Filter.Passes(id, values))
				{
					ids.Add(id);
					rows.Add(row);
				}
			}
			this.showProgress(records.Count, records.Count);

			this.writing = true;
			string fileName = Path.Combine(this.DestDir, entity.Name + "." + this.ExportTypeFile.ToString().ToLowerInvariant());
			if (this.ExportTypeFile == EnumExchangeFile.XML)
				this.writeXml(fileName, schema.DocumentElement.Name, entity.Name, fields, ids, rows);
			else
				this.writeText(fileName, fields, rows);
			this.addMessage("Info", string.Format("Zapsán soubor {0}, záznamů: {1}.", fileName, rows.Count));

			if (this.WithFiles)
			{
				string dataDir = Path.GetDirectoryName(this.core.DataPath);
				foreach (string[] row in rows)
					for (int f = 0; f < fields.Count; f++)
						if (fields[f].GetAttribute("File") == "true" && row[f].Length > 0)
						{
							File.Copy(Path.Combine(dataDir, row[f]), Path.Combine(this.DestDir, row[f]), true);
							this.addMessage("Info", string.Format("Zkopírován soubor {0}.", row[f]));
						}
			}
			this.writing = false;

			foreach (XslTransformationData transformation in this.XslTransformations)
				this.transform(transformation);
			return EnumFinishState.OK;
		}

		/// <summary>
		/// The field's text: in the selected language when the record has it per language.
		/// </summary>
		private string fieldText(XmlElement record, string field)
		{
			foreach (XmlElement value in record.SelectNodes(field))
				if (!value.HasAttribute("Language") || value.GetAttribute("Language") == this.IDSelectedlanguage.ToString())
					return value.InnerText;
			return string.Empty;
		}

		private void writeXml(string fileName, string rootName, string entityName, List<XmlElement> fields, List<int> ids, List<string[]> rows)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings))
			{
				writer.WriteStartElement(rootName);
				for (int r = 0; r < rows.Count; r++)
				{
					writer.WriteStartElement(entityName);
					writer.WriteAttributeString("ID", ids[r].ToString());
					for (int f = 0; f < fields.Count; f++)
						writer.WriteElementString(fields[f].Name, rows[r][f]);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// One line a record, the values between column separators, each wrapped in the idiom
		/// separator (doubled inside the value) when there is one.
		/// </summary>
		private void writeText(string fileName, List<XmlElement> fields, List<string[]> rows)
		{
			string quote = WebUtility.HtmlDecode(this.TxtExportAttrs.IdiomSeparator ?? string.Empty);
			using (StreamWriter writer = new StreamWriter(fileName, false, this.TxtExportAttrs.OutputEncoding))
			{
				if (this.TxtExportAttrs.ColumnLabelsEnabled)
					writer.WriteLine(this.line(fields.ConvertAll(field => field.Name).ToArray(), quote));
				foreach (string[] row in rows)
					writer.WriteLine(this.line(row, quote));
			}
		}

		private string line(string[] values, string quote)
		{
			string[] quoted = new string[values.Length];
			for (int i = 0; i < values.Length; i++)
				quoted[i] = quote.Length == 0 ? values[i] : quote + values[i].Replace(quote, quote + quote) + quote;
			return string.Join(this.TxtExportAttrs.ColumnSeparator, quoted);
		}

		private void transform(XslTransformationData transformation)
		{
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(transformation.Template);
			XsltArgumentList arguments = new XsltArgumentList();
			if (transformation.Parameters != null)
				foreach (KeyValuePair<string, object> parameter in transformation.Parameters)
					arguments.AddParam(parameter.Key, string.Empty, parameter.Value);
			if (transformation.ExtensionObjects != null)
				foreach (XsltExtensionObject extension in transformation.ExtensionObjects)
					arguments.AddExtensionObject(extension.Namespace, extension.ExtensionObject);
			// The input is read whole first, so the output may be the same file.
			XPathDocument input = new XPathDocument(Path.Combine(this.DestDir, transformation.InputFile));
			string output = Path.Combine(this.DestDir, transformation.OutputFile);
			this.writing = true;
			using (FileStream stream = new FileStream(output, FileMode.Create))
				xslt.Transform(input, arguments, stream);
			this.writing = false;
			this.addMessage("Info", string.Format("{0} ({1}): {2} -> {3}.", transformation.Name, transformation.Description, transformation.InputFile, transformation.OutputFile));
		}

		private void addMessage(string type, string text)
		{
			XmlElement message = this.protocol.CreateElement("Message");
			message.SetAttribute("Type", type);
			message.InnerText = text;
			this.protocol.DocumentElement.AppendChild(message);
		}

		/// <summary>Shows how many records are done; waits until the UI thread has shown it.</summary>
		private void showProgress(int done, int count)
		{
			this.invoker.Invoke((MethodInvoker)delegate
			{
				if (this.IsDisposed)
					return;
				this.progressBar.Maximum = count;
				this.progressBar.Value = done;
				this.lblProgress.Text = string.Format("Exportováno záznamů: {0} z {1}", done, count);
			});
		}
	}
}

namespace Quaretix.InShop.BusinessLayer.DataExchangeConfig
{
	/// <summary>How CSV and TXT exports write their values.</summary>
	public class TxtExportAttributes
	{
		public TxtExportAttributes()
		{
			this.ColumnSeparator = ";";
			this.OutputEncoding = Encoding.Default;
		}

		/// <summary>XML-escaped character that wraps each value ("&amp;quot;"); empty for none.</summary>
		public string IdiomSeparator { get; set; }
		public string ColumnSeparator { get; set; }
		public Encoding OutputEncoding { get; set; }
		public bool ColumnLabelsEnabled { get; set; }
	}
}
