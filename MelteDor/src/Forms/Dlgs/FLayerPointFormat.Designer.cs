namespace MelteDor.Forms.Dlgs
{
    partial class FLayerPointFormat
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayerPointFormat));
            dlgFont = new System.Windows.Forms.FontDialog();
            tabSel = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            lfCommon = new MelteDor.Forms.Dlgs.Controls.LayerFormatCommon();
            xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            ctrlLocation = new MelteDor.Forms.Dlgs.Controls.LayerFormatLocation();
            xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            seSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
            rbSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
            rbSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
            rbSymbolPre = new DevExpress.XtraEditors.CheckEdit();
            rbSymbolNo = new DevExpress.XtraEditors.CheckEdit();
            icbSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ilPointSymbols = new DevExpress.Utils.ImageCollection(components);
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            spRotation = new DevExpress.XtraEditors.SpinEdit();
            btnImportSymbol = new DevExpress.XtraEditors.SimpleButton();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            seSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
            rbSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            cbcColumnSymbolRotation = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            cbcSelColumnSymbolRotation = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            btnCopyStyle = new DevExpress.XtraEditors.SimpleButton();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            rbSelSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            rbSelSymbolPre = new DevExpress.XtraEditors.CheckEdit();
            rbSelSymbolNo = new DevExpress.XtraEditors.CheckEdit();
            icbSelSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
            spSelRotation = new DevExpress.XtraEditors.SpinEdit();
            btnSelImportSymbol = new DevExpress.XtraEditors.SimpleButton();
            rbSelSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
            rbSelSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
            seSelSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
            seSelSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            lfText = new MelteDor.Forms.Dlgs.Controls.LayerFormatText();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            ctrlHotLink = new MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            columnValuesCtrl = new MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl();
            xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            ctrlRules = new MelteDor.Forms.Dlgs.Controls.LayerFormatRules();
            xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            ctrlLabel = new MelteDor.Forms.Dlgs.Controls.LayerFormatLabel();
            ((System.ComponentModel.ISupportInitialize)(tabSel)).BeginInit();
            tabSel.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage8.SuspendLayout();
            xtraTabPage5.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(seSymbolSizeM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizeM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizePx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolPre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(icbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ilPointSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(seSymbolPxSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizeAbsM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            xtraTabPage6.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizeM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolPre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(icbSelSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spSelRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizePx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizeAbsM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(seSelSymbolSizeM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(seSelSymbolPxSize.Properties)).BeginInit();
            xtraTabPage3.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            xtraTabPage4.SuspendLayout();
            xtraTabPage7.SuspendLayout();
            xtraTabPage9.SuspendLayout();
            SuspendLayout();
            // 
            // tabSel
            // 
            resources.ApplyResources(tabSel, "tabSel");
            tabSel.Name = "tabSel";
            tabSel.SelectedTabPage = xtraTabPage1;
            tabSel.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                xtraTabPage1,
                xtraTabPage8,
                xtraTabPage5,
                xtraTabPage6,
                xtraTabPage3,
                xtraTabPage2,
                xtraTabPage4,
                xtraTabPage7,
                xtraTabPage9});
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(lfCommon);
            xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(xtraTabPage1, "xtraTabPage1");
            // 
            // lfCommon
            // 
            resources.ApplyResources(lfCommon, "lfCommon");
            lfCommon.BoxKU = false;
            lfCommon.BoxMode = false;
            lfCommon.BoxTheme = false;
            lfCommon.MinimumSize = new System.Drawing.Size(100, 0);
            lfCommon.Name = "lfCommon";
            // 
            // xtraTabPage8
            // 
            xtraTabPage8.Controls.Add(ctrlLocation);
            xtraTabPage8.Name = "xtraTabPage8";
            resources.ApplyResources(xtraTabPage8, "xtraTabPage8");
            // 
            // ctrlLocation
            // 
            resources.ApplyResources(ctrlLocation, "ctrlLocation");
            ctrlLocation.MinimumSize = new System.Drawing.Size(400, 0);
            ctrlLocation.Name = "ctrlLocation";
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(tableLayoutPanel3);
            xtraTabPage5.Name = "xtraTabPage5";
            resources.ApplyResources(xtraTabPage5, "xtraTabPage5");
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(groupControl1, 0, 0);
            tableLayoutPanel3.Controls.Add(groupControl3, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(seSymbolSizeM, 1, 5);
            tableLayoutPanel1.Controls.Add(rbSymbolSizeM, 0, 6);
            tableLayoutPanel1.Controls.Add(rbSymbolSizePx, 0, 4);
            tableLayoutPanel1.Controls.Add(rbSymbolPre, 0, 1);
            tableLayoutPanel1.Controls.Add(rbSymbolNo, 0, 0);
            tableLayoutPanel1.Controls.Add(icbSymbol, 1, 1);
            tableLayoutPanel1.Controls.Add(labelControl1, 0, 3);
            tableLayoutPanel1.Controls.Add(spRotation, 1, 3);
            tableLayoutPanel1.Controls.Add(btnImportSymbol, 2, 1);
            tableLayoutPanel1.Controls.Add(labelControl5, 1, 6);
            tableLayoutPanel1.Controls.Add(seSymbolPxSize, 2, 6);
            tableLayoutPanel1.Controls.Add(rbSymbolSizeAbsM, 0, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // seSymbolSizeM
            // 
            resources.ApplyResources(seSymbolSizeM, "seSymbolSizeM");
            seSymbolSizeM.Name = "seSymbolSizeM";
            seSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // rbSymbolSizeM
            // 
            resources.ApplyResources(rbSymbolSizeM, "rbSymbolSizeM");
            rbSymbolSizeM.Name = "rbSymbolSizeM";
            rbSymbolSizeM.Properties.AutoWidth = true;
            rbSymbolSizeM.Properties.Caption = resources.GetString("rbSymbolSizeM.Properties.Caption");
            rbSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSymbolSizeM.Properties.RadioGroupIndex = 1;
            rbSymbolSizeM.TabStop = false;
            rbSymbolSizeM.CheckedChanged += rbSymbolSizePx_CheckedChanged;
            // 
            // rbSymbolSizePx
            // 
            resources.ApplyResources(rbSymbolSizePx, "rbSymbolSizePx");
            rbSymbolSizePx.Name = "rbSymbolSizePx";
            rbSymbolSizePx.Properties.Caption = resources.GetString("rbSymbolSizePx.Properties.Caption");
            rbSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSymbolSizePx.Properties.RadioGroupIndex = 1;
            rbSymbolSizePx.CheckedChanged += rbSymbolSizePx_CheckedChanged;
            // 
            // rbSymbolPre
            // 
            resources.ApplyResources(rbSymbolPre, "rbSymbolPre");
            rbSymbolPre.Name = "rbSymbolPre";
            rbSymbolPre.Properties.Caption = resources.GetString("rbSymbolPre.Properties.Caption");
            rbSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSymbolPre.Properties.RadioGroupIndex = 0;
            rbSymbolPre.TabStop = false;
            rbSymbolPre.CheckedChanged += rbSymbolNo_CheckedChanged;
            // 
            // rbSymbolNo
            // 
            resources.ApplyResources(rbSymbolNo, "rbSymbolNo");
            rbSymbolNo.Name = "rbSymbolNo";
            rbSymbolNo.Properties.Caption = resources.GetString("rbSymbolNo.Properties.Caption");
            rbSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSymbolNo.Properties.RadioGroupIndex = 0;
            rbSymbolNo.CheckedChanged += rbSymbolNo_CheckedChanged;
            // 
            // icbSymbol
            // 
            resources.ApplyResources(icbSymbol, "icbSymbol");
            icbSymbol.Name = "icbSymbol";
            icbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSymbol.Properties.Buttons"))))});
            icbSymbol.Properties.SmallImages = ilPointSymbols;
            // 
            // ilPointSymbols
            // 
            ilPointSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilPointSymbols.ImageStream")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // spRotation
            // 
            resources.ApplyResources(spRotation, "spRotation");
            spRotation.Name = "spRotation";
            spRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            spRotation.Properties.Increment = new decimal(new int[] {10, 0, 0, 0});
            spRotation.Properties.IsFloatValue = false;
            spRotation.Properties.Mask.EditMask = resources.GetString("spRotation.Properties.Mask.EditMask");
            spRotation.Properties.MaxValue = new decimal(new int[] {360, 0, 0, 0});
            // 
            // btnImportSymbol
            // 
            resources.ApplyResources(btnImportSymbol, "btnImportSymbol");
            btnImportSymbol.Name = "btnImportSymbol";
            btnImportSymbol.Click += btnImportSymbol_Click;
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // seSymbolPxSize
            // 
            resources.ApplyResources(seSymbolPxSize, "seSymbolPxSize");
            seSymbolPxSize.Name = "seSymbolPxSize";
            seSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // rbSymbolSizeAbsM
            // 
            resources.ApplyResources(rbSymbolSizeAbsM, "rbSymbolSizeAbsM");
            rbSymbolSizeAbsM.Name = "rbSymbolSizeAbsM";
            rbSymbolSizeAbsM.Properties.AutoWidth = true;
            rbSymbolSizeAbsM.Properties.Caption = resources.GetString("rbSymbolSizeAbsM.Properties.Caption");
            rbSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSymbolSizeAbsM.Properties.RadioGroupIndex = 1;
            rbSymbolSizeAbsM.TabStop = false;
            rbSymbolSizeAbsM.CheckedChanged += rbSymbolSizePx_CheckedChanged;
            // 
            // groupControl3
            // 
            resources.ApplyResources(groupControl3, "groupControl3");
            groupControl3.Controls.Add(tableLayoutPanel4);
            groupControl3.Name = "groupControl3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(labelControl2, 0, 1);
            tableLayoutPanel4.Controls.Add(cbcColumnSymbolRotation, 1, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // cbcColumnSymbolRotation
            // 
            resources.ApplyResources(cbcColumnSymbolRotation, "cbcColumnSymbolRotation");
            cbcColumnSymbolRotation.MinimumSize = new System.Drawing.Size(80, 20);
            cbcColumnSymbolRotation.Name = "cbcColumnSymbolRotation";
            // 
            // xtraTabPage6
            // 
            xtraTabPage6.Controls.Add(tableLayoutPanel5);
            xtraTabPage6.Name = "xtraTabPage6";
            resources.ApplyResources(xtraTabPage6, "xtraTabPage6");
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(groupControl4, 1, 1);
            tableLayoutPanel5.Controls.Add(groupControl2, 1, 0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // groupControl4
            // 
            resources.ApplyResources(groupControl4, "groupControl4");
            groupControl4.Controls.Add(tableLayoutPanel6);
            groupControl4.Name = "groupControl4";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(cbcSelColumnSymbolRotation, 0, 1);
            tableLayoutPanel6.Controls.Add(labelControl4, 0, 1);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // cbcSelColumnSymbolRotation
            // 
            resources.ApplyResources(cbcSelColumnSymbolRotation, "cbcSelColumnSymbolRotation");
            cbcSelColumnSymbolRotation.MinimumSize = new System.Drawing.Size(80, 20);
            cbcSelColumnSymbolRotation.Name = "cbcSelColumnSymbolRotation";
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // groupControl2
            // 
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Controls.Add(btnCopyStyle);
            groupControl2.Controls.Add(tableLayoutPanel2);
            groupControl2.Name = "groupControl2";
            // 
            // btnCopyStyle
            // 
            resources.ApplyResources(btnCopyStyle, "btnCopyStyle");
            btnCopyStyle.Name = "btnCopyStyle";
            btnCopyStyle.Click += btnCopyStyle_Click;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(labelControl6, 1, 6);
            tableLayoutPanel2.Controls.Add(rbSelSymbolSizeM, 0, 6);
            tableLayoutPanel2.Controls.Add(labelControl3, 0, 3);
            tableLayoutPanel2.Controls.Add(rbSelSymbolPre, 0, 1);
            tableLayoutPanel2.Controls.Add(rbSelSymbolNo, 0, 0);
            tableLayoutPanel2.Controls.Add(icbSelSymbol, 1, 1);
            tableLayoutPanel2.Controls.Add(spSelRotation, 1, 3);
            tableLayoutPanel2.Controls.Add(btnSelImportSymbol, 2, 1);
            tableLayoutPanel2.Controls.Add(rbSelSymbolSizePx, 0, 4);
            tableLayoutPanel2.Controls.Add(rbSelSymbolSizeAbsM, 0, 5);
            tableLayoutPanel2.Controls.Add(seSelSymbolSizeM, 1, 5);
            tableLayoutPanel2.Controls.Add(seSelSymbolPxSize, 2, 6);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // rbSelSymbolSizeM
            // 
            resources.ApplyResources(rbSelSymbolSizeM, "rbSelSymbolSizeM");
            rbSelSymbolSizeM.Name = "rbSelSymbolSizeM";
            rbSelSymbolSizeM.Properties.AutoWidth = true;
            rbSelSymbolSizeM.Properties.Caption = resources.GetString("rbSelSymbolSizeM.Properties.Caption");
            rbSelSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSelSymbolSizeM.Properties.RadioGroupIndex = 3;
            rbSelSymbolSizeM.TabStop = false;
            rbSelSymbolSizeM.CheckedChanged += rbSelSymbolSizePx_CheckedChanged;
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // rbSelSymbolPre
            // 
            resources.ApplyResources(rbSelSymbolPre, "rbSelSymbolPre");
            rbSelSymbolPre.Name = "rbSelSymbolPre";
            rbSelSymbolPre.Properties.Caption = resources.GetString("rbSelSymbolPre.Properties.Caption");
            rbSelSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSelSymbolPre.Properties.RadioGroupIndex = 2;
            rbSelSymbolPre.TabStop = false;
            rbSelSymbolPre.CheckedChanged += rbSelSymbolNo_CheckedChanged;
            // 
            // rbSelSymbolNo
            // 
            resources.ApplyResources(rbSelSymbolNo, "rbSelSymbolNo");
            rbSelSymbolNo.Name = "rbSelSymbolNo";
            rbSelSymbolNo.Properties.Caption = resources.GetString("rbSelSymbolNo.Properties.Caption");
            rbSelSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSelSymbolNo.Properties.RadioGroupIndex = 2;
            rbSelSymbolNo.CheckedChanged += rbSelSymbolNo_CheckedChanged;
            // 
            // icbSelSymbol
            // 
            resources.ApplyResources(icbSelSymbol, "icbSelSymbol");
            icbSelSymbol.Name = "icbSelSymbol";
            icbSelSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelSymbol.Properties.Buttons"))))});
            icbSelSymbol.Properties.SmallImages = ilPointSymbols;
            // 
            // spSelRotation
            // 
            resources.ApplyResources(spSelRotation, "spSelRotation");
            spSelRotation.Name = "spSelRotation";
            spSelRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            spSelRotation.Properties.Increment = new decimal(new int[] {10, 0, 0, 0});
            spSelRotation.Properties.IsFloatValue = false;
            spSelRotation.Properties.Mask.EditMask = resources.GetString("spSelRotation.Properties.Mask.EditMask");
            spSelRotation.Properties.MaxValue = new decimal(new int[] {360, 0, 0, 0});
            // 
            // btnSelImportSymbol
            // 
            resources.ApplyResources(btnSelImportSymbol, "btnSelImportSymbol");
            btnSelImportSymbol.Name = "btnSelImportSymbol";
            btnSelImportSymbol.Click += btnImportSymbol_Click;
            // 
            // rbSelSymbolSizePx
            // 
            resources.ApplyResources(rbSelSymbolSizePx, "rbSelSymbolSizePx");
            rbSelSymbolSizePx.Name = "rbSelSymbolSizePx";
            rbSelSymbolSizePx.Properties.AutoWidth = true;
            rbSelSymbolSizePx.Properties.Caption = resources.GetString("rbSelSymbolSizePx.Properties.Caption");
            rbSelSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSelSymbolSizePx.Properties.RadioGroupIndex = 3;
            rbSelSymbolSizePx.CheckedChanged += rbSelSymbolSizePx_CheckedChanged;
            // 
            // rbSelSymbolSizeAbsM
            // 
            resources.ApplyResources(rbSelSymbolSizeAbsM, "rbSelSymbolSizeAbsM");
            rbSelSymbolSizeAbsM.Name = "rbSelSymbolSizeAbsM";
            rbSelSymbolSizeAbsM.Properties.AutoWidth = true;
            rbSelSymbolSizeAbsM.Properties.Caption = resources.GetString("rbSelSymbolSizeAbsM.Properties.Caption");
            rbSelSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbSelSymbolSizeAbsM.Properties.RadioGroupIndex = 3;
            rbSelSymbolSizeAbsM.TabStop = false;
            rbSelSymbolSizeAbsM.CheckedChanged += rbSelSymbolSizePx_CheckedChanged;
            // 
            // seSelSymbolSizeM
            // 
            resources.ApplyResources(seSelSymbolSizeM, "seSelSymbolSizeM");
            seSelSymbolSizeM.Name = "seSelSymbolSizeM";
            seSelSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // seSelSymbolPxSize
            // 
            resources.ApplyResources(seSelSymbolPxSize, "seSelSymbolPxSize");
            seSelSymbolPxSize.Name = "seSelSymbolPxSize";
            seSelSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(lfText);
            xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(xtraTabPage3, "xtraTabPage3");
            // 
            // lfText
            // 
            resources.ApplyResources(lfText, "lfText");
            lfText.MinimumSize = new System.Drawing.Size(200, 0);
            lfText.Name = "lfText";
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(ctrlHotLink);
            xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(xtraTabPage2, "xtraTabPage2");
            // 
            // ctrlHotLink
            // 
            resources.ApplyResources(ctrlHotLink, "ctrlHotLink");
            ctrlHotLink.MinimumSize = new System.Drawing.Size(200, 0);
            ctrlHotLink.Name = "ctrlHotLink";
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Controls.Add(columnValuesCtrl);
            xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(xtraTabPage4, "xtraTabPage4");
            // 
            // columnValuesCtrl
            // 
            resources.ApplyResources(columnValuesCtrl, "columnValuesCtrl");
            columnValuesCtrl.Name = "columnValuesCtrl";
            // 
            // xtraTabPage7
            // 
            xtraTabPage7.Controls.Add(ctrlRules);
            xtraTabPage7.Name = "xtraTabPage7";
            resources.ApplyResources(xtraTabPage7, "xtraTabPage7");
            // 
            // ctrlRules
            // 
            resources.ApplyResources(ctrlRules, "ctrlRules");
            ctrlRules.Name = "ctrlRules";
            // 
            // xtraTabPage9
            // 
            xtraTabPage9.Controls.Add(ctrlLabel);
            xtraTabPage9.Name = "xtraTabPage9";
            resources.ApplyResources(xtraTabPage9, "xtraTabPage9");
            // 
            // ctrlLabel
            // 
            resources.ApplyResources(ctrlLabel, "ctrlLabel");
            ctrlLabel.MinimumSize = new System.Drawing.Size(350, 0);
            ctrlLabel.Name = "ctrlLabel";
            // 
            // FLayerPointFormat
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabSel);
            Name = "FLayerPointFormat";
            Controls.SetChildIndex(tabSel, 0);
            ((System.ComponentModel.ISupportInitialize)(tabSel)).EndInit();
            tabSel.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage1.PerformLayout();
            xtraTabPage8.ResumeLayout(false);
            xtraTabPage8.PerformLayout();
            xtraTabPage5.ResumeLayout(false);
            xtraTabPage5.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(seSymbolSizeM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizeM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizePx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolPre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(icbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ilPointSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(seSymbolPxSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSymbolSizeAbsM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).EndInit();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            xtraTabPage6.ResumeLayout(false);
            xtraTabPage6.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).EndInit();
            groupControl4.ResumeLayout(false);
            groupControl4.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizeM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolPre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(icbSelSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spSelRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizePx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbSelSymbolSizeAbsM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(seSelSymbolSizeM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(seSelSymbolPxSize.Properties)).EndInit();
            xtraTabPage3.ResumeLayout(false);
            xtraTabPage3.PerformLayout();
            xtraTabPage2.ResumeLayout(false);
            xtraTabPage2.PerformLayout();
            xtraTabPage4.ResumeLayout(false);
            xtraTabPage7.ResumeLayout(false);
            xtraTabPage9.ResumeLayout(false);
            xtraTabPage9.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FontDialog dlgFont;
        private DevExpress.XtraTab.XtraTabControl tabSel;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatCommon lfCommon;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatText lfText;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink ctrlHotLink;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl columnValuesCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit rbSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSymbol;
        private DevExpress.Utils.ImageCollection ilPointSymbols;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelSymbol;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spRotation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spSelRotation;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnImportSymbol;
        private DevExpress.XtraEditors.SimpleButton btnSelImportSymbol;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcColumnSymbolRotation;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcSelColumnSymbolRotation;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatRules ctrlRules;
        private DevExpress.XtraEditors.CheckEdit rbSymbolSizeM;
        private DevExpress.XtraEditors.CheckEdit rbSymbolSizePx;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit seSymbolPxSize;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatLocation ctrlLocation;
        private DevExpress.XtraEditors.SpinEdit seSymbolSizeM;
        private DevExpress.XtraEditors.CheckEdit rbSymbolSizeAbsM;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolSizeM;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolSizePx;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolSizeAbsM;
        private DevExpress.XtraEditors.SpinEdit seSelSymbolSizeM;
        private DevExpress.XtraEditors.SpinEdit seSelSymbolPxSize;
        private DevExpress.XtraEditors.SimpleButton btnCopyStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatLabel ctrlLabel;
    }
}
