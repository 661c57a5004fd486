namespace MelteDor.Forms.Dlgs
{
    partial class FLayer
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayer));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTheme = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.elName = new DevExpress.XtraEditors.TextEdit();
            this.rbGroup = new DevExpress.XtraEditors.RadioGroup();
            this.cbTheme = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chbLineWidth = new DevExpress.XtraEditors.CheckEdit();
            this.chbFontSize = new DevExpress.XtraEditors.CheckEdit();
            this.chbTextColor = new DevExpress.XtraEditors.CheckEdit();
            this.chbText = new DevExpress.XtraEditors.CheckEdit();
            this.chbLook = new DevExpress.XtraEditors.CheckEdit();
            this.chbTextAlignment = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTheme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbLook.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTextAlignment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.lblTheme, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.elName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rbGroup, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbTheme, 1, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblTheme
            // 
            this.lblTheme.AccessibleDescription = null;
            this.lblTheme.AccessibleName = null;
            resources.ApplyResources(this.lblTheme, "lblTheme");
            this.lblTheme.Font = null;
            this.lblTheme.Name = "lblTheme";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // elName
            // 
            resources.ApplyResources(this.elName, "elName");
            this.elName.BackgroundImage = null;
            this.elName.EditValue = null;
            this.elName.Name = "elName";
            this.elName.Properties.AccessibleDescription = null;
            this.elName.Properties.AccessibleName = null;
            this.elName.Properties.AutoHeight = ((bool)(resources.GetObject("elName.Properties.AutoHeight")));
            this.elName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elName.Properties.Mask.AutoComplete")));
            this.elName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elName.Properties.Mask.BeepOnError")));
            this.elName.Properties.Mask.EditMask = resources.GetString("elName.Properties.Mask.EditMask");
            this.elName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elName.Properties.Mask.IgnoreMaskBlank")));
            this.elName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elName.Properties.Mask.MaskType")));
            this.elName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elName.Properties.Mask.PlaceHolder")));
            this.elName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elName.Properties.Mask.SaveLiteral")));
            this.elName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elName.Properties.Mask.ShowPlaceHolders")));
            this.elName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elName.Properties.NullValuePrompt = resources.GetString("elName.Properties.NullValuePrompt");
            this.elName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // rbGroup
            // 
            resources.ApplyResources(this.rbGroup, "rbGroup");
            this.rbGroup.BackgroundImage = null;
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.Properties.AccessibleDescription = null;
            this.rbGroup.Properties.AccessibleName = null;
            this.rbGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbGroup.Properties.Items"), resources.GetString("rbGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbGroup.Properties.Items2"), resources.GetString("rbGroup.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbGroup.Properties.Items4"), resources.GetString("rbGroup.Properties.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rbGroup.Properties.Items6"), resources.GetString("rbGroup.Properties.Items7"))});
            this.rbGroup.SelectedIndexChanged += new System.EventHandler(this.rbGroup_SelectedIndexChanged);
            // 
            // cbTheme
            // 
            resources.ApplyResources(this.cbTheme, "cbTheme");
            this.cbTheme.BackgroundImage = null;
            this.cbTheme.EditValue = null;
            this.cbTheme.Name = "cbTheme";
            this.cbTheme.Properties.AccessibleDescription = null;
            this.cbTheme.Properties.AccessibleName = null;
            this.cbTheme.Properties.AutoHeight = ((bool)(resources.GetObject("cbTheme.Properties.AutoHeight")));
            this.cbTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTheme.Properties.Buttons"))))});
            this.cbTheme.Properties.NullValuePrompt = resources.GetString("cbTheme.Properties.NullValuePrompt");
            this.cbTheme.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbTheme.Properties.NullValuePromptShowForEmptyValue")));
            this.cbTheme.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbTheme.SelectedIndexChanged += new System.EventHandler(this.cbTheme_SelectedIndexChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleDescription = null;
            this.groupControl2.AccessibleName = null;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel4);
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.chbLineWidth, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.chbFontSize, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.chbTextColor, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.chbText, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.chbLook, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.chbTextAlignment, 1, 3);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // chbLineWidth
            // 
            resources.ApplyResources(this.chbLineWidth, "chbLineWidth");
            this.chbLineWidth.BackgroundImage = null;
            this.chbLineWidth.Name = "chbLineWidth";
            this.chbLineWidth.Properties.AccessibleDescription = null;
            this.chbLineWidth.Properties.AccessibleName = null;
            this.chbLineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("chbLineWidth.Properties.AutoHeight")));
            this.chbLineWidth.Properties.AutoWidth = true;
            this.chbLineWidth.Properties.Caption = resources.GetString("chbLineWidth.Properties.Caption");
            this.chbLineWidth.Properties.DisplayValueChecked = resources.GetString("chbLineWidth.Properties.DisplayValueChecked");
            this.chbLineWidth.Properties.DisplayValueGrayed = resources.GetString("chbLineWidth.Properties.DisplayValueGrayed");
            this.chbLineWidth.Properties.DisplayValueUnchecked = resources.GetString("chbLineWidth.Properties.DisplayValueUnchecked");
            // 
            // chbFontSize
            // 
            resources.ApplyResources(this.chbFontSize, "chbFontSize");
            this.chbFontSize.BackgroundImage = null;
            this.chbFontSize.Name = "chbFontSize";
            this.chbFontSize.Properties.AccessibleDescription = null;
            this.chbFontSize.Properties.AccessibleName = null;
            this.chbFontSize.Properties.AutoHeight = ((bool)(resources.GetObject("chbFontSize.Properties.AutoHeight")));
            this.chbFontSize.Properties.Caption = resources.GetString("chbFontSize.Properties.Caption");
            this.chbFontSize.Properties.DisplayValueChecked = resources.GetString("chbFontSize.Properties.DisplayValueChecked");
            this.chbFontSize.Properties.DisplayValueGrayed = resources.GetString("chbFontSize.Properties.DisplayValueGrayed");
            this.chbFontSize.Properties.DisplayValueUnchecked = resources.GetString("chbFontSize.Properties.DisplayValueUnchecked");
            // 
            // chbTextColor
            // 
            resources.ApplyResources(this.chbTextColor, "chbTextColor");
            this.chbTextColor.BackgroundImage = null;
            this.chbTextColor.Name = "chbTextColor";
            this.chbTextColor.Properties.AccessibleDescription = null;
            this.chbTextColor.Properties.AccessibleName = null;
            this.chbTextColor.Properties.AutoHeight = ((bool)(resources.GetObject("chbTextColor.Properties.AutoHeight")));
            this.chbTextColor.Properties.Caption = resources.GetString("chbTextColor.Properties.Caption");
            this.chbTextColor.Properties.DisplayValueChecked = resources.GetString("chbTextColor.Properties.DisplayValueChecked");
            this.chbTextColor.Properties.DisplayValueGrayed = resources.GetString("chbTextColor.Properties.DisplayValueGrayed");
            this.chbTextColor.Properties.DisplayValueUnchecked = resources.GetString("chbTextColor.Properties.DisplayValueUnchecked");
            // 
            // chbText
            // 
            resources.ApplyResources(this.chbText, "chbText");
            this.chbText.BackgroundImage = null;
            this.chbText.Name = "chbText";
            this.chbText.Properties.AccessibleDescription = null;
            this.chbText.Properties.AccessibleName = null;
            this.chbText.Properties.AutoHeight = ((bool)(resources.GetObject("chbText.Properties.AutoHeight")));
            this.chbText.Properties.Caption = resources.GetString("chbText.Properties.Caption");
            this.chbText.Properties.DisplayValueChecked = resources.GetString("chbText.Properties.DisplayValueChecked");
            this.chbText.Properties.DisplayValueGrayed = resources.GetString("chbText.Properties.DisplayValueGrayed");
            this.chbText.Properties.DisplayValueUnchecked = resources.GetString("chbText.Properties.DisplayValueUnchecked");
            this.chbText.CheckedChanged += new System.EventHandler(this.chbText_CheckedChanged);
            // 
            // chbLook
            // 
            resources.ApplyResources(this.chbLook, "chbLook");
            this.chbLook.BackgroundImage = null;
            this.chbLook.Name = "chbLook";
            this.chbLook.Properties.AccessibleDescription = null;
            this.chbLook.Properties.AccessibleName = null;
            this.chbLook.Properties.AutoHeight = ((bool)(resources.GetObject("chbLook.Properties.AutoHeight")));
            this.chbLook.Properties.Caption = resources.GetString("chbLook.Properties.Caption");
            this.chbLook.Properties.DisplayValueChecked = resources.GetString("chbLook.Properties.DisplayValueChecked");
            this.chbLook.Properties.DisplayValueGrayed = resources.GetString("chbLook.Properties.DisplayValueGrayed");
            this.chbLook.Properties.DisplayValueUnchecked = resources.GetString("chbLook.Properties.DisplayValueUnchecked");
            this.chbLook.CheckedChanged += new System.EventHandler(this.chbLook_CheckedChanged);
            // 
            // chbTextAlignment
            // 
            resources.ApplyResources(this.chbTextAlignment, "chbTextAlignment");
            this.chbTextAlignment.BackgroundImage = null;
            this.chbTextAlignment.Name = "chbTextAlignment";
            this.chbTextAlignment.Properties.AccessibleDescription = null;
            this.chbTextAlignment.Properties.AccessibleName = null;
            this.chbTextAlignment.Properties.AutoHeight = ((bool)(resources.GetObject("chbTextAlignment.Properties.AutoHeight")));
            this.chbTextAlignment.Properties.Caption = resources.GetString("chbTextAlignment.Properties.Caption");
            this.chbTextAlignment.Properties.DisplayValueChecked = resources.GetString("chbTextAlignment.Properties.DisplayValueChecked");
            this.chbTextAlignment.Properties.DisplayValueGrayed = resources.GetString("chbTextAlignment.Properties.DisplayValueGrayed");
            this.chbTextAlignment.Properties.DisplayValueUnchecked = resources.GetString("chbTextAlignment.Properties.DisplayValueUnchecked");
            // 
            // FLayer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Icon = null;
            this.Name = "FLayer";
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTheme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbLook.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbTextAlignment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbTheme;
        private DevExpress.XtraEditors.RadioGroup rbGroup;
        private System.Windows.Forms.Label lblTheme;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.CheckEdit chbTextColor;
        private DevExpress.XtraEditors.CheckEdit chbText;
        private DevExpress.XtraEditors.CheckEdit chbLook;
        private DevExpress.XtraEditors.CheckEdit chbFontSize;
        private DevExpress.XtraEditors.CheckEdit chbLineWidth;
        private DevExpress.XtraEditors.CheckEdit chbTextAlignment;
    }
}
