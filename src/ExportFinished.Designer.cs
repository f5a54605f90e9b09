namespace Quaretix.InShop.Designer.Modules.Exchange
{
	partial class ExportFinished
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblResult = new System.Windows.Forms.Label();
			this.lblProtocol = new System.Windows.Forms.Label();
			this.lbProtocol = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lblResult
			// 
			this.lblResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblResult.Location = new System.Drawing.Point(12, 12);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(312, 30);
			this.lblResult.TabIndex = 0;
			// 
			// lblProtocol
			// 
			this.lblProtocol.AutoSize = true;
			this.lblProtocol.Location = new System.Drawing.Point(12, 48);
			this.lblProtocol.Name = "lblProtocol";
			this.lblProtocol.Size = new System.Drawing.Size(52, 13);
			this.lblProtocol.TabIndex = 1;
			this.lblProtocol.Text = "Protokol:";
			// 
			// lbProtocol
			// 
			this.lbProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbProtocol.FormattingEnabled = true;
			this.lbProtocol.HorizontalScrollbar = true;
			this.lbProtocol.Location = new System.Drawing.Point(15, 66);
			this.lbProtocol.Name = "lbProtocol";
			this.lbProtocol.Size = new System.Drawing.Size(309, 199);
			this.lbProtocol.TabIndex = 2;
			// 
			// ExportFinished
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbProtocol);
			this.Controls.Add(this.lblProtocol);
			this.Controls.Add(this.lblResult);
			this.Name = "ExportFinished";
			this.Size = new System.Drawing.Size(336, 274);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Label lblProtocol;
		private System.Windows.Forms.ListBox lbProtocol;
	}
}
