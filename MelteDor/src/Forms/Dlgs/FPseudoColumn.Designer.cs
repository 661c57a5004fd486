namespace MelteDor.Forms.Dlgs
{
    partial class FPseudoColumn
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPseudoColumn));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.elName = new DevExpress.XtraEditors.TextEdit();
            this.elExpression = new DevExpress.XtraEditors.MemoEdit();
            this.btnAttributes = new DevExpress.XtraEditors.SimpleButton();
            this.btnFunctions = new DevExpress.XtraEditors.SimpleButton();
            this.elAlias = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.chbVisible = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pmAttributes = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pmFunctions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elExpression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAlias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFunctions)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.elName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.elExpression, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnAttributes, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnFunctions, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.elAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chbVisible, 1, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            this.tableLayoutPanel1.SetRowSpan(this.label4, 2);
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
            // cbType
            // 
            resources.ApplyResources(this.cbType, "cbType");
            this.cbType.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.cbType, 2);
            this.cbType.EditValue = null;
            this.cbType.Name = "cbType";
            this.cbType.Properties.AccessibleDescription = null;
            this.cbType.Properties.AccessibleName = null;
            this.cbType.Properties.AutoHeight = ((bool)(resources.GetObject("cbType.Properties.AutoHeight")));
            this.cbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbType.Properties.Buttons"))))});
            this.cbType.Properties.NullValuePrompt = resources.GetString("cbType.Properties.NullValuePrompt");
            this.cbType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbType.Properties.NullValuePromptShowForEmptyValue")));
            this.cbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // elName
            // 
            resources.ApplyResources(this.elName, "elName");
            this.elName.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.elName, 2);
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
            this.elName.Properties.MaxLength = 50;
            this.elName.Properties.NullValuePrompt = resources.GetString("elName.Properties.NullValuePrompt");
            this.elName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // elExpression
            // 
            resources.ApplyResources(this.elExpression, "elExpression");
            this.elExpression.BackgroundImage = null;
            this.elExpression.EditValue = null;
            this.elExpression.Name = "elExpression";
            this.elExpression.Properties.AccessibleDescription = null;
            this.elExpression.Properties.AccessibleName = null;
            this.elExpression.Properties.NullValuePrompt = resources.GetString("elExpression.Properties.NullValuePrompt");
            this.elExpression.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elExpression.Properties.NullValuePromptShowForEmptyValue")));
            this.tableLayoutPanel1.SetRowSpan(this.elExpression, 2);
            // 
            // btnAttributes
            // 
            this.btnAttributes.AccessibleDescription = null;
            this.btnAttributes.AccessibleName = null;
            resources.ApplyResources(this.btnAttributes, "btnAttributes");
            this.btnAttributes.BackgroundImage = null;
            this.btnAttributes.Image = ((System.Drawing.Image)(resources.GetObject("btnAttributes.Image")));
            this.btnAttributes.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAttributes.Name = "btnAttributes";
            this.btnAttributes.Click += new System.EventHandler(this.btnAttributes_Click);
            // 
            // btnFunctions
            // 
            this.btnFunctions.AccessibleDescription = null;
            this.btnFunctions.AccessibleName = null;
            resources.ApplyResources(this.btnFunctions, "btnFunctions");
            this.btnFunctions.BackgroundImage = null;
            this.btnFunctions.Image = ((System.Drawing.Image)(resources.GetObject("btnFunctions.Image")));
            this.btnFunctions.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFunctions.Name = "btnFunctions";
            this.btnFunctions.Click += new System.EventHandler(this.btnFunctions_Click);
            // 
            // elAlias
            // 
            resources.ApplyResources(this.elAlias, "elAlias");
            this.elAlias.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.elAlias, 2);
            this.elAlias.EditValue = null;
            this.elAlias.Name = "elAlias";
            this.elAlias.Properties.AccessibleDescription = null;
            this.elAlias.Properties.AccessibleName = null;
            this.elAlias.Properties.AutoHeight = ((bool)(resources.GetObject("elAlias.Properties.AutoHeight")));
            this.elAlias.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elAlias.Properties.Mask.AutoComplete")));
            this.elAlias.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elAlias.Properties.Mask.BeepOnError")));
            this.elAlias.Properties.Mask.EditMask = resources.GetString("elAlias.Properties.Mask.EditMask");
            this.elAlias.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elAlias.Properties.Mask.IgnoreMaskBlank")));
            this.elAlias.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elAlias.Properties.Mask.MaskType")));
            this.elAlias.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elAlias.Properties.Mask.PlaceHolder")));
            this.elAlias.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elAlias.Properties.Mask.SaveLiteral")));
            this.elAlias.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elAlias.Properties.Mask.ShowPlaceHolders")));
            this.elAlias.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elAlias.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elAlias.Properties.NullValuePrompt = resources.GetString("elAlias.Properties.NullValuePrompt");
            this.elAlias.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elAlias.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // chbVisible
            // 
            resources.ApplyResources(this.chbVisible, "chbVisible");
            this.chbVisible.BackgroundImage = null;
            this.chbVisible.Name = "chbVisible";
            this.chbVisible.Properties.AccessibleDescription = null;
            this.chbVisible.Properties.AccessibleName = null;
            this.chbVisible.Properties.AutoHeight = ((bool)(resources.GetObject("chbVisible.Properties.AutoHeight")));
            this.chbVisible.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String1;
            this.chbVisible.Properties.DisplayValueChecked = resources.GetString("chbVisible.Properties.DisplayValueChecked");
            this.chbVisible.Properties.DisplayValueGrayed = resources.GetString("chbVisible.Properties.DisplayValueGrayed");
            this.chbVisible.Properties.DisplayValueUnchecked = resources.GetString("chbVisible.Properties.DisplayValueUnchecked");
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
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = null;
            this.barDockControlTop.AccessibleName = null;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Font = null;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = null;
            this.barDockControlBottom.AccessibleName = null;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Font = null;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = null;
            this.barDockControlLeft.AccessibleName = null;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Font = null;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = null;
            this.barDockControlRight.AccessibleName = null;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Font = null;
            // 
            // pmAttributes
            // 
            this.pmAttributes.Manager = this.barManager1;
            this.pmAttributes.Name = "pmAttributes";
            // 
            // pmFunctions
            // 
            this.pmFunctions.Manager = this.barManager1;
            this.pmFunctions.Name = "pmFunctions";
            // 
            // FPseudoColumn
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = null;
            this.Name = "FPseudoColumn";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elExpression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAlias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFunctions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ComboBoxEdit cbType;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.MemoEdit elExpression;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton btnAttributes;
        private DevExpress.XtraBars.PopupMenu pmAttributes;
        private DevExpress.XtraBars.PopupMenu pmFunctions;
        private DevExpress.XtraEditors.SimpleButton btnFunctions;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit elAlias;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit chbVisible;
    }
}
