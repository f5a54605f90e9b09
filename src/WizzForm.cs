/*
 * Shows a fixed array of pages one at a time in pnlPage, handing each the same data object through
 * LoadConfig. Next advances only after the page's ValidateForm passes, and on the last page it
 * closes with OK instead; Back skips validation; Cancel closes only if the page agrees.
 */
using System;
using System.Windows.Forms;

namespace Quaretix.InShop.Designer.Modules.Exchange
{
	/// <summary>
	/// Wizard that shows its pages one at a time and hands each the same data object.
	/// </summary>
	public partial class WizzForm : Form
	{
		private IExchangeData data;
		private IWizzardItem[] pages;
		private int pageIndex = -1;

		public WizzForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the first page, which loads the data at once.
		/// </summary>
		public WizzForm(IExchangeData data, params IWizzardItem[] pages)
			: this()
		{
			this.data = data;
			this.pages = pages;
			this.showPage(0);
		}

		public Button BackButton
		{
			get { return this.btnBack; }
		}

		public Button NextButton
		{
			get { return this.btnNext; }
		}

		public bool PictureVisible
		{
			get { return this.pbPicture.Visible; }
			set { this.pbPicture.Visible = value; }
		}

		private IWizzardItem currentPage
		{
			get { return this.pages[this.pageIndex]; }
		}

		private void showPage(int index)
		{
			this.pageIndex = index;
			Control page = (Control)this.currentPage;
			// Clear removes the previous page without disposing it, so Back re-adds the same
			// instance, and LoadConfig runs again on every show.
			this.pnlPage.Controls.Clear();
			page.Dock = DockStyle.Fill;
			this.pnlPage.Controls.Add(page);
			this.btnBack.Enabled = index > 0;
			// With three pages, index 2 turns the button into Dokončit.
			this.btnNext.Text = index == this.pages.Length - 1 ? "Dokončit" : "Další >";
			this.currentPage.LoadConfig(this.data);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (!this.currentPage.ValidateForm())
				return;
			if (this.pageIndex == this.pages.Length - 1)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
				this.showPage(this.pageIndex + 1);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// btnBack is disabled on page 0, which keeps the index from dropping below zero.
			this.showPage(this.pageIndex - 1);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (this.currentPage.CancelAction())
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}
	}
}
