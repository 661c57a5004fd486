namespace MelteDor.Forms.Dlgs
{
    partial class FCoordTransformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCoordTransformation));
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chbY = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chbX = new DevExpress.XtraEditors.CheckEdit();
            this.cbOpX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seValueX = new DevExpress.XtraEditors.SpinEdit();
            this.cbOpY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbOpZ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chbZ = new DevExpress.XtraEditors.CheckEdit();
            this.seValueY = new DevExpress.XtraEditors.SpinEdit();
            this.seValueZ = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.elCoordTarget = new DevExpress.XtraEditors.ButtonEdit();
            this.elCoordSource = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.rbTypeMath = new DevExpress.XtraEditors.CheckEdit();
            this.rbTypeCoord = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueZ.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elCoordTarget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elCoordSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTypeMath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTypeCoord.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleDescription = null;
            this.groupControl2.AccessibleName = null;
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.rbTypeMath, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.rbTypeCoord, 0, 1);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chbY, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl5, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chbX, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbOpX, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.seValueX, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbOpY, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbOpZ, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.chbZ, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.seValueY, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.seValueZ, 3, 2);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // chbY
            // 
            resources.ApplyResources(this.chbY, "chbY");
            this.chbY.BackgroundImage = null;
            this.chbY.Name = "chbY";
            this.chbY.Properties.AccessibleDescription = null;
            this.chbY.Properties.AccessibleName = null;
            this.chbY.Properties.AutoHeight = ((bool)(resources.GetObject("chbY.Properties.AutoHeight")));
            this.chbY.Properties.AutoWidth = true;
            this.chbY.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String2;
            this.chbY.Properties.DisplayValueChecked = resources.GetString("chbY.Properties.DisplayValueChecked");
            this.chbY.Properties.DisplayValueGrayed = resources.GetString("chbY.Properties.DisplayValueGrayed");
            this.chbY.Properties.DisplayValueUnchecked = resources.GetString("chbY.Properties.DisplayValueUnchecked");
            this.chbY.CheckedChanged += new System.EventHandler(this.chbY_CheckedChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // chbX
            // 
            resources.ApplyResources(this.chbX, "chbX");
            this.chbX.BackgroundImage = null;
            this.chbX.Name = "chbX";
            this.chbX.Properties.AccessibleDescription = null;
            this.chbX.Properties.AccessibleName = null;
            this.chbX.Properties.AutoHeight = ((bool)(resources.GetObject("chbX.Properties.AutoHeight")));
            this.chbX.Properties.AutoWidth = true;
            this.chbX.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String2;
            this.chbX.Properties.DisplayValueChecked = resources.GetString("chbX.Properties.DisplayValueChecked");
            this.chbX.Properties.DisplayValueGrayed = resources.GetString("chbX.Properties.DisplayValueGrayed");
            this.chbX.Properties.DisplayValueUnchecked = resources.GetString("chbX.Properties.DisplayValueUnchecked");
            this.chbX.CheckedChanged += new System.EventHandler(this.chbX_CheckedChanged);
            // 
            // cbOpX
            // 
            resources.ApplyResources(this.cbOpX, "cbOpX");
            this.cbOpX.BackgroundImage = null;
            this.cbOpX.EditValue = null;
            this.cbOpX.Name = "cbOpX";
            this.cbOpX.Properties.AccessibleDescription = null;
            this.cbOpX.Properties.AccessibleName = null;
            this.cbOpX.Properties.AutoHeight = ((bool)(resources.GetObject("cbOpX.Properties.AutoHeight")));
            this.cbOpX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOpX.Properties.Buttons"))))});
            this.cbOpX.Properties.NullValuePrompt = resources.GetString("cbOpX.Properties.NullValuePrompt");
            this.cbOpX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbOpX.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seValueX
            // 
            resources.ApplyResources(this.seValueX, "seValueX");
            this.seValueX.BackgroundImage = null;
            this.seValueX.Name = "seValueX";
            this.seValueX.Properties.AccessibleDescription = null;
            this.seValueX.Properties.AccessibleName = null;
            this.seValueX.Properties.AutoHeight = ((bool)(resources.GetObject("seValueX.Properties.AutoHeight")));
            this.seValueX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seValueX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seValueX.Properties.Mask.AutoComplete")));
            this.seValueX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seValueX.Properties.Mask.BeepOnError")));
            this.seValueX.Properties.Mask.EditMask = resources.GetString("seValueX.Properties.Mask.EditMask");
            this.seValueX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seValueX.Properties.Mask.IgnoreMaskBlank")));
            this.seValueX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seValueX.Properties.Mask.MaskType")));
            this.seValueX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seValueX.Properties.Mask.PlaceHolder")));
            this.seValueX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seValueX.Properties.Mask.SaveLiteral")));
            this.seValueX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seValueX.Properties.Mask.ShowPlaceHolders")));
            this.seValueX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seValueX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seValueX.Properties.NullValuePrompt = resources.GetString("seValueX.Properties.NullValuePrompt");
            this.seValueX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seValueX.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbOpY
            // 
            resources.ApplyResources(this.cbOpY, "cbOpY");
            this.cbOpY.BackgroundImage = null;
            this.cbOpY.EditValue = null;
            this.cbOpY.Name = "cbOpY";
            this.cbOpY.Properties.AccessibleDescription = null;
            this.cbOpY.Properties.AccessibleName = null;
            this.cbOpY.Properties.AutoHeight = ((bool)(resources.GetObject("cbOpY.Properties.AutoHeight")));
            this.cbOpY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOpY.Properties.Buttons"))))});
            this.cbOpY.Properties.NullValuePrompt = resources.GetString("cbOpY.Properties.NullValuePrompt");
            this.cbOpY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbOpY.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // cbOpZ
            // 
            resources.ApplyResources(this.cbOpZ, "cbOpZ");
            this.cbOpZ.BackgroundImage = null;
            this.cbOpZ.EditValue = null;
            this.cbOpZ.Name = "cbOpZ";
            this.cbOpZ.Properties.AccessibleDescription = null;
            this.cbOpZ.Properties.AccessibleName = null;
            this.cbOpZ.Properties.AutoHeight = ((bool)(resources.GetObject("cbOpZ.Properties.AutoHeight")));
            this.cbOpZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbOpZ.Properties.Buttons"))))});
            this.cbOpZ.Properties.NullValuePrompt = resources.GetString("cbOpZ.Properties.NullValuePrompt");
            this.cbOpZ.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbOpZ.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // chbZ
            // 
            resources.ApplyResources(this.chbZ, "chbZ");
            this.chbZ.BackgroundImage = null;
            this.chbZ.Name = "chbZ";
            this.chbZ.Properties.AccessibleDescription = null;
            this.chbZ.Properties.AccessibleName = null;
            this.chbZ.Properties.AutoHeight = ((bool)(resources.GetObject("chbZ.Properties.AutoHeight")));
            this.chbZ.Properties.AutoWidth = true;
            this.chbZ.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String2;
            this.chbZ.Properties.DisplayValueChecked = resources.GetString("chbZ.Properties.DisplayValueChecked");
            this.chbZ.Properties.DisplayValueGrayed = resources.GetString("chbZ.Properties.DisplayValueGrayed");
            this.chbZ.Properties.DisplayValueUnchecked = resources.GetString("chbZ.Properties.DisplayValueUnchecked");
            this.chbZ.CheckedChanged += new System.EventHandler(this.chbZ_CheckedChanged);
            // 
            // seValueY
            // 
            resources.ApplyResources(this.seValueY, "seValueY");
            this.seValueY.BackgroundImage = null;
            this.seValueY.Name = "seValueY";
            this.seValueY.Properties.AccessibleDescription = null;
            this.seValueY.Properties.AccessibleName = null;
            this.seValueY.Properties.AutoHeight = ((bool)(resources.GetObject("seValueY.Properties.AutoHeight")));
            this.seValueY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seValueY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seValueY.Properties.Mask.AutoComplete")));
            this.seValueY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seValueY.Properties.Mask.BeepOnError")));
            this.seValueY.Properties.Mask.EditMask = resources.GetString("seValueY.Properties.Mask.EditMask");
            this.seValueY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seValueY.Properties.Mask.IgnoreMaskBlank")));
            this.seValueY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seValueY.Properties.Mask.MaskType")));
            this.seValueY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seValueY.Properties.Mask.PlaceHolder")));
            this.seValueY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seValueY.Properties.Mask.SaveLiteral")));
            this.seValueY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seValueY.Properties.Mask.ShowPlaceHolders")));
            this.seValueY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seValueY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seValueY.Properties.NullValuePrompt = resources.GetString("seValueY.Properties.NullValuePrompt");
            this.seValueY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seValueY.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // seValueZ
            // 
            resources.ApplyResources(this.seValueZ, "seValueZ");
            this.seValueZ.BackgroundImage = null;
            this.seValueZ.Name = "seValueZ";
            this.seValueZ.Properties.AccessibleDescription = null;
            this.seValueZ.Properties.AccessibleName = null;
            this.seValueZ.Properties.AutoHeight = ((bool)(resources.GetObject("seValueZ.Properties.AutoHeight")));
            this.seValueZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seValueZ.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seValueZ.Properties.Mask.AutoComplete")));
            this.seValueZ.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seValueZ.Properties.Mask.BeepOnError")));
            this.seValueZ.Properties.Mask.EditMask = resources.GetString("seValueZ.Properties.Mask.EditMask");
            this.seValueZ.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seValueZ.Properties.Mask.IgnoreMaskBlank")));
            this.seValueZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seValueZ.Properties.Mask.MaskType")));
            this.seValueZ.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seValueZ.Properties.Mask.PlaceHolder")));
            this.seValueZ.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seValueZ.Properties.Mask.SaveLiteral")));
            this.seValueZ.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seValueZ.Properties.Mask.ShowPlaceHolders")));
            this.seValueZ.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seValueZ.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seValueZ.Properties.NullValuePrompt = resources.GetString("seValueZ.Properties.NullValuePrompt");
            this.seValueZ.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seValueZ.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.elCoordTarget, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.elCoordSource, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // elCoordTarget
            // 
            resources.ApplyResources(this.elCoordTarget, "elCoordTarget");
            this.elCoordTarget.BackgroundImage = null;
            this.elCoordTarget.EditValue = null;
            this.elCoordTarget.Name = "elCoordTarget";
            this.elCoordTarget.Properties.AccessibleDescription = null;
            this.elCoordTarget.Properties.AccessibleName = null;
            this.elCoordTarget.Properties.AutoHeight = ((bool)(resources.GetObject("elCoordTarget.Properties.AutoHeight")));
            this.elCoordTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.elCoordTarget.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elCoordTarget.Properties.Mask.AutoComplete")));
            this.elCoordTarget.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elCoordTarget.Properties.Mask.BeepOnError")));
            this.elCoordTarget.Properties.Mask.EditMask = resources.GetString("elCoordTarget.Properties.Mask.EditMask");
            this.elCoordTarget.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elCoordTarget.Properties.Mask.IgnoreMaskBlank")));
            this.elCoordTarget.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elCoordTarget.Properties.Mask.MaskType")));
            this.elCoordTarget.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elCoordTarget.Properties.Mask.PlaceHolder")));
            this.elCoordTarget.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elCoordTarget.Properties.Mask.SaveLiteral")));
            this.elCoordTarget.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elCoordTarget.Properties.Mask.ShowPlaceHolders")));
            this.elCoordTarget.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elCoordTarget.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elCoordTarget.Properties.NullValuePrompt = resources.GetString("elCoordTarget.Properties.NullValuePrompt");
            this.elCoordTarget.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elCoordTarget.Properties.NullValuePromptShowForEmptyValue")));
            this.elCoordTarget.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.elCoordTarget.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elCoordTarget_ButtonClick);
            // 
            // elCoordSource
            // 
            resources.ApplyResources(this.elCoordSource, "elCoordSource");
            this.elCoordSource.BackgroundImage = null;
            this.elCoordSource.EditValue = null;
            this.elCoordSource.Name = "elCoordSource";
            this.elCoordSource.Properties.AccessibleDescription = null;
            this.elCoordSource.Properties.AccessibleName = null;
            this.elCoordSource.Properties.AutoHeight = ((bool)(resources.GetObject("elCoordSource.Properties.AutoHeight")));
            this.elCoordSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.elCoordSource.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elCoordSource.Properties.Mask.AutoComplete")));
            this.elCoordSource.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elCoordSource.Properties.Mask.BeepOnError")));
            this.elCoordSource.Properties.Mask.EditMask = resources.GetString("elCoordSource.Properties.Mask.EditMask");
            this.elCoordSource.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elCoordSource.Properties.Mask.IgnoreMaskBlank")));
            this.elCoordSource.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elCoordSource.Properties.Mask.MaskType")));
            this.elCoordSource.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elCoordSource.Properties.Mask.PlaceHolder")));
            this.elCoordSource.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elCoordSource.Properties.Mask.SaveLiteral")));
            this.elCoordSource.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elCoordSource.Properties.Mask.ShowPlaceHolders")));
            this.elCoordSource.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elCoordSource.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elCoordSource.Properties.NullValuePrompt = resources.GetString("elCoordSource.Properties.NullValuePrompt");
            this.elCoordSource.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elCoordSource.Properties.NullValuePromptShowForEmptyValue")));
            this.elCoordSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.elCoordSource.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elCoordSource_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // rbTypeMath
            // 
            resources.ApplyResources(this.rbTypeMath, "rbTypeMath");
            this.rbTypeMath.BackgroundImage = null;
            this.rbTypeMath.Name = "rbTypeMath";
            this.rbTypeMath.Properties.AccessibleDescription = null;
            this.rbTypeMath.Properties.AccessibleName = null;
            this.rbTypeMath.Properties.AutoHeight = ((bool)(resources.GetObject("rbTypeMath.Properties.AutoHeight")));
            this.rbTypeMath.Properties.AutoWidth = true;
            this.rbTypeMath.Properties.Caption = resources.GetString("rbTypeMath.Properties.Caption");
            this.rbTypeMath.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio03)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio04)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio05)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio06)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio07)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio09)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio10)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio11)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio12)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio13)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio14)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio15)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio16))));
            this.rbTypeMath.Properties.DisplayValueChecked = resources.GetString("rbTypeMath.Properties.DisplayValueChecked");
            this.rbTypeMath.Properties.DisplayValueGrayed = resources.GetString("rbTypeMath.Properties.DisplayValueGrayed");
            this.rbTypeMath.Properties.DisplayValueUnchecked = resources.GetString("rbTypeMath.Properties.DisplayValueUnchecked");
            this.rbTypeMath.Properties.RadioGroupIndex = 1;
            this.rbTypeMath.TabStop = false;
            this.rbTypeMath.CheckedChanged += new System.EventHandler(this.rbTypeMath_CheckedChanged);
            // 
            // rbTypeCoord
            // 
            resources.ApplyResources(this.rbTypeCoord, "rbTypeCoord");
            this.rbTypeCoord.BackgroundImage = null;
            this.rbTypeCoord.Name = "rbTypeCoord";
            this.rbTypeCoord.Properties.AccessibleDescription = null;
            this.rbTypeCoord.Properties.AccessibleName = null;
            this.rbTypeCoord.Properties.AutoHeight = ((bool)(resources.GetObject("rbTypeCoord.Properties.AutoHeight")));
            this.rbTypeCoord.Properties.AutoWidth = true;
            this.rbTypeCoord.Properties.Caption = resources.GetString("rbTypeCoord.Properties.Caption");
            this.rbTypeCoord.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio03)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio04)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio05)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio06)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio07)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio09)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio10)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio11)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio12)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio13)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio14)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio15)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio16))));
            this.rbTypeCoord.Properties.DisplayValueChecked = resources.GetString("rbTypeCoord.Properties.DisplayValueChecked");
            this.rbTypeCoord.Properties.DisplayValueGrayed = resources.GetString("rbTypeCoord.Properties.DisplayValueGrayed");
            this.rbTypeCoord.Properties.DisplayValueUnchecked = resources.GetString("rbTypeCoord.Properties.DisplayValueUnchecked");
            this.rbTypeCoord.Properties.RadioGroupIndex = 1;
            // 
            // FCoordTransformation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Icon = null;
            this.Name = "FCoordTransformation";
            this.Controls.SetChildIndex(this.groupControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOpZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValueZ.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elCoordTarget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elCoordSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTypeMath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbTypeCoord.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit rbTypeCoord;
        private DevExpress.XtraEditors.CheckEdit rbTypeMath;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chbX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chbY;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbOpX;
        private DevExpress.XtraEditors.SpinEdit seValueX;
        private DevExpress.XtraEditors.ComboBoxEdit cbOpY;
        private DevExpress.XtraEditors.ComboBoxEdit cbOpZ;
        private DevExpress.XtraEditors.CheckEdit chbZ;
        private DevExpress.XtraEditors.SpinEdit seValueY;
        private DevExpress.XtraEditors.SpinEdit seValueZ;
        private DevExpress.XtraEditors.ButtonEdit elCoordTarget;
        private DevExpress.XtraEditors.ButtonEdit elCoordSource;
    }
}
