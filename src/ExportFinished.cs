using System.Windows.Forms;
using System.Xml;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Finish page of the export wizard: the export's result and the messages of its protocol.
	/// </summary>
	public partial class ExportFinished : UserControl
	{
		private string protocolPath;

		public ExportFinished()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The result text shown above the protocol.
		/// </summary>
		public string Result
		{
			get { return this.lblResult.Text; }
			set { this.lblResult.Text = value; }
		}

		/// <summary>
		/// The protocol file that ShowProtocol reads.
		/// </summary>
		public void SetProtocol(string path)
		{
			this.protocolPath = path;
		}

		/// <summary>
		/// Lists the protocol's messages.
		/// </summary>
		public void ShowProtocol()
		{
			XmlDocument protocol = new XmlDocument();
			protocol.Load(this.protocolPath);
			this.lbProtocol.Items.Clear();
			foreach (XmlElement message in protocol.SelectNodes("/Protocol/Message"))
				this.lbProtocol.Items.Add(message.InnerText);
		}
	}
}
