namespace Quaretix.InShop.Designer.Modules.Exchange
{
	partial class ImportSchemaWizzItem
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
			this.lHeader = new System.Windows.Forms.Label();
			this.tvSchema = new Quaretix.InShop.Designer.GUI.Components.DropDownTreeView();
			this.SuspendLayout();
			// 
			// lHeader
			// 
			this.lHeader.AutoSize = true;
			this.lHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lHeader.Location = new System.Drawing.Point(13, 11);
			this.lHeader.Name = "lHeader";
			this.lHeader.Size = new System.Drawing.Size(190, 13);
			this.lHeader.TabIndex = 0;
			this.lHeader.Text = "Přepisování importovaných údajů";
			// 
			// tvSchema
			// 
			this.tvSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tvSchema.Location = new System.Drawing.Point(16, 36);
			this.tvSchema.Name = "tvSchema";
			this.tvSchema.Size = new System.Drawing.Size(322, 172);
			this.tvSchema.TabIndex = 1;
			// 
			// ImportSchemaWizzItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tvSchema);
			this.Controls.Add(this.lHeader);
			this.Name = "ImportSchemaWizzItem";
			this.Size = new System.Drawing.Size(354, 221);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lHeader;
		private Quaretix.InShop.Designer.GUI.Components.DropDownTreeView tvSchema;
	}
}
