namespace MelteDor.Forms.Dlgs.Controls
{
	partial class ColorColumnCtrl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorColumnCtrl));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.seTransparency = new DevExpress.XtraEditors.SpinEdit();
			this.cbcColumn = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seTransparency.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.seTransparency, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbcColumn, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// seTransparency
			// 
			resources.ApplyResources(this.seTransparency, "seTransparency");
			this.seTransparency.Name = "seTransparency";
			this.seTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seTransparency.Properties.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.seTransparency.Properties.Mask.EditMask = resources.GetString("seTransparency.Properties.Mask.EditMask");
			this.seTransparency.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seTransparency.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seTransparency.Properties.MaxValue = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// cbcColumn
			// 
			resources.ApplyResources(this.cbcColumn, "cbcColumn");
			this.cbcColumn.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcColumn.Name = "cbcColumn";
			// 
			// ColorColumnCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ColorColumnCtrl";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.seTransparency.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SpinEdit seTransparency;
		private ColumnCtrl cbcColumn;
	}
}
