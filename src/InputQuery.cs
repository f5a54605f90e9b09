using System.Windows.Forms;

namespace Quaretix.InShop.Designer.GUI.Dialogs
{
	/// <summary>
	/// Asks for one text.
	/// </summary>
	public partial class InputQuery : Form
	{
		public InputQuery()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True on OK, when result holds the text entered; null on Storno.
		/// </summary>
		public static bool Show(string caption, string header, string description, string label, string defaultValue, DesignerInfrastructure infrastructure, out string result)
		{
			using (InputQuery dialog = new InputQuery())
			{
				dialog.Text = caption;
				dialog.lblHeader.Text = header;
				dialog.lblDescription.Text = description;
				dialog.lblValue.Text = label;
				dialog.tbValue.Text = defaultValue;
				bool ok = dialog.ShowDialog() == DialogResult.OK;
				result = ok ? dialog.tbValue.Text : null;
				return ok;
			}
		}
	}
}
