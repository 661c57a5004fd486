namespace MelteDor.Forms.Dlgs
{
    partial class FGenerateOrto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGenerateOrto));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sePixelSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.seSizeY = new DevExpress.XtraEditors.SpinEdit();
            this.seSizeX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.elImgRaster = new DevExpress.XtraEditors.TextEdit();
            this.rbViewCurrent = new DevExpress.XtraEditors.CheckEdit();
            this.rbViewAll = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ctrlWiz = new DevExpress.XtraWizard.WizardControl();
            this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.pgFinish = new DevExpress.XtraWizard.CompletionWizardPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.btnRunXod = new DevExpress.XtraEditors.SimpleButton();
            this.pgConversionParameters = new DevExpress.XtraWizard.WizardPage();
            this.pgConversionParameters2 = new DevExpress.XtraWizard.WizardPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.elOutputFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.elFileMask = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePixelSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSizeY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSizeX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elImgRaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbViewCurrent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbViewAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlWiz)).BeginInit();
            this.ctrlWiz.SuspendLayout();
            this.pgWelcome.SuspendLayout();
            this.pgFinish.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pgConversionParameters.SuspendLayout();
            this.pgConversionParameters2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elOutputFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elFileMask.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.sePixelSize, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl18, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.seSizeY, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.seSizeX, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl11, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.elImgRaster, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.rbViewCurrent, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.rbViewAll, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.labelControl2, 0, 4);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // sePixelSize
            // 
            resources.ApplyResources(this.sePixelSize, "sePixelSize");
            this.sePixelSize.BackgroundImage = null;
            this.sePixelSize.Name = "sePixelSize";
            this.sePixelSize.Properties.AccessibleDescription = null;
            this.sePixelSize.Properties.AccessibleName = null;
            this.sePixelSize.Properties.AutoHeight = ((bool)(resources.GetObject("sePixelSize.Properties.AutoHeight")));
            this.sePixelSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sePixelSize.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.sePixelSize.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sePixelSize.Properties.Mask.AutoComplete")));
            this.sePixelSize.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sePixelSize.Properties.Mask.BeepOnError")));
            this.sePixelSize.Properties.Mask.EditMask = resources.GetString("sePixelSize.Properties.Mask.EditMask");
            this.sePixelSize.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sePixelSize.Properties.Mask.IgnoreMaskBlank")));
            this.sePixelSize.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sePixelSize.Properties.Mask.MaskType")));
            this.sePixelSize.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sePixelSize.Properties.Mask.PlaceHolder")));
            this.sePixelSize.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sePixelSize.Properties.Mask.SaveLiteral")));
            this.sePixelSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sePixelSize.Properties.Mask.ShowPlaceHolders")));
            this.sePixelSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sePixelSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.sePixelSize.Properties.MaxValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.sePixelSize.Properties.NullValuePrompt = resources.GetString("sePixelSize.Properties.NullValuePrompt");
            this.sePixelSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sePixelSize.Properties.NullValuePromptShowForEmptyValue")));
            this.sePixelSize.EditValueChanged += new System.EventHandler(this.sePixelSize_EditValueChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.AccessibleDescription = null;
            this.labelControl18.AccessibleName = null;
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // seSizeY
            // 
            resources.ApplyResources(this.seSizeY, "seSizeY");
            this.seSizeY.BackgroundImage = null;
            this.seSizeY.Name = "seSizeY";
            this.seSizeY.Properties.AccessibleDescription = null;
            this.seSizeY.Properties.AccessibleName = null;
            this.seSizeY.Properties.AutoHeight = ((bool)(resources.GetObject("seSizeY.Properties.AutoHeight")));
            this.seSizeY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSizeY.Properties.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.seSizeY.Properties.IsFloatValue = false;
            this.seSizeY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSizeY.Properties.Mask.AutoComplete")));
            this.seSizeY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSizeY.Properties.Mask.BeepOnError")));
            this.seSizeY.Properties.Mask.EditMask = resources.GetString("seSizeY.Properties.Mask.EditMask");
            this.seSizeY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSizeY.Properties.Mask.IgnoreMaskBlank")));
            this.seSizeY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSizeY.Properties.Mask.MaskType")));
            this.seSizeY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSizeY.Properties.Mask.PlaceHolder")));
            this.seSizeY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSizeY.Properties.Mask.SaveLiteral")));
            this.seSizeY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSizeY.Properties.Mask.ShowPlaceHolders")));
            this.seSizeY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSizeY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seSizeY.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.seSizeY.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seSizeY.Properties.NullValuePrompt = resources.GetString("seSizeY.Properties.NullValuePrompt");
            this.seSizeY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSizeY.Properties.NullValuePromptShowForEmptyValue")));
            this.seSizeY.EditValueChanged += new System.EventHandler(this.seSizeY_EditValueChanged);
            // 
            // seSizeX
            // 
            resources.ApplyResources(this.seSizeX, "seSizeX");
            this.seSizeX.BackgroundImage = null;
            this.seSizeX.Name = "seSizeX";
            this.seSizeX.Properties.AccessibleDescription = null;
            this.seSizeX.Properties.AccessibleName = null;
            this.seSizeX.Properties.AutoHeight = ((bool)(resources.GetObject("seSizeX.Properties.AutoHeight")));
            this.seSizeX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSizeX.Properties.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.seSizeX.Properties.IsFloatValue = false;
            this.seSizeX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSizeX.Properties.Mask.AutoComplete")));
            this.seSizeX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSizeX.Properties.Mask.BeepOnError")));
            this.seSizeX.Properties.Mask.EditMask = resources.GetString("seSizeX.Properties.Mask.EditMask");
            this.seSizeX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSizeX.Properties.Mask.IgnoreMaskBlank")));
            this.seSizeX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSizeX.Properties.Mask.MaskType")));
            this.seSizeX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSizeX.Properties.Mask.PlaceHolder")));
            this.seSizeX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSizeX.Properties.Mask.SaveLiteral")));
            this.seSizeX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSizeX.Properties.Mask.ShowPlaceHolders")));
            this.seSizeX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSizeX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seSizeX.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.seSizeX.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seSizeX.Properties.NullValuePrompt = resources.GetString("seSizeX.Properties.NullValuePrompt");
            this.seSizeX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSizeX.Properties.NullValuePromptShowForEmptyValue")));
            this.seSizeX.EditValueChanged += new System.EventHandler(this.seSizeX_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            this.labelControl11.AccessibleDescription = null;
            this.labelControl11.AccessibleName = null;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // elImgRaster
            // 
            resources.ApplyResources(this.elImgRaster, "elImgRaster");
            this.elImgRaster.BackgroundImage = null;
            this.elImgRaster.EditValue = null;
            this.elImgRaster.Name = "elImgRaster";
            this.elImgRaster.Properties.AccessibleDescription = null;
            this.elImgRaster.Properties.AccessibleName = null;
            this.elImgRaster.Properties.AutoHeight = ((bool)(resources.GetObject("elImgRaster.Properties.AutoHeight")));
            this.elImgRaster.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elImgRaster.Properties.Mask.AutoComplete")));
            this.elImgRaster.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elImgRaster.Properties.Mask.BeepOnError")));
            this.elImgRaster.Properties.Mask.EditMask = resources.GetString("elImgRaster.Properties.Mask.EditMask");
            this.elImgRaster.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elImgRaster.Properties.Mask.IgnoreMaskBlank")));
            this.elImgRaster.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elImgRaster.Properties.Mask.MaskType")));
            this.elImgRaster.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elImgRaster.Properties.Mask.PlaceHolder")));
            this.elImgRaster.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elImgRaster.Properties.Mask.SaveLiteral")));
            this.elImgRaster.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elImgRaster.Properties.Mask.ShowPlaceHolders")));
            this.elImgRaster.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elImgRaster.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elImgRaster.Properties.NullValuePrompt = resources.GetString("elImgRaster.Properties.NullValuePrompt");
            this.elImgRaster.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elImgRaster.Properties.NullValuePromptShowForEmptyValue")));
            this.elImgRaster.Properties.ReadOnly = true;
            // 
            // rbViewCurrent
            // 
            resources.ApplyResources(this.rbViewCurrent, "rbViewCurrent");
            this.rbViewCurrent.BackgroundImage = null;
            this.rbViewCurrent.Name = "rbViewCurrent";
            this.rbViewCurrent.Properties.AccessibleDescription = null;
            this.rbViewCurrent.Properties.AccessibleName = null;
            this.rbViewCurrent.Properties.AutoHeight = ((bool)(resources.GetObject("rbViewCurrent.Properties.AutoHeight")));
            this.rbViewCurrent.Properties.AutoWidth = true;
            this.rbViewCurrent.Properties.Caption = resources.GetString("rbViewCurrent.Properties.Caption");
            this.rbViewCurrent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbViewCurrent.Properties.DisplayValueChecked = resources.GetString("rbViewCurrent.Properties.DisplayValueChecked");
            this.rbViewCurrent.Properties.DisplayValueGrayed = resources.GetString("rbViewCurrent.Properties.DisplayValueGrayed");
            this.rbViewCurrent.Properties.DisplayValueUnchecked = resources.GetString("rbViewCurrent.Properties.DisplayValueUnchecked");
            this.rbViewCurrent.Properties.RadioGroupIndex = 1;
            this.rbViewCurrent.TabStop = false;
            this.rbViewCurrent.CheckedChanged += new System.EventHandler(this.rbViewCurrent_CheckedChanged);
            // 
            // rbViewAll
            // 
            resources.ApplyResources(this.rbViewAll, "rbViewAll");
            this.rbViewAll.BackgroundImage = null;
            this.rbViewAll.Name = "rbViewAll";
            this.rbViewAll.Properties.AccessibleDescription = null;
            this.rbViewAll.Properties.AccessibleName = null;
            this.rbViewAll.Properties.AutoHeight = ((bool)(resources.GetObject("rbViewAll.Properties.AutoHeight")));
            this.rbViewAll.Properties.AutoWidth = true;
            this.rbViewAll.Properties.Caption = resources.GetString("rbViewAll.Properties.Caption");
            this.rbViewAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbViewAll.Properties.DisplayValueChecked = resources.GetString("rbViewAll.Properties.DisplayValueChecked");
            this.rbViewAll.Properties.DisplayValueGrayed = resources.GetString("rbViewAll.Properties.DisplayValueGrayed");
            this.rbViewAll.Properties.DisplayValueUnchecked = resources.GetString("rbViewAll.Properties.DisplayValueUnchecked");
            this.rbViewAll.Properties.RadioGroupIndex = 1;
            this.rbViewAll.CheckedChanged += new System.EventHandler(this.rbViewAll_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ctrlWiz
            // 
            this.ctrlWiz.AccessibleDescription = null;
            this.ctrlWiz.AccessibleName = null;
            this.ctrlWiz.BackgroundImage = null;
            resources.ApplyResources(this.ctrlWiz, "ctrlWiz");
            this.ctrlWiz.Controls.Add(this.pgWelcome);
            this.ctrlWiz.Controls.Add(this.pgFinish);
            this.ctrlWiz.Controls.Add(this.pgConversionParameters);
            this.ctrlWiz.Controls.Add(this.pgConversionParameters2);
            this.ctrlWiz.Name = "ctrlWiz";
            this.ctrlWiz.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgConversionParameters,
            this.pgConversionParameters2,
            this.pgFinish});
            this.ctrlWiz.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.ctrlWiz.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.ctrlWiz_PrevClick);
            this.ctrlWiz.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.ctrlWiz_SelectedPageChanging);
            this.ctrlWiz.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.ctrlWiz_SelectedPageChanged);
            this.ctrlWiz.FinishClick += new System.ComponentModel.CancelEventHandler(this.ctrlWiz_FinishClick);
            this.ctrlWiz.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.ctrlWiz_NextClick);
            this.ctrlWiz.CancelClick += new System.ComponentModel.CancelEventHandler(this.ctrlWiz_CancelClick);
            // 
            // pgWelcome
            // 
            this.pgWelcome.AccessibleDescription = null;
            this.pgWelcome.AccessibleName = null;
            resources.ApplyResources(this.pgWelcome, "pgWelcome");
            this.pgWelcome.BackgroundImage = null;
            this.pgWelcome.Controls.Add(this.labelControl9);
            this.pgWelcome.Name = "pgWelcome";
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // pgFinish
            // 
            this.pgFinish.AccessibleDescription = null;
            this.pgFinish.AccessibleName = null;
            resources.ApplyResources(this.pgFinish, "pgFinish");
            this.pgFinish.BackgroundImage = null;
            this.pgFinish.Controls.Add(this.tableLayoutPanel2);
            this.pgFinish.Name = "pgFinish";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.labelControl12, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnRunXod, 1, 4);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl12
            // 
            this.labelControl12.AccessibleDescription = null;
            this.labelControl12.AccessibleName = null;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.tableLayoutPanel2.SetColumnSpan(this.labelControl12, 2);
            this.labelControl12.Name = "labelControl12";
            // 
            // btnRunXod
            // 
            this.btnRunXod.AccessibleDescription = null;
            this.btnRunXod.AccessibleName = null;
            resources.ApplyResources(this.btnRunXod, "btnRunXod");
            this.btnRunXod.BackgroundImage = null;
            this.btnRunXod.Name = "btnRunXod";
            this.btnRunXod.Click += new System.EventHandler(this.btnRunXod_Click);
            // 
            // pgConversionParameters
            // 
            this.pgConversionParameters.AccessibleDescription = null;
            this.pgConversionParameters.AccessibleName = null;
            resources.ApplyResources(this.pgConversionParameters, "pgConversionParameters");
            this.pgConversionParameters.BackgroundImage = null;
            this.pgConversionParameters.Controls.Add(this.tableLayoutPanel4);
            this.pgConversionParameters.Name = "pgConversionParameters";
            // 
            // pgConversionParameters2
            // 
            this.pgConversionParameters2.AccessibleDescription = null;
            this.pgConversionParameters2.AccessibleName = null;
            resources.ApplyResources(this.pgConversionParameters2, "pgConversionParameters2");
            this.pgConversionParameters2.BackgroundImage = null;
            this.pgConversionParameters2.Controls.Add(this.tableLayoutPanel1);
            this.pgConversionParameters2.Name = "pgConversionParameters2";
            this.pgConversionParameters2.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.pgConversionParameters2_PageValidating);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.elOutputFolder, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.elFileMask, 1, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // elOutputFolder
            // 
            resources.ApplyResources(this.elOutputFolder, "elOutputFolder");
            this.elOutputFolder.BackgroundImage = null;
            this.elOutputFolder.EditValue = null;
            this.elOutputFolder.Name = "elOutputFolder";
            this.elOutputFolder.Properties.AccessibleDescription = null;
            this.elOutputFolder.Properties.AccessibleName = null;
            this.elOutputFolder.Properties.AutoHeight = ((bool)(resources.GetObject("elOutputFolder.Properties.AutoHeight")));
            this.elOutputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.elOutputFolder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elOutputFolder.Properties.Mask.AutoComplete")));
            this.elOutputFolder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elOutputFolder.Properties.Mask.BeepOnError")));
            this.elOutputFolder.Properties.Mask.EditMask = resources.GetString("elOutputFolder.Properties.Mask.EditMask");
            this.elOutputFolder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elOutputFolder.Properties.Mask.IgnoreMaskBlank")));
            this.elOutputFolder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elOutputFolder.Properties.Mask.MaskType")));
            this.elOutputFolder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elOutputFolder.Properties.Mask.PlaceHolder")));
            this.elOutputFolder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elOutputFolder.Properties.Mask.SaveLiteral")));
            this.elOutputFolder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elOutputFolder.Properties.Mask.ShowPlaceHolders")));
            this.elOutputFolder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elOutputFolder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elOutputFolder.Properties.NullValuePrompt = resources.GetString("elOutputFolder.Properties.NullValuePrompt");
            this.elOutputFolder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elOutputFolder.Properties.NullValuePromptShowForEmptyValue")));
            this.elOutputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elOutputFolder_ButtonClick);
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // elFileMask
            // 
            resources.ApplyResources(this.elFileMask, "elFileMask");
            this.elFileMask.BackgroundImage = null;
            this.elFileMask.Name = "elFileMask";
            this.elFileMask.Properties.AccessibleDescription = null;
            this.elFileMask.Properties.AccessibleName = null;
            this.elFileMask.Properties.AutoHeight = ((bool)(resources.GetObject("elFileMask.Properties.AutoHeight")));
            this.elFileMask.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elFileMask.Properties.Mask.AutoComplete")));
            this.elFileMask.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elFileMask.Properties.Mask.BeepOnError")));
            this.elFileMask.Properties.Mask.EditMask = resources.GetString("elFileMask.Properties.Mask.EditMask");
            this.elFileMask.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elFileMask.Properties.Mask.IgnoreMaskBlank")));
            this.elFileMask.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elFileMask.Properties.Mask.MaskType")));
            this.elFileMask.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elFileMask.Properties.Mask.PlaceHolder")));
            this.elFileMask.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elFileMask.Properties.Mask.SaveLiteral")));
            this.elFileMask.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elFileMask.Properties.Mask.ShowPlaceHolders")));
            this.elFileMask.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elFileMask.Properties.Mask.UseMaskAsDisplayFormat")));
            this.elFileMask.Properties.NullValuePrompt = resources.GetString("elFileMask.Properties.NullValuePrompt");
            this.elFileMask.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elFileMask.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // FGenerateOrto
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlWiz);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGenerateOrto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMain_FormClosing);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePixelSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSizeY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSizeX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elImgRaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbViewCurrent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbViewAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlWiz)).EndInit();
            this.ctrlWiz.ResumeLayout(false);
            this.pgWelcome.ResumeLayout(false);
            this.pgWelcome.PerformLayout();
            this.pgFinish.ResumeLayout(false);
            this.pgFinish.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pgConversionParameters.ResumeLayout(false);
            this.pgConversionParameters.PerformLayout();
            this.pgConversionParameters2.ResumeLayout(false);
            this.pgConversionParameters2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elOutputFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elFileMask.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SpinEdit seSizeY;
        private DevExpress.XtraEditors.SpinEdit seSizeX;
        private DevExpress.XtraWizard.WizardControl ctrlWiz;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.CompletionWizardPage pgFinish;
        private DevExpress.XtraWizard.WizardPage pgConversionParameters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit sePixelSize;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraWizard.WizardPage pgConversionParameters2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit elOutputFolder;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit elFileMask;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit elImgRaster;
        private DevExpress.XtraEditors.SimpleButton btnRunXod;
        private DevExpress.XtraEditors.CheckEdit rbViewCurrent;
        private DevExpress.XtraEditors.CheckEdit rbViewAll;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
