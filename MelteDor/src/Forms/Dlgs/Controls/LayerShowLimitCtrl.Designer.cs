namespace MelteDor.Forms.Dlgs.Controls
{
	partial class LayerShowLimitCtrl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerShowLimitCtrl));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.chbShowSizeLimitMax = new DevExpress.XtraEditors.CheckEdit();
			this.seShowSizeLimitMin = new DevExpress.XtraEditors.SpinEdit();
			this.seShowSizeLimitMax = new DevExpress.XtraEditors.SpinEdit();
			this.btnShowSizeLimitMin = new DevExpress.XtraEditors.SimpleButton();
			this.chbShowSizeLimitMin = new DevExpress.XtraEditors.CheckEdit();
			this.btnShowSizeLimitMax = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbShowSizeLimitMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seShowSizeLimitMin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seShowSizeLimitMax.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbShowSizeLimitMin.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel2);
			this.groupControl1.Name = "groupControl1";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.chbShowSizeLimitMax, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.seShowSizeLimitMin, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.seShowSizeLimitMax, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.btnShowSizeLimitMin, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.chbShowSizeLimitMin, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnShowSizeLimitMax, 2, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// chbShowSizeLimitMax
			// 
			resources.ApplyResources(this.chbShowSizeLimitMax, "chbShowSizeLimitMax");
			this.chbShowSizeLimitMax.Name = "chbShowSizeLimitMax";
			this.chbShowSizeLimitMax.Properties.AutoWidth = true;
			this.chbShowSizeLimitMax.Properties.Caption = resources.GetString("chbShowSizeLimitMax.Properties.Caption");
			this.chbShowSizeLimitMax.CheckedChanged += new System.EventHandler(this.chbShowSizeLimitMax_CheckedChanged);
			// 
			// seShowSizeLimitMin
			// 
			resources.ApplyResources(this.seShowSizeLimitMin, "seShowSizeLimitMin");
			this.seShowSizeLimitMin.Name = "seShowSizeLimitMin";
			this.seShowSizeLimitMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// seShowSizeLimitMax
			// 
			resources.ApplyResources(this.seShowSizeLimitMax, "seShowSizeLimitMax");
			this.seShowSizeLimitMax.Name = "seShowSizeLimitMax";
			this.seShowSizeLimitMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// btnShowSizeLimitMin
			// 
			this.btnShowSizeLimitMin.Image = global::MelteDor.Properties.Resources.GoLtrHS;
			resources.ApplyResources(this.btnShowSizeLimitMin, "btnShowSizeLimitMin");
			this.btnShowSizeLimitMin.Name = "btnShowSizeLimitMin";
			this.btnShowSizeLimitMin.Click += new System.EventHandler(this.btnShowSizeLimitMin_Click);
			// 
			// chbShowSizeLimitMin
			// 
			resources.ApplyResources(this.chbShowSizeLimitMin, "chbShowSizeLimitMin");
			this.chbShowSizeLimitMin.Name = "chbShowSizeLimitMin";
			this.chbShowSizeLimitMin.Properties.AutoWidth = true;
			this.chbShowSizeLimitMin.Properties.Caption = resources.GetString("chbShowSizeLimitMin.Properties.Caption");
			this.chbShowSizeLimitMin.CheckedChanged += new System.EventHandler(this.chbShowSizeLimitMin_CheckedChanged);
			// 
			// btnShowSizeLimitMax
			// 
			this.btnShowSizeLimitMax.Image = global::MelteDor.Properties.Resources.GoLtrHS;
			resources.ApplyResources(this.btnShowSizeLimitMax, "btnShowSizeLimitMax");
			this.btnShowSizeLimitMax.Name = "btnShowSizeLimitMax";
			this.btnShowSizeLimitMax.Click += new System.EventHandler(this.btnShowSizeLimitMax_Click);
			// 
			// LayerShowLimitCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl1);
			this.MinimumSize = new System.Drawing.Size(380, 0);
			this.Name = "LayerShowLimitCtrl";
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chbShowSizeLimitMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seShowSizeLimitMin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seShowSizeLimitMax.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbShowSizeLimitMin.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.CheckEdit chbShowSizeLimitMax;
		private DevExpress.XtraEditors.SpinEdit seShowSizeLimitMin;
		private DevExpress.XtraEditors.SpinEdit seShowSizeLimitMax;
		private DevExpress.XtraEditors.SimpleButton btnShowSizeLimitMin;
		private DevExpress.XtraEditors.CheckEdit chbShowSizeLimitMin;
		private DevExpress.XtraEditors.SimpleButton btnShowSizeLimitMax;
	}
}
