namespace ThemeTS.Forms
{
    partial class FTrafficSign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTrafficSign));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.seRotation = new DevExpress.XtraEditors.SpinEdit();
            this.seNewelScale = new DevExpress.XtraEditors.SpinEdit();
            this.geSign = new ValvaTo.Forms.Controls.GridEditable();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNewelScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.seRotation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.seNewelScale, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.geSign, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // seRotation
            // 
            resources.ApplyResources(this.seRotation, "seRotation");
            this.seRotation.Name = "seRotation";
            this.seRotation.Properties.AutoHeight = ((bool)(resources.GetObject("seRotation.Properties.AutoHeight")));
            this.seRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seRotation.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seRotation.Properties.Mask.AutoComplete")));
            this.seRotation.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seRotation.Properties.Mask.BeepOnError")));
            this.seRotation.Properties.Mask.EditMask = resources.GetString("seRotation.Properties.Mask.EditMask");
            this.seRotation.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seRotation.Properties.Mask.IgnoreMaskBlank")));
            this.seRotation.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seRotation.Properties.Mask.MaskType")));
            this.seRotation.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seRotation.Properties.Mask.PlaceHolder")));
            this.seRotation.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seRotation.Properties.Mask.SaveLiteral")));
            this.seRotation.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seRotation.Properties.Mask.ShowPlaceHolders")));
            this.seRotation.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seRotation.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seRotation.Properties.NullValuePrompt = resources.GetString("seRotation.Properties.NullValuePrompt");
            // 
            // seNewelScale
            // 
            resources.ApplyResources(this.seNewelScale, "seNewelScale");
            this.seNewelScale.Name = "seNewelScale";
            this.seNewelScale.Properties.AutoHeight = ((bool)(resources.GetObject("seNewelScale.Properties.AutoHeight")));
            this.seNewelScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seNewelScale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seNewelScale.Properties.Mask.AutoComplete")));
            this.seNewelScale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seNewelScale.Properties.Mask.BeepOnError")));
            this.seNewelScale.Properties.Mask.EditMask = resources.GetString("seNewelScale.Properties.Mask.EditMask");
            this.seNewelScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seNewelScale.Properties.Mask.IgnoreMaskBlank")));
            this.seNewelScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seNewelScale.Properties.Mask.MaskType")));
            this.seNewelScale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seNewelScale.Properties.Mask.PlaceHolder")));
            this.seNewelScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seNewelScale.Properties.Mask.SaveLiteral")));
            this.seNewelScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seNewelScale.Properties.Mask.ShowPlaceHolders")));
            this.seNewelScale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seNewelScale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seNewelScale.Properties.NullValuePrompt = resources.GetString("seNewelScale.Properties.NullValuePrompt");
            // 
            // geSign
            // 
            resources.ApplyResources(this.geSign, "geSign");
            this.tableLayoutPanel1.SetColumnSpan(this.geSign, 2);
            this.geSign.Name = "geSign";
            this.geSign.EditObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.geSign_EditObject);
            this.geSign.AddObject += new System.EventHandler<System.EventArgs>(this.geSign_AddObject);
            this.geSign.MoveUpObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.geSign_MoveUpObject);
            this.geSign.DeleteObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.geSign_DeleteObject);
            this.geSign.MoveDownObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.geSign_MoveDownObject);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FTrafficSign
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FTrafficSign";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTrafficSign_FormClosing);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seNewelScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SpinEdit seRotation;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit seNewelScale;
        private ValvaTo.Forms.Controls.GridEditable geSign;


    }
}
