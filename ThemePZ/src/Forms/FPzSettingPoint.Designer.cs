namespace ThemePZ.Forms
{
    internal partial class FPzSettingPoint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPzSettingPoint));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbColumnCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seScale = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbColumnCode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.seScale, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbColumnCode
            // 
            resources.ApplyResources(this.cbColumnCode, "cbColumnCode");
            this.cbColumnCode.Name = "cbColumnCode";
            this.cbColumnCode.Properties.AutoHeight = ((bool)(resources.GetObject("cbColumnCode.Properties.AutoHeight")));
            this.cbColumnCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbColumnCode.Properties.Buttons"))))});
            this.cbColumnCode.Properties.NullValuePrompt = resources.GetString("cbColumnCode.Properties.NullValuePrompt");
            this.cbColumnCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // seScale
            // 
            resources.ApplyResources(this.seScale, "seScale");
            this.seScale.Name = "seScale";
            this.seScale.Properties.AutoHeight = ((bool)(resources.GetObject("seScale.Properties.AutoHeight")));
            this.seScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seScale.Properties.DisplayFormat.FormatString = "p0";
            this.seScale.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seScale.Properties.EditFormat.FormatString = "p0";
            this.seScale.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seScale.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.seScale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seScale.Properties.Mask.AutoComplete")));
            this.seScale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seScale.Properties.Mask.BeepOnError")));
            this.seScale.Properties.Mask.EditMask = resources.GetString("seScale.Properties.Mask.EditMask");
            this.seScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seScale.Properties.Mask.IgnoreMaskBlank")));
            this.seScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seScale.Properties.Mask.MaskType")));
            this.seScale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seScale.Properties.Mask.PlaceHolder")));
            this.seScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seScale.Properties.Mask.SaveLiteral")));
            this.seScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seScale.Properties.Mask.ShowPlaceHolders")));
            this.seScale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seScale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seScale.Properties.NullValuePrompt = resources.GetString("seScale.Properties.NullValuePrompt");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FPzSettingPoint
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FPzSettingPoint";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumnCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ComboBoxEdit cbColumnCode;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SpinEdit seScale;
    }
}
