using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quaretix.InShop.UserFilters;

namespace Quaretix.InShop.Designer.GUI.Dialogs
{
	/// <summary>
	/// Edits a filter's name and its conditions, one a line.
	/// </summary>
	public partial class FilterEditDialog : Form
	{
		private Filter filter;

		public FilterEditDialog(Filter filter)
		{
			InitializeComponent();
			this.filter = filter;
			this.tbName.Text = filter.Name;
			this.tbConditions.Lines = filter.Conditions.ToArray();
		}

		/// <summary>
		/// The filter is changed only on OK; empty lines are left out.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.filter.Name = this.tbName.Text;
			this.filter.Conditions = new List<string>(this.tbConditions.Lines).FindAll(line => line.Trim().Length > 0);
			this.DialogResult = DialogResult.OK;
		}
	}
}
