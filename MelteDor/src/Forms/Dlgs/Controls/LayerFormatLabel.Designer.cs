namespace MelteDor.Forms.Dlgs.Controls
{
	partial class LayerFormatLabel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerFormatLabel));
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.chbStrikeout = new DevExpress.XtraEditors.CheckEdit();
			this.colFont = new DevExpress.XtraEditors.ColorEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.chbBold = new DevExpress.XtraEditors.CheckEdit();
			this.chbItalic = new DevExpress.XtraEditors.CheckEdit();
			this.chbUnderline = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbStrikeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colFont.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbBold.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbItalic.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUnderline.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl3
			// 
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Controls.Add(this.tableLayoutPanel4);
			this.groupControl3.Name = "groupControl3";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.chbStrikeout, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.colFont, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.label11, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.label10, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.chbBold, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.chbItalic, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.chbUnderline, 3, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// chbStrikeout
			// 
			resources.ApplyResources(this.chbStrikeout, "chbStrikeout");
			this.chbStrikeout.Name = "chbStrikeout";
			this.chbStrikeout.Properties.AutoWidth = true;
			this.chbStrikeout.Properties.Caption = resources.GetString("chbStrikeout.Properties.Caption");
			// 
			// colFont
			// 
			resources.ApplyResources(this.colFont, "colFont");
			this.tableLayoutPanel4.SetColumnSpan(this.colFont, 4);
			this.colFont.Name = "colFont";
			this.colFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colFont.Properties.Buttons"))))});
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// chbBold
			// 
			resources.ApplyResources(this.chbBold, "chbBold");
			this.chbBold.Name = "chbBold";
			this.chbBold.Properties.AutoWidth = true;
			this.chbBold.Properties.Caption = resources.GetString("chbBold.Properties.Caption");
			// 
			// chbItalic
			// 
			resources.ApplyResources(this.chbItalic, "chbItalic");
			this.chbItalic.Name = "chbItalic";
			this.chbItalic.Properties.AutoWidth = true;
			this.chbItalic.Properties.Caption = resources.GetString("chbItalic.Properties.Caption");
			// 
			// chbUnderline
			// 
			resources.ApplyResources(this.chbUnderline, "chbUnderline");
			this.chbUnderline.Name = "chbUnderline";
			this.chbUnderline.Properties.AutoWidth = true;
			this.chbUnderline.Properties.Caption = resources.GetString("chbUnderline.Properties.Caption");
			// 
			// LayerFormatLabel
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl3);
			this.MinimumSize = new System.Drawing.Size(350, 0);
			this.Name = "LayerFormatLabel";
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbStrikeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colFont.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbBold.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbItalic.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUnderline.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public DevExpress.XtraEditors.GroupControl groupControl3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private DevExpress.XtraEditors.CheckEdit chbStrikeout;
		private DevExpress.XtraEditors.ColorEdit colFont;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private DevExpress.XtraEditors.CheckEdit chbBold;
		private DevExpress.XtraEditors.CheckEdit chbItalic;
		private DevExpress.XtraEditors.CheckEdit chbUnderline;
	}
}
