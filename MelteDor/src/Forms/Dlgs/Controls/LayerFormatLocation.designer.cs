namespace MelteDor.Forms.Dlgs.Controls
{
    partial class LayerFormatLocation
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

        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerFormatLocation));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.seEnvelopeLeft = new DevExpress.XtraEditors.SpinEdit();
            this.seEnvelopeRight = new DevExpress.XtraEditors.SpinEdit();
            this.seEnvelopeBottom = new DevExpress.XtraEditors.SpinEdit();
            this.seEnvelopeTop = new DevExpress.XtraEditors.SpinEdit();
            this.chbUseDefinedEnvelope = new DevExpress.XtraEditors.CheckEdit();
            this.btnUseCurrentArea = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.seOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.seOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.layerShowLimitCtrl1 = new MelteDor.Forms.Dlgs.Controls.LayerShowLimitCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseDefinedEnvelope.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOffsetY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.AccessibleDescription = null;
            this.groupControl3.AccessibleName = null;
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.tableLayoutPanel4);
            this.groupControl3.Name = "groupControl3";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.seEnvelopeLeft, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.seEnvelopeRight, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.seEnvelopeBottom, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.seEnvelopeTop, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.chbUseDefinedEnvelope, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnUseCurrentArea, 0, 4);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // seEnvelopeLeft
            // 
            resources.ApplyResources(this.seEnvelopeLeft, "seEnvelopeLeft");
            this.seEnvelopeLeft.BackgroundImage = null;
            this.seEnvelopeLeft.Name = "seEnvelopeLeft";
            this.seEnvelopeLeft.Properties.AccessibleDescription = null;
            this.seEnvelopeLeft.Properties.AccessibleName = null;
            this.seEnvelopeLeft.Properties.AutoHeight = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.AutoHeight")));
            this.seEnvelopeLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seEnvelopeLeft.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seEnvelopeLeft.Properties.Mask.AutoComplete")));
            this.seEnvelopeLeft.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.Mask.BeepOnError")));
            this.seEnvelopeLeft.Properties.Mask.EditMask = resources.GetString("seEnvelopeLeft.Properties.Mask.EditMask");
            this.seEnvelopeLeft.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.Mask.IgnoreMaskBlank")));
            this.seEnvelopeLeft.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seEnvelopeLeft.Properties.Mask.MaskType")));
            this.seEnvelopeLeft.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seEnvelopeLeft.Properties.Mask.PlaceHolder")));
            this.seEnvelopeLeft.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.Mask.SaveLiteral")));
            this.seEnvelopeLeft.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.Mask.ShowPlaceHolders")));
            this.seEnvelopeLeft.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seEnvelopeLeft.Properties.NullValuePrompt = resources.GetString("seEnvelopeLeft.Properties.NullValuePrompt");
            this.seEnvelopeLeft.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seEnvelopeLeft.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seEnvelopeRight
            // 
            resources.ApplyResources(this.seEnvelopeRight, "seEnvelopeRight");
            this.seEnvelopeRight.BackgroundImage = null;
            this.seEnvelopeRight.Name = "seEnvelopeRight";
            this.seEnvelopeRight.Properties.AccessibleDescription = null;
            this.seEnvelopeRight.Properties.AccessibleName = null;
            this.seEnvelopeRight.Properties.AutoHeight = ((bool)(resources.GetObject("seEnvelopeRight.Properties.AutoHeight")));
            this.seEnvelopeRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seEnvelopeRight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seEnvelopeRight.Properties.Mask.AutoComplete")));
            this.seEnvelopeRight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seEnvelopeRight.Properties.Mask.BeepOnError")));
            this.seEnvelopeRight.Properties.Mask.EditMask = resources.GetString("seEnvelopeRight.Properties.Mask.EditMask");
            this.seEnvelopeRight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seEnvelopeRight.Properties.Mask.IgnoreMaskBlank")));
            this.seEnvelopeRight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seEnvelopeRight.Properties.Mask.MaskType")));
            this.seEnvelopeRight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seEnvelopeRight.Properties.Mask.PlaceHolder")));
            this.seEnvelopeRight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seEnvelopeRight.Properties.Mask.SaveLiteral")));
            this.seEnvelopeRight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seEnvelopeRight.Properties.Mask.ShowPlaceHolders")));
            this.seEnvelopeRight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seEnvelopeRight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seEnvelopeRight.Properties.NullValuePrompt = resources.GetString("seEnvelopeRight.Properties.NullValuePrompt");
            this.seEnvelopeRight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seEnvelopeRight.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seEnvelopeBottom
            // 
            resources.ApplyResources(this.seEnvelopeBottom, "seEnvelopeBottom");
            this.seEnvelopeBottom.BackgroundImage = null;
            this.seEnvelopeBottom.Name = "seEnvelopeBottom";
            this.seEnvelopeBottom.Properties.AccessibleDescription = null;
            this.seEnvelopeBottom.Properties.AccessibleName = null;
            this.seEnvelopeBottom.Properties.AutoHeight = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.AutoHeight")));
            this.seEnvelopeBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seEnvelopeBottom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seEnvelopeBottom.Properties.Mask.AutoComplete")));
            this.seEnvelopeBottom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.Mask.BeepOnError")));
            this.seEnvelopeBottom.Properties.Mask.EditMask = resources.GetString("seEnvelopeBottom.Properties.Mask.EditMask");
            this.seEnvelopeBottom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.Mask.IgnoreMaskBlank")));
            this.seEnvelopeBottom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seEnvelopeBottom.Properties.Mask.MaskType")));
            this.seEnvelopeBottom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seEnvelopeBottom.Properties.Mask.PlaceHolder")));
            this.seEnvelopeBottom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.Mask.SaveLiteral")));
            this.seEnvelopeBottom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.Mask.ShowPlaceHolders")));
            this.seEnvelopeBottom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seEnvelopeBottom.Properties.NullValuePrompt = resources.GetString("seEnvelopeBottom.Properties.NullValuePrompt");
            this.seEnvelopeBottom.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seEnvelopeBottom.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seEnvelopeTop
            // 
            resources.ApplyResources(this.seEnvelopeTop, "seEnvelopeTop");
            this.seEnvelopeTop.BackgroundImage = null;
            this.seEnvelopeTop.Name = "seEnvelopeTop";
            this.seEnvelopeTop.Properties.AccessibleDescription = null;
            this.seEnvelopeTop.Properties.AccessibleName = null;
            this.seEnvelopeTop.Properties.AutoHeight = ((bool)(resources.GetObject("seEnvelopeTop.Properties.AutoHeight")));
            this.seEnvelopeTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seEnvelopeTop.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seEnvelopeTop.Properties.Mask.AutoComplete")));
            this.seEnvelopeTop.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seEnvelopeTop.Properties.Mask.BeepOnError")));
            this.seEnvelopeTop.Properties.Mask.EditMask = resources.GetString("seEnvelopeTop.Properties.Mask.EditMask");
            this.seEnvelopeTop.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seEnvelopeTop.Properties.Mask.IgnoreMaskBlank")));
            this.seEnvelopeTop.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seEnvelopeTop.Properties.Mask.MaskType")));
            this.seEnvelopeTop.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seEnvelopeTop.Properties.Mask.PlaceHolder")));
            this.seEnvelopeTop.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seEnvelopeTop.Properties.Mask.SaveLiteral")));
            this.seEnvelopeTop.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seEnvelopeTop.Properties.Mask.ShowPlaceHolders")));
            this.seEnvelopeTop.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seEnvelopeTop.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seEnvelopeTop.Properties.NullValuePrompt = resources.GetString("seEnvelopeTop.Properties.NullValuePrompt");
            this.seEnvelopeTop.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seEnvelopeTop.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // chbUseDefinedEnvelope
            // 
            resources.ApplyResources(this.chbUseDefinedEnvelope, "chbUseDefinedEnvelope");
            this.chbUseDefinedEnvelope.BackgroundImage = null;
            this.tableLayoutPanel4.SetColumnSpan(this.chbUseDefinedEnvelope, 3);
            this.chbUseDefinedEnvelope.Name = "chbUseDefinedEnvelope";
            this.chbUseDefinedEnvelope.Properties.AccessibleDescription = null;
            this.chbUseDefinedEnvelope.Properties.AccessibleName = null;
            this.chbUseDefinedEnvelope.Properties.AutoHeight = ((bool)(resources.GetObject("chbUseDefinedEnvelope.Properties.AutoHeight")));
            this.chbUseDefinedEnvelope.Properties.AutoWidth = true;
            this.chbUseDefinedEnvelope.Properties.Caption = resources.GetString("chbUseDefinedEnvelope.Properties.Caption");
            this.chbUseDefinedEnvelope.Properties.DisplayValueChecked = resources.GetString("chbUseDefinedEnvelope.Properties.DisplayValueChecked");
            this.chbUseDefinedEnvelope.Properties.DisplayValueGrayed = resources.GetString("chbUseDefinedEnvelope.Properties.DisplayValueGrayed");
            this.chbUseDefinedEnvelope.Properties.DisplayValueUnchecked = resources.GetString("chbUseDefinedEnvelope.Properties.DisplayValueUnchecked");
            this.chbUseDefinedEnvelope.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbUseDefinedEnvelope.Properties.GlyphAlignment")));
            this.chbUseDefinedEnvelope.CheckedChanged += new System.EventHandler(this.chbUseDefinedEnvelope_CheckedChanged);
            // 
            // btnUseCurrentArea
            // 
            this.btnUseCurrentArea.AccessibleDescription = null;
            this.btnUseCurrentArea.AccessibleName = null;
            resources.ApplyResources(this.btnUseCurrentArea, "btnUseCurrentArea");
            this.btnUseCurrentArea.BackgroundImage = null;
            this.tableLayoutPanel4.SetColumnSpan(this.btnUseCurrentArea, 3);
            this.btnUseCurrentArea.Name = "btnUseCurrentArea";
            this.btnUseCurrentArea.Click += new System.EventHandler(this.btnUseCurrentArea_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.layerShowLimitCtrl1, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleDescription = null;
            this.groupControl2.AccessibleName = null;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.seOffsetX, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.seOffsetY, 1, 1);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // seOffsetX
            // 
            resources.ApplyResources(this.seOffsetX, "seOffsetX");
            this.seOffsetX.BackgroundImage = null;
            this.seOffsetX.Name = "seOffsetX";
            this.seOffsetX.Properties.AccessibleDescription = null;
            this.seOffsetX.Properties.AccessibleName = null;
            this.seOffsetX.Properties.AutoHeight = ((bool)(resources.GetObject("seOffsetX.Properties.AutoHeight")));
            this.seOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seOffsetX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seOffsetX.Properties.Mask.AutoComplete")));
            this.seOffsetX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seOffsetX.Properties.Mask.BeepOnError")));
            this.seOffsetX.Properties.Mask.EditMask = resources.GetString("seOffsetX.Properties.Mask.EditMask");
            this.seOffsetX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seOffsetX.Properties.Mask.IgnoreMaskBlank")));
            this.seOffsetX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seOffsetX.Properties.Mask.MaskType")));
            this.seOffsetX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seOffsetX.Properties.Mask.PlaceHolder")));
            this.seOffsetX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seOffsetX.Properties.Mask.SaveLiteral")));
            this.seOffsetX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seOffsetX.Properties.Mask.ShowPlaceHolders")));
            this.seOffsetX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seOffsetX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seOffsetX.Properties.NullValuePrompt = resources.GetString("seOffsetX.Properties.NullValuePrompt");
            this.seOffsetX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seOffsetX.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seOffsetY
            // 
            resources.ApplyResources(this.seOffsetY, "seOffsetY");
            this.seOffsetY.BackgroundImage = null;
            this.seOffsetY.Name = "seOffsetY";
            this.seOffsetY.Properties.AccessibleDescription = null;
            this.seOffsetY.Properties.AccessibleName = null;
            this.seOffsetY.Properties.AutoHeight = ((bool)(resources.GetObject("seOffsetY.Properties.AutoHeight")));
            this.seOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seOffsetY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seOffsetY.Properties.Mask.AutoComplete")));
            this.seOffsetY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seOffsetY.Properties.Mask.BeepOnError")));
            this.seOffsetY.Properties.Mask.EditMask = resources.GetString("seOffsetY.Properties.Mask.EditMask");
            this.seOffsetY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seOffsetY.Properties.Mask.IgnoreMaskBlank")));
            this.seOffsetY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seOffsetY.Properties.Mask.MaskType")));
            this.seOffsetY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seOffsetY.Properties.Mask.PlaceHolder")));
            this.seOffsetY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seOffsetY.Properties.Mask.SaveLiteral")));
            this.seOffsetY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seOffsetY.Properties.Mask.ShowPlaceHolders")));
            this.seOffsetY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seOffsetY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seOffsetY.Properties.NullValuePrompt = resources.GetString("seOffsetY.Properties.NullValuePrompt");
            this.seOffsetY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seOffsetY.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // layerShowLimitCtrl1
            // 
            this.layerShowLimitCtrl1.AccessibleDescription = null;
            this.layerShowLimitCtrl1.AccessibleName = null;
            resources.ApplyResources(this.layerShowLimitCtrl1, "layerShowLimitCtrl1");
            this.layerShowLimitCtrl1.BackgroundImage = null;
            this.layerShowLimitCtrl1.Font = null;
            this.layerShowLimitCtrl1.MinimumSize = new System.Drawing.Size(380, 0);
            this.layerShowLimitCtrl1.Name = "layerShowLimitCtrl1";
            // 
            // LayerFormatLocation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.MinimumSize = new System.Drawing.Size(400, 0);
            this.Name = "LayerFormatLocation";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seEnvelopeTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseDefinedEnvelope.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOffsetY.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
