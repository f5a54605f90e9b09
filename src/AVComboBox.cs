using System.Windows.Forms;

namespace Quaretix.InShop.Designer.GUI.Components
{
	/// <summary>
	/// The program's combo box.
	/// </summary>
	public class AVComboBox : ComboBox
	{
	}
}
