namespace MelteDor.Forms.Dlgs.Controls
{
    partial class ColorCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.colEdit = new DevExpress.XtraEditors.ColorEdit();
            this.lblOpacity = new DevExpress.XtraEditors.LabelControl();
            this.seTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seTransparency.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.colEdit, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOpacity, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.seTransparency, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // colEdit
            // 
            resources.ApplyResources(this.colEdit, "colEdit");
            this.colEdit.Name = "colEdit";
            this.colEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colEdit.Properties.Buttons"))))});
            this.colEdit.EditValueChanged += new System.EventHandler(this.colEdit_EditValueChanged);
            // 
            // lblOpacity
            // 
            resources.ApplyResources(this.lblOpacity, "lblOpacity");
            this.lblOpacity.Name = "lblOpacity";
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
            this.seTransparency.EditValueChanged += new System.EventHandler(this.seTransparency_EditValueChanged);
            // 
            // ColorCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ColorCtrl";
            this.Resize += new System.EventHandler(this.ColorCtrl_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seTransparency.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.ColorEdit colEdit;
        private DevExpress.XtraEditors.LabelControl lblOpacity;
        private DevExpress.XtraEditors.SpinEdit seTransparency;
    }
}
