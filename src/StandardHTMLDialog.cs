using System.Drawing;
using System.Windows.Forms;

namespace Quaretix.InShop.Designer.GUI.Dialogs
{
	/// <summary>
	/// A message with a choice of buttons; the text is shown as plain text.
	/// </summary>
	public partial class StandardHTMLDialog : Form
	{
		public StandardHTMLDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows OK alone, or Ano and Ne for YesNo, and returns the answer.
		/// </summary>
		public static DialogResult Show(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (StandardHTMLDialog dialog = new StandardHTMLDialog())
			{
				dialog.Text = caption;
				dialog.lblText.Text = text;
				dialog.btnOK.Visible = buttons != MessageBoxButtons.YesNo;
				dialog.btnYes.Visible = dialog.btnNo.Visible = buttons == MessageBoxButtons.YesNo;
				dialog.pbIcon.Image = getIcon(icon);
				return dialog.ShowDialog();
			}
		}

		private static Image getIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
				case MessageBoxIcon.Warning: return SystemIcons.Warning.ToBitmap();
				case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
				case MessageBoxIcon.Information: return SystemIcons.Information.ToBitmap();
				default: return null;
			}
		}
	}
}
