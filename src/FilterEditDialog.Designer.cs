namespace Quaretix.InShop.Designer.GUI.Dialogs
{
	partial class FilterEditDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblConditions = new System.Windows.Forms.Label();
			this.tbConditions = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(41, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Název:";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(70, 12);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(262, 20);
			this.tbName.TabIndex = 1;
			// 
			// lblConditions
			// 
			this.lblConditions.AutoSize = true;
			this.lblConditions.Location = new System.Drawing.Point(12, 42);
			this.lblConditions.Name = "lblConditions";
			this.lblConditions.Size = new System.Drawing.Size(320, 13);
			this.lblConditions.TabIndex = 2;
			this.lblConditions.Text = "Podmínky (pole operátor hodnota, ? = hodnota zadaná při exportu):";
			// 
			// tbConditions
			// 
			this.tbConditions.AcceptsReturn = true;
			this.tbConditions.Location = new System.Drawing.Point(12, 60);
			this.tbConditions.Multiline = true;
			this.tbConditions.Name = "tbConditions";
			this.tbConditions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbConditions.Size = new System.Drawing.Size(320, 110);
			this.tbConditions.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(176, 180);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(257, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Storno";
			// 
			// FilterEditDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 215);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lblConditions);
			this.Controls.Add(this.tbConditions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterEditDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filtr";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lblConditions;
		private System.Windows.Forms.TextBox tbConditions;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
