namespace MelteDor.Forms.Dlgs
{
	partial class FLayerStyleFormat
	{

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayerStyleFormat));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
			this.seLineSymbolWidth = new DevExpress.XtraEditors.SpinEdit();
			this.chbLineSymbolWidth = new DevExpress.XtraEditors.CheckEdit();
			this.icbLineSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ilLineSymbols = new DevExpress.Utils.ImageCollection(this.components);
			this.rbLineSymbolSpec = new DevExpress.XtraEditors.CheckEdit();
			this.rbLineSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.cbeColumnColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.colOutline = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.ctrlForeLineStyle = new MelteDor.Forms.Dlgs.Controls.LineWidthCtrl();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbLineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbcColumnLineWidth = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.cbcColumnLineStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.cbLineJoin = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnImportLineSymbol = new DevExpress.XtraEditors.SimpleButton();
			this.ilSymbols = new DevExpress.Utils.ImageCollection(this.components);
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.btnImportSymbol = new DevExpress.XtraEditors.SimpleButton();
			this.rbSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.rbSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.icbSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.cbBrushStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.colFill = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.label5 = new System.Windows.Forms.Label();
			this.colBackground = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.label7 = new System.Windows.Forms.Label();
			this.cbeColumnFillColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.cbeColumnBgFillColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.cbcColumnBrushStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.cbFilter = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.elName = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.sePointSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
			this.rbPointSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.rbPointSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.icbPointSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ilPointSymbols = new DevExpress.Utils.ImageCollection(this.components);
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.spPointRotation = new DevExpress.XtraEditors.SpinEdit();
			this.btnImportPointStyle = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.sePointSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
			this.rbPointSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.cbcPointColumnSymbolRotation = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage11 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.btnCopyOutlineStyle = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
			this.seSelLineSymbolWidth = new DevExpress.XtraEditors.SpinEdit();
			this.chbSelLineSymbolWidth = new DevExpress.XtraEditors.CheckEdit();
			this.icbSelLineSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.rbSelLineSymbolSpec = new DevExpress.XtraEditors.CheckEdit();
			this.rbSelLineSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.cbeSelColorColumn = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.colSelOutline = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.ctrlSelForeLineStyle = new MelteDor.Forms.Dlgs.Controls.LineWidthCtrl();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.cbSelLineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbcSelColumnLineWidth = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.cbcSelColumnLineStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.cbSelLineJoin = new DevExpress.XtraEditors.ComboBoxEdit();
			this.xtraTabPage12 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.btnCopyFillStyle = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.rbSelSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.rbSelSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.icbSelSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.cbSelBrushStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.colSelFill = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.label17 = new System.Windows.Forms.Label();
			this.colSelBackground = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
			this.label18 = new System.Windows.Forms.Label();
			this.cbeSelColumnFillColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.cbeSelColumnBgFillColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
			this.cbcSelColumnBrushStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.btnSelImportSymbol = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabPage13 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
			this.cbcSelPointColumnSymbolRotation = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
			this.btnCopyStyle = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.rbSelPointSymbolSizeM = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.rbSelPointSymbolPre = new DevExpress.XtraEditors.CheckEdit();
			this.rbSelPointSymbolNo = new DevExpress.XtraEditors.CheckEdit();
			this.icbSelPointSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.spSelPointRotation = new DevExpress.XtraEditors.SpinEdit();
			this.btnSelImportPointSymbol = new DevExpress.XtraEditors.SimpleButton();
			this.rbSelPointSymbolSizePx = new DevExpress.XtraEditors.CheckEdit();
			this.rbSelPointSymbolSizeAbsM = new DevExpress.XtraEditors.CheckEdit();
			this.seSelPointSymbolSizeM = new DevExpress.XtraEditors.SpinEdit();
			this.seSelPointSymbolPxSize = new DevExpress.XtraEditors.SpinEdit();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.flText = new MelteDor.Forms.Dlgs.Controls.LayerFormatText();
			this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
			this.ctrlRules = new MelteDor.Forms.Dlgs.Controls.LayerFormatRules();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seLineSymbolWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbLineSymbolWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbLineSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilLineSymbols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbLineSymbolSpec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbLineSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
			this.xtraTabControl2.SuspendLayout();
			this.xtraTabPage8.SuspendLayout();
			this.xtraTabPage9.SuspendLayout();
			this.xtraTabPage10.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizePx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbPointSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilPointSymbols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spPointRotation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolPxSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeAbsM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.xtraTabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).BeginInit();
			this.xtraTabControl3.SuspendLayout();
			this.xtraTabPage11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.tableLayoutPanel15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.seSelLineSymbolWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSelLineSymbolWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelLineSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelLineSymbolSpec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelLineSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).BeginInit();
			this.xtraTabPage12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelBrushStyle.Properties)).BeginInit();
			this.xtraTabPage13.SuspendLayout();
			this.tableLayoutPanel11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			this.tableLayoutPanel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
			this.groupControl8.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolPre.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolNo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelPointSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spSelPointRotation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizePx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizeAbsM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seSelPointSymbolSizeM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seSelPointSymbolPxSize.Properties)).BeginInit();
			this.xtraTabPage3.SuspendLayout();
			this.xtraTabPage7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel14, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.icbLineSymbol, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.rbLineSymbolSpec, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.rbLineSymbolNo, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label25, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.cbeColumnColor, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.colOutline, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.ctrlForeLineStyle, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.label9, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.label11, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.cbLineStyle, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbcColumnLineWidth, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.cbcColumnLineStyle, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.cbLineJoin, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.btnImportLineSymbol, 2, 3);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tableLayoutPanel14
			// 
			this.tableLayoutPanel14.AccessibleDescription = null;
			this.tableLayoutPanel14.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
			this.tableLayoutPanel14.BackgroundImage = null;
			this.tableLayoutPanel14.Controls.Add(this.seLineSymbolWidth, 0, 0);
			this.tableLayoutPanel14.Controls.Add(this.chbLineSymbolWidth, 0, 0);
			this.tableLayoutPanel14.Font = null;
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			// 
			// seLineSymbolWidth
			// 
			resources.ApplyResources(this.seLineSymbolWidth, "seLineSymbolWidth");
			this.seLineSymbolWidth.BackgroundImage = null;
			this.seLineSymbolWidth.Name = "seLineSymbolWidth";
			this.seLineSymbolWidth.Properties.AccessibleDescription = null;
			this.seLineSymbolWidth.Properties.AccessibleName = null;
			this.seLineSymbolWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.AutoHeight")));
			this.seLineSymbolWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seLineSymbolWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seLineSymbolWidth.Properties.Mask.AutoComplete")));
			this.seLineSymbolWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.Mask.BeepOnError")));
			this.seLineSymbolWidth.Properties.Mask.EditMask = resources.GetString("seLineSymbolWidth.Properties.Mask.EditMask");
			this.seLineSymbolWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.Mask.IgnoreMaskBlank")));
			this.seLineSymbolWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seLineSymbolWidth.Properties.Mask.MaskType")));
			this.seLineSymbolWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seLineSymbolWidth.Properties.Mask.PlaceHolder")));
			this.seLineSymbolWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.Mask.SaveLiteral")));
			this.seLineSymbolWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.Mask.ShowPlaceHolders")));
			this.seLineSymbolWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seLineSymbolWidth.Properties.NullValuePrompt = resources.GetString("seLineSymbolWidth.Properties.NullValuePrompt");
			this.seLineSymbolWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seLineSymbolWidth.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// chbLineSymbolWidth
			// 
			resources.ApplyResources(this.chbLineSymbolWidth, "chbLineSymbolWidth");
			this.chbLineSymbolWidth.BackgroundImage = null;
			this.chbLineSymbolWidth.Name = "chbLineSymbolWidth";
			this.chbLineSymbolWidth.Properties.AccessibleDescription = null;
			this.chbLineSymbolWidth.Properties.AccessibleName = null;
			this.chbLineSymbolWidth.Properties.AutoHeight = ((bool)(resources.GetObject("chbLineSymbolWidth.Properties.AutoHeight")));
			this.chbLineSymbolWidth.Properties.AutoWidth = true;
			this.chbLineSymbolWidth.Properties.Caption = resources.GetString("chbLineSymbolWidth.Properties.Caption");
			this.chbLineSymbolWidth.Properties.DisplayValueChecked = resources.GetString("chbLineSymbolWidth.Properties.DisplayValueChecked");
			this.chbLineSymbolWidth.Properties.DisplayValueGrayed = resources.GetString("chbLineSymbolWidth.Properties.DisplayValueGrayed");
			this.chbLineSymbolWidth.Properties.DisplayValueUnchecked = resources.GetString("chbLineSymbolWidth.Properties.DisplayValueUnchecked");
			// 
			// icbLineSymbol
			// 
			resources.ApplyResources(this.icbLineSymbol, "icbLineSymbol");
			this.icbLineSymbol.BackgroundImage = null;
			this.icbLineSymbol.EditValue = null;
			this.icbLineSymbol.Name = "icbLineSymbol";
			this.icbLineSymbol.Properties.AccessibleDescription = null;
			this.icbLineSymbol.Properties.AccessibleName = null;
			this.icbLineSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbLineSymbol.Properties.AutoHeight")));
			this.icbLineSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbLineSymbol.Properties.Buttons"))))});
			this.icbLineSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbLineSymbol.Properties.GlyphAlignment")));
			this.icbLineSymbol.Properties.NullValuePrompt = resources.GetString("icbLineSymbol.Properties.NullValuePrompt");
			this.icbLineSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbLineSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbLineSymbol.Properties.SmallImages = this.ilLineSymbols;
			// 
			// ilLineSymbols
			// 
			this.ilLineSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilLineSymbols.ImageStream")));
			// 
			// rbLineSymbolSpec
			// 
			resources.ApplyResources(this.rbLineSymbolSpec, "rbLineSymbolSpec");
			this.rbLineSymbolSpec.BackgroundImage = null;
			this.rbLineSymbolSpec.Name = "rbLineSymbolSpec";
			this.rbLineSymbolSpec.Properties.AccessibleDescription = null;
			this.rbLineSymbolSpec.Properties.AccessibleName = null;
			this.rbLineSymbolSpec.Properties.AutoHeight = ((bool)(resources.GetObject("rbLineSymbolSpec.Properties.AutoHeight")));
			this.rbLineSymbolSpec.Properties.AutoWidth = true;
			this.rbLineSymbolSpec.Properties.Caption = resources.GetString("rbLineSymbolSpec.Properties.Caption");
			this.rbLineSymbolSpec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbLineSymbolSpec.Properties.DisplayValueChecked = resources.GetString("rbLineSymbolSpec.Properties.DisplayValueChecked");
			this.rbLineSymbolSpec.Properties.DisplayValueGrayed = resources.GetString("rbLineSymbolSpec.Properties.DisplayValueGrayed");
			this.rbLineSymbolSpec.Properties.DisplayValueUnchecked = resources.GetString("rbLineSymbolSpec.Properties.DisplayValueUnchecked");
			this.rbLineSymbolSpec.Properties.RadioGroupIndex = 0;
			this.rbLineSymbolSpec.TabStop = false;
			this.rbLineSymbolSpec.CheckedChanged += new System.EventHandler(this.rbLineSymbolSpec_CheckedChanged);
			// 
			// rbLineSymbolNo
			// 
			resources.ApplyResources(this.rbLineSymbolNo, "rbLineSymbolNo");
			this.rbLineSymbolNo.BackgroundImage = null;
			this.rbLineSymbolNo.Name = "rbLineSymbolNo";
			this.rbLineSymbolNo.Properties.AccessibleDescription = null;
			this.rbLineSymbolNo.Properties.AccessibleName = null;
			this.rbLineSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbLineSymbolNo.Properties.AutoHeight")));
			this.rbLineSymbolNo.Properties.AutoWidth = true;
			this.rbLineSymbolNo.Properties.Caption = resources.GetString("rbLineSymbolNo.Properties.Caption");
			this.rbLineSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbLineSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbLineSymbolNo.Properties.DisplayValueChecked");
			this.rbLineSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbLineSymbolNo.Properties.DisplayValueGrayed");
			this.rbLineSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbLineSymbolNo.Properties.DisplayValueUnchecked");
			this.rbLineSymbolNo.Properties.RadioGroupIndex = 0;
			this.rbLineSymbolNo.CheckedChanged += new System.EventHandler(this.rbLineSymbolSpec_CheckedChanged);
			// 
			// label25
			// 
			this.label25.AccessibleDescription = null;
			this.label25.AccessibleName = null;
			resources.ApplyResources(this.label25, "label25");
			this.label25.Font = null;
			this.label25.Name = "label25";
			// 
			// cbeColumnColor
			// 
			this.cbeColumnColor.AccessibleDescription = null;
			this.cbeColumnColor.AccessibleName = null;
			resources.ApplyResources(this.cbeColumnColor, "cbeColumnColor");
			this.cbeColumnColor.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.cbeColumnColor, 2);
			this.cbeColumnColor.Font = null;
			this.cbeColumnColor.Name = "cbeColumnColor";
			this.cbeColumnColor.Opacity = 0;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// colOutline
			// 
			this.colOutline.AccessibleDescription = null;
			this.colOutline.AccessibleName = null;
			resources.ApplyResources(this.colOutline, "colOutline");
			this.colOutline.BackgroundImage = null;
			this.colOutline.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tableLayoutPanel1.SetColumnSpan(this.colOutline, 2);
			this.colOutline.Font = null;
			this.colOutline.Name = "colOutline";
			// 
			// ctrlForeLineStyle
			// 
			this.ctrlForeLineStyle.AccessibleDescription = null;
			this.ctrlForeLineStyle.AccessibleName = null;
			resources.ApplyResources(this.ctrlForeLineStyle, "ctrlForeLineStyle");
			this.ctrlForeLineStyle.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.ctrlForeLineStyle, 2);
			this.ctrlForeLineStyle.Font = null;
			this.ctrlForeLineStyle.LineWidth = 0F;
			this.ctrlForeLineStyle.LineWidthType = VectorData.Enums.WidthTypes.PixelWidth;
			this.ctrlForeLineStyle.Name = "ctrlForeLineStyle";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Font = null;
			this.label11.Name = "label11";
			// 
			// cbLineStyle
			// 
			resources.ApplyResources(this.cbLineStyle, "cbLineStyle");
			this.cbLineStyle.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.cbLineStyle, 2);
			this.cbLineStyle.EditValue = null;
			this.cbLineStyle.Name = "cbLineStyle";
			this.cbLineStyle.Properties.AccessibleDescription = null;
			this.cbLineStyle.Properties.AccessibleName = null;
			this.cbLineStyle.Properties.AutoHeight = ((bool)(resources.GetObject("cbLineStyle.Properties.AutoHeight")));
			this.cbLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineStyle.Properties.Buttons"))))});
			this.cbLineStyle.Properties.NullValuePrompt = resources.GetString("cbLineStyle.Properties.NullValuePrompt");
			this.cbLineStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbLineStyle.Properties.NullValuePromptShowForEmptyValue")));
			this.cbLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// cbcColumnLineWidth
			// 
			this.cbcColumnLineWidth.AccessibleDescription = null;
			this.cbcColumnLineWidth.AccessibleName = null;
			resources.ApplyResources(this.cbcColumnLineWidth, "cbcColumnLineWidth");
			this.cbcColumnLineWidth.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.cbcColumnLineWidth, 2);
			this.cbcColumnLineWidth.Font = null;
			this.cbcColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcColumnLineWidth.Name = "cbcColumnLineWidth";
			// 
			// cbcColumnLineStyle
			// 
			this.cbcColumnLineStyle.AccessibleDescription = null;
			this.cbcColumnLineStyle.AccessibleName = null;
			resources.ApplyResources(this.cbcColumnLineStyle, "cbcColumnLineStyle");
			this.cbcColumnLineStyle.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.cbcColumnLineStyle, 2);
			this.cbcColumnLineStyle.Font = null;
			this.cbcColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcColumnLineStyle.Name = "cbcColumnLineStyle";
			// 
			// cbLineJoin
			// 
			resources.ApplyResources(this.cbLineJoin, "cbLineJoin");
			this.cbLineJoin.BackgroundImage = null;
			this.tableLayoutPanel1.SetColumnSpan(this.cbLineJoin, 2);
			this.cbLineJoin.EditValue = null;
			this.cbLineJoin.Name = "cbLineJoin";
			this.cbLineJoin.Properties.AccessibleDescription = null;
			this.cbLineJoin.Properties.AccessibleName = null;
			this.cbLineJoin.Properties.AutoHeight = ((bool)(resources.GetObject("cbLineJoin.Properties.AutoHeight")));
			this.cbLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineJoin.Properties.Buttons"))))});
			this.cbLineJoin.Properties.NullValuePrompt = resources.GetString("cbLineJoin.Properties.NullValuePrompt");
			this.cbLineJoin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbLineJoin.Properties.NullValuePromptShowForEmptyValue")));
			this.cbLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// btnImportLineSymbol
			// 
			this.btnImportLineSymbol.AccessibleDescription = null;
			this.btnImportLineSymbol.AccessibleName = null;
			resources.ApplyResources(this.btnImportLineSymbol, "btnImportLineSymbol");
			this.btnImportLineSymbol.BackgroundImage = null;
			this.btnImportLineSymbol.Name = "btnImportLineSymbol";
			this.btnImportLineSymbol.Click += new System.EventHandler(this.btnImportLineSymbol_Click);
			// 
			// ilSymbols
			// 
			this.ilSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSymbols.ImageStream")));
			// 
			// groupControl2
			// 
			this.groupControl2.AccessibleDescription = null;
			this.groupControl2.AccessibleName = null;
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.tableLayoutPanel1);
			this.groupControl2.Name = "groupControl2";
			// 
			// groupControl3
			// 
			this.groupControl3.AccessibleDescription = null;
			this.groupControl3.AccessibleName = null;
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.Controls.Add(this.tableLayoutPanel3);
			this.groupControl3.Name = "groupControl3";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AccessibleDescription = null;
			this.tableLayoutPanel3.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.BackgroundImage = null;
			this.tableLayoutPanel3.Controls.Add(this.btnImportSymbol, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.rbSymbolNo, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.rbSymbolPre, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.icbSymbol, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.label10, 0, 7);
			this.tableLayoutPanel3.Controls.Add(this.cbBrushStyle, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.label6, 0, 6);
			this.tableLayoutPanel3.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.label1, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.colFill, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.colBackground, 1, 6);
			this.tableLayoutPanel3.Controls.Add(this.label7, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.cbeColumnFillColor, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.cbeColumnBgFillColor, 1, 7);
			this.tableLayoutPanel3.Controls.Add(this.cbcColumnBrushStyle, 1, 5);
			this.tableLayoutPanel3.Font = null;
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// btnImportSymbol
			// 
			this.btnImportSymbol.AccessibleDescription = null;
			this.btnImportSymbol.AccessibleName = null;
			resources.ApplyResources(this.btnImportSymbol, "btnImportSymbol");
			this.btnImportSymbol.BackgroundImage = null;
			this.btnImportSymbol.Name = "btnImportSymbol";
			this.btnImportSymbol.Click += new System.EventHandler(this.btnImportSymbol_Click);
			// 
			// rbSymbolNo
			// 
			resources.ApplyResources(this.rbSymbolNo, "rbSymbolNo");
			this.rbSymbolNo.BackgroundImage = null;
			this.rbSymbolNo.Name = "rbSymbolNo";
			this.rbSymbolNo.Properties.AccessibleDescription = null;
			this.rbSymbolNo.Properties.AccessibleName = null;
			this.rbSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbSymbolNo.Properties.AutoHeight")));
			this.rbSymbolNo.Properties.Caption = resources.GetString("rbSymbolNo.Properties.Caption");
			this.rbSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbSymbolNo.Properties.DisplayValueChecked");
			this.rbSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbSymbolNo.Properties.DisplayValueGrayed");
			this.rbSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbSymbolNo.Properties.DisplayValueUnchecked");
			this.rbSymbolNo.Properties.RadioGroupIndex = 0;
			this.rbSymbolNo.CheckedChanged += new System.EventHandler(this.rbSymbolPre_CheckedChanged);
			// 
			// rbSymbolPre
			// 
			resources.ApplyResources(this.rbSymbolPre, "rbSymbolPre");
			this.rbSymbolPre.BackgroundImage = null;
			this.rbSymbolPre.Name = "rbSymbolPre";
			this.rbSymbolPre.Properties.AccessibleDescription = null;
			this.rbSymbolPre.Properties.AccessibleName = null;
			this.rbSymbolPre.Properties.AutoHeight = ((bool)(resources.GetObject("rbSymbolPre.Properties.AutoHeight")));
			this.rbSymbolPre.Properties.Caption = resources.GetString("rbSymbolPre.Properties.Caption");
			this.rbSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSymbolPre.Properties.DisplayValueChecked = resources.GetString("rbSymbolPre.Properties.DisplayValueChecked");
			this.rbSymbolPre.Properties.DisplayValueGrayed = resources.GetString("rbSymbolPre.Properties.DisplayValueGrayed");
			this.rbSymbolPre.Properties.DisplayValueUnchecked = resources.GetString("rbSymbolPre.Properties.DisplayValueUnchecked");
			this.rbSymbolPre.Properties.RadioGroupIndex = 0;
			this.rbSymbolPre.TabStop = false;
			this.rbSymbolPre.CheckedChanged += new System.EventHandler(this.rbSymbolPre_CheckedChanged);
			// 
			// icbSymbol
			// 
			resources.ApplyResources(this.icbSymbol, "icbSymbol");
			this.icbSymbol.BackgroundImage = null;
			this.icbSymbol.EditValue = null;
			this.icbSymbol.Name = "icbSymbol";
			this.icbSymbol.Properties.AccessibleDescription = null;
			this.icbSymbol.Properties.AccessibleName = null;
			this.icbSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbSymbol.Properties.AutoHeight")));
			this.icbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSymbol.Properties.Buttons"))))});
			this.icbSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbSymbol.Properties.GlyphAlignment")));
			this.icbSymbol.Properties.NullValuePrompt = resources.GetString("icbSymbol.Properties.NullValuePrompt");
			this.icbSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbSymbol.Properties.SmallImages = this.ilSymbols;
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Font = null;
			this.label10.Name = "label10";
			// 
			// cbBrushStyle
			// 
			resources.ApplyResources(this.cbBrushStyle, "cbBrushStyle");
			this.cbBrushStyle.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.cbBrushStyle, 2);
			this.cbBrushStyle.EditValue = null;
			this.cbBrushStyle.Name = "cbBrushStyle";
			this.cbBrushStyle.Properties.AccessibleDescription = null;
			this.cbBrushStyle.Properties.AccessibleName = null;
			this.cbBrushStyle.Properties.AutoHeight = ((bool)(resources.GetObject("cbBrushStyle.Properties.AutoHeight")));
			this.cbBrushStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBrushStyle.Properties.Buttons"))))});
			this.cbBrushStyle.Properties.NullValuePrompt = resources.GetString("cbBrushStyle.Properties.NullValuePrompt");
			this.cbBrushStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbBrushStyle.Properties.NullValuePromptShowForEmptyValue")));
			this.cbBrushStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbBrushStyle.SelectedIndexChanged += new System.EventHandler(this.cbBrushStyle_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// colFill
			// 
			this.colFill.AccessibleDescription = null;
			this.colFill.AccessibleName = null;
			resources.ApplyResources(this.colFill, "colFill");
			this.colFill.BackgroundImage = null;
			this.colFill.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tableLayoutPanel3.SetColumnSpan(this.colFill, 2);
			this.colFill.Font = null;
			this.colFill.Name = "colFill";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// colBackground
			// 
			this.colBackground.AccessibleDescription = null;
			this.colBackground.AccessibleName = null;
			resources.ApplyResources(this.colBackground, "colBackground");
			this.colBackground.BackgroundImage = null;
			this.colBackground.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tableLayoutPanel3.SetColumnSpan(this.colBackground, 2);
			this.colBackground.Font = null;
			this.colBackground.Name = "colBackground";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// cbeColumnFillColor
			// 
			this.cbeColumnFillColor.AccessibleDescription = null;
			this.cbeColumnFillColor.AccessibleName = null;
			resources.ApplyResources(this.cbeColumnFillColor, "cbeColumnFillColor");
			this.cbeColumnFillColor.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.cbeColumnFillColor, 2);
			this.cbeColumnFillColor.Font = null;
			this.cbeColumnFillColor.Name = "cbeColumnFillColor";
			this.cbeColumnFillColor.Opacity = 0;
			// 
			// cbeColumnBgFillColor
			// 
			this.cbeColumnBgFillColor.AccessibleDescription = null;
			this.cbeColumnBgFillColor.AccessibleName = null;
			resources.ApplyResources(this.cbeColumnBgFillColor, "cbeColumnBgFillColor");
			this.cbeColumnBgFillColor.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.cbeColumnBgFillColor, 2);
			this.cbeColumnBgFillColor.Font = null;
			this.cbeColumnBgFillColor.Name = "cbeColumnBgFillColor";
			this.cbeColumnBgFillColor.Opacity = 0;
			// 
			// cbcColumnBrushStyle
			// 
			this.cbcColumnBrushStyle.AccessibleDescription = null;
			this.cbcColumnBrushStyle.AccessibleName = null;
			resources.ApplyResources(this.cbcColumnBrushStyle, "cbcColumnBrushStyle");
			this.cbcColumnBrushStyle.BackgroundImage = null;
			this.tableLayoutPanel3.SetColumnSpan(this.cbcColumnBrushStyle, 2);
			this.cbcColumnBrushStyle.Font = null;
			this.cbcColumnBrushStyle.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcColumnBrushStyle.Name = "cbcColumnBrushStyle";
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.AccessibleDescription = null;
			this.xtraTabControl1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.BackgroundImage = null;
			this.xtraTabControl1.Font = null;
			this.xtraTabControl1.Images = null;
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage6,
            this.xtraTabPage3,
            this.xtraTabPage7});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.AccessibleDescription = null;
			this.xtraTabPage1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			this.xtraTabPage1.BackgroundImage = null;
			this.xtraTabPage1.Controls.Add(this.tableLayoutPanel7);
			this.xtraTabPage1.Font = null;
			this.xtraTabPage1.Name = "xtraTabPage1";
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.AccessibleDescription = null;
			this.tableLayoutPanel7.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
			this.tableLayoutPanel7.BackgroundImage = null;
			this.tableLayoutPanel7.Controls.Add(this.labelControl9, 0, 2);
			this.tableLayoutPanel7.Controls.Add(this.cbFilter, 1, 1);
			this.tableLayoutPanel7.Controls.Add(this.labelControl2, 0, 1);
			this.tableLayoutPanel7.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.elName, 1, 0);
			this.tableLayoutPanel7.Font = null;
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			// 
			// labelControl9
			// 
			this.labelControl9.AccessibleDescription = null;
			this.labelControl9.AccessibleName = null;
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.tableLayoutPanel7.SetColumnSpan(this.labelControl9, 2);
			this.labelControl9.Name = "labelControl9";
			// 
			// cbFilter
			// 
			this.cbFilter.AccessibleDescription = null;
			this.cbFilter.AccessibleName = null;
			resources.ApplyResources(this.cbFilter, "cbFilter");
			this.cbFilter.BackgroundImage = null;
			this.cbFilter.Name = "cbFilter";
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
			// xtraTabPage2
			// 
			this.xtraTabPage2.AccessibleDescription = null;
			this.xtraTabPage2.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			this.xtraTabPage2.BackgroundImage = null;
			this.xtraTabPage2.Controls.Add(this.xtraTabControl2);
			this.xtraTabPage2.Font = null;
			this.xtraTabPage2.Name = "xtraTabPage2";
			// 
			// xtraTabControl2
			// 
			this.xtraTabControl2.AccessibleDescription = null;
			this.xtraTabControl2.AccessibleName = null;
			resources.ApplyResources(this.xtraTabControl2, "xtraTabControl2");
			this.xtraTabControl2.BackgroundImage = null;
			this.xtraTabControl2.Font = null;
			this.xtraTabControl2.Images = null;
			this.xtraTabControl2.Name = "xtraTabControl2";
			this.xtraTabControl2.SelectedTabPage = this.xtraTabPage8;
			this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage8,
            this.xtraTabPage9,
            this.xtraTabPage10});
			// 
			// xtraTabPage8
			// 
			this.xtraTabPage8.AccessibleDescription = null;
			this.xtraTabPage8.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage8, "xtraTabPage8");
			this.xtraTabPage8.BackgroundImage = null;
			this.xtraTabPage8.Controls.Add(this.groupControl2);
			this.xtraTabPage8.Font = null;
			this.xtraTabPage8.Name = "xtraTabPage8";
			// 
			// xtraTabPage9
			// 
			this.xtraTabPage9.AccessibleDescription = null;
			this.xtraTabPage9.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage9, "xtraTabPage9");
			this.xtraTabPage9.BackgroundImage = null;
			this.xtraTabPage9.Controls.Add(this.groupControl3);
			this.xtraTabPage9.Font = null;
			this.xtraTabPage9.Name = "xtraTabPage9";
			// 
			// xtraTabPage10
			// 
			this.xtraTabPage10.AccessibleDescription = null;
			this.xtraTabPage10.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage10, "xtraTabPage10");
			this.xtraTabPage10.BackgroundImage = null;
			this.xtraTabPage10.Controls.Add(this.tableLayoutPanel8);
			this.xtraTabPage10.Font = null;
			this.xtraTabPage10.Name = "xtraTabPage10";
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.AccessibleDescription = null;
			this.tableLayoutPanel8.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
			this.tableLayoutPanel8.BackgroundImage = null;
			this.tableLayoutPanel8.Controls.Add(this.groupControl5, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.groupControl6, 0, 1);
			this.tableLayoutPanel8.Font = null;
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			// 
			// groupControl5
			// 
			this.groupControl5.AccessibleDescription = null;
			this.groupControl5.AccessibleName = null;
			resources.ApplyResources(this.groupControl5, "groupControl5");
			this.groupControl5.Controls.Add(this.tableLayoutPanel9);
			this.groupControl5.Name = "groupControl5";
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.AccessibleDescription = null;
			this.tableLayoutPanel9.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
			this.tableLayoutPanel9.BackgroundImage = null;
			this.tableLayoutPanel9.Controls.Add(this.sePointSymbolSizeM, 1, 5);
			this.tableLayoutPanel9.Controls.Add(this.rbPointSymbolSizeM, 0, 6);
			this.tableLayoutPanel9.Controls.Add(this.rbPointSymbolSizePx, 0, 4);
			this.tableLayoutPanel9.Controls.Add(this.rbPointSymbolPre, 0, 1);
			this.tableLayoutPanel9.Controls.Add(this.rbPointSymbolNo, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.icbPointSymbol, 1, 1);
			this.tableLayoutPanel9.Controls.Add(this.labelControl3, 0, 3);
			this.tableLayoutPanel9.Controls.Add(this.spPointRotation, 1, 3);
			this.tableLayoutPanel9.Controls.Add(this.btnImportPointStyle, 2, 1);
			this.tableLayoutPanel9.Controls.Add(this.labelControl5, 1, 6);
			this.tableLayoutPanel9.Controls.Add(this.sePointSymbolPxSize, 2, 6);
			this.tableLayoutPanel9.Controls.Add(this.rbPointSymbolSizeAbsM, 0, 5);
			this.tableLayoutPanel9.Font = null;
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			// 
			// sePointSymbolSizeM
			// 
			resources.ApplyResources(this.sePointSymbolSizeM, "sePointSymbolSizeM");
			this.sePointSymbolSizeM.BackgroundImage = null;
			this.sePointSymbolSizeM.Name = "sePointSymbolSizeM";
			this.sePointSymbolSizeM.Properties.AccessibleDescription = null;
			this.sePointSymbolSizeM.Properties.AccessibleName = null;
			this.sePointSymbolSizeM.Properties.AutoHeight = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.AutoHeight")));
			this.sePointSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sePointSymbolSizeM.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.AutoComplete")));
			this.sePointSymbolSizeM.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.BeepOnError")));
			this.sePointSymbolSizeM.Properties.Mask.EditMask = resources.GetString("sePointSymbolSizeM.Properties.Mask.EditMask");
			this.sePointSymbolSizeM.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.IgnoreMaskBlank")));
			this.sePointSymbolSizeM.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.MaskType")));
			this.sePointSymbolSizeM.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.PlaceHolder")));
			this.sePointSymbolSizeM.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.SaveLiteral")));
			this.sePointSymbolSizeM.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.ShowPlaceHolders")));
			this.sePointSymbolSizeM.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.Mask.UseMaskAsDisplayFormat")));
			this.sePointSymbolSizeM.Properties.NullValuePrompt = resources.GetString("sePointSymbolSizeM.Properties.NullValuePrompt");
			this.sePointSymbolSizeM.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sePointSymbolSizeM.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// rbPointSymbolSizeM
			// 
			resources.ApplyResources(this.rbPointSymbolSizeM, "rbPointSymbolSizeM");
			this.rbPointSymbolSizeM.BackgroundImage = null;
			this.rbPointSymbolSizeM.Name = "rbPointSymbolSizeM";
			this.rbPointSymbolSizeM.Properties.AccessibleDescription = null;
			this.rbPointSymbolSizeM.Properties.AccessibleName = null;
			this.rbPointSymbolSizeM.Properties.AutoHeight = ((bool)(resources.GetObject("rbPointSymbolSizeM.Properties.AutoHeight")));
			this.rbPointSymbolSizeM.Properties.AutoWidth = true;
			this.rbPointSymbolSizeM.Properties.Caption = resources.GetString("rbPointSymbolSizeM.Properties.Caption");
			this.rbPointSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizeM.Properties.DisplayValueChecked = resources.GetString("rbPointSymbolSizeM.Properties.DisplayValueChecked");
			this.rbPointSymbolSizeM.Properties.DisplayValueGrayed = resources.GetString("rbPointSymbolSizeM.Properties.DisplayValueGrayed");
			this.rbPointSymbolSizeM.Properties.DisplayValueUnchecked = resources.GetString("rbPointSymbolSizeM.Properties.DisplayValueUnchecked");
			this.rbPointSymbolSizeM.Properties.RadioGroupIndex = 1;
			this.rbPointSymbolSizeM.TabStop = false;
			this.rbPointSymbolSizeM.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// rbPointSymbolSizePx
			// 
			resources.ApplyResources(this.rbPointSymbolSizePx, "rbPointSymbolSizePx");
			this.rbPointSymbolSizePx.BackgroundImage = null;
			this.rbPointSymbolSizePx.Name = "rbPointSymbolSizePx";
			this.rbPointSymbolSizePx.Properties.AccessibleDescription = null;
			this.rbPointSymbolSizePx.Properties.AccessibleName = null;
			this.rbPointSymbolSizePx.Properties.AutoHeight = ((bool)(resources.GetObject("rbPointSymbolSizePx.Properties.AutoHeight")));
			this.rbPointSymbolSizePx.Properties.Caption = resources.GetString("rbPointSymbolSizePx.Properties.Caption");
			this.rbPointSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizePx.Properties.DisplayValueChecked = resources.GetString("rbPointSymbolSizePx.Properties.DisplayValueChecked");
			this.rbPointSymbolSizePx.Properties.DisplayValueGrayed = resources.GetString("rbPointSymbolSizePx.Properties.DisplayValueGrayed");
			this.rbPointSymbolSizePx.Properties.DisplayValueUnchecked = resources.GetString("rbPointSymbolSizePx.Properties.DisplayValueUnchecked");
			this.rbPointSymbolSizePx.Properties.RadioGroupIndex = 1;
			this.rbPointSymbolSizePx.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// rbPointSymbolPre
			// 
			resources.ApplyResources(this.rbPointSymbolPre, "rbPointSymbolPre");
			this.rbPointSymbolPre.BackgroundImage = null;
			this.rbPointSymbolPre.Name = "rbPointSymbolPre";
			this.rbPointSymbolPre.Properties.AccessibleDescription = null;
			this.rbPointSymbolPre.Properties.AccessibleName = null;
			this.rbPointSymbolPre.Properties.AutoHeight = ((bool)(resources.GetObject("rbPointSymbolPre.Properties.AutoHeight")));
			this.rbPointSymbolPre.Properties.Caption = resources.GetString("rbPointSymbolPre.Properties.Caption");
			this.rbPointSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolPre.Properties.DisplayValueChecked = resources.GetString("rbPointSymbolPre.Properties.DisplayValueChecked");
			this.rbPointSymbolPre.Properties.DisplayValueGrayed = resources.GetString("rbPointSymbolPre.Properties.DisplayValueGrayed");
			this.rbPointSymbolPre.Properties.DisplayValueUnchecked = resources.GetString("rbPointSymbolPre.Properties.DisplayValueUnchecked");
			this.rbPointSymbolPre.Properties.RadioGroupIndex = 0;
			this.rbPointSymbolPre.TabStop = false;
			this.rbPointSymbolPre.CheckedChanged += new System.EventHandler(this.rbPointSymbolNo_CheckedChanged);
			// 
			// rbPointSymbolNo
			// 
			resources.ApplyResources(this.rbPointSymbolNo, "rbPointSymbolNo");
			this.rbPointSymbolNo.BackgroundImage = null;
			this.rbPointSymbolNo.Name = "rbPointSymbolNo";
			this.rbPointSymbolNo.Properties.AccessibleDescription = null;
			this.rbPointSymbolNo.Properties.AccessibleName = null;
			this.rbPointSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbPointSymbolNo.Properties.AutoHeight")));
			this.rbPointSymbolNo.Properties.Caption = resources.GetString("rbPointSymbolNo.Properties.Caption");
			this.rbPointSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbPointSymbolNo.Properties.DisplayValueChecked");
			this.rbPointSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbPointSymbolNo.Properties.DisplayValueGrayed");
			this.rbPointSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbPointSymbolNo.Properties.DisplayValueUnchecked");
			this.rbPointSymbolNo.Properties.RadioGroupIndex = 0;
			this.rbPointSymbolNo.CheckedChanged += new System.EventHandler(this.rbPointSymbolNo_CheckedChanged);
			// 
			// icbPointSymbol
			// 
			resources.ApplyResources(this.icbPointSymbol, "icbPointSymbol");
			this.icbPointSymbol.BackgroundImage = null;
			this.icbPointSymbol.EditValue = null;
			this.icbPointSymbol.Name = "icbPointSymbol";
			this.icbPointSymbol.Properties.AccessibleDescription = null;
			this.icbPointSymbol.Properties.AccessibleName = null;
			this.icbPointSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbPointSymbol.Properties.AutoHeight")));
			this.icbPointSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbPointSymbol.Properties.Buttons"))))});
			this.icbPointSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbPointSymbol.Properties.GlyphAlignment")));
			this.icbPointSymbol.Properties.NullValuePrompt = resources.GetString("icbPointSymbol.Properties.NullValuePrompt");
			this.icbPointSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbPointSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbPointSymbol.Properties.SmallImages = this.ilPointSymbols;
			// 
			// ilPointSymbols
			// 
			this.ilPointSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilPointSymbols.ImageStream")));
			// 
			// labelControl3
			// 
			this.labelControl3.AccessibleDescription = null;
			this.labelControl3.AccessibleName = null;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// spPointRotation
			// 
			resources.ApplyResources(this.spPointRotation, "spPointRotation");
			this.spPointRotation.BackgroundImage = null;
			this.spPointRotation.Name = "spPointRotation";
			this.spPointRotation.Properties.AccessibleDescription = null;
			this.spPointRotation.Properties.AccessibleName = null;
			this.spPointRotation.Properties.AutoHeight = ((bool)(resources.GetObject("spPointRotation.Properties.AutoHeight")));
			this.spPointRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spPointRotation.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spPointRotation.Properties.IsFloatValue = false;
			this.spPointRotation.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spPointRotation.Properties.Mask.AutoComplete")));
			this.spPointRotation.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spPointRotation.Properties.Mask.BeepOnError")));
			this.spPointRotation.Properties.Mask.EditMask = resources.GetString("spPointRotation.Properties.Mask.EditMask");
			this.spPointRotation.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spPointRotation.Properties.Mask.IgnoreMaskBlank")));
			this.spPointRotation.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spPointRotation.Properties.Mask.MaskType")));
			this.spPointRotation.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spPointRotation.Properties.Mask.PlaceHolder")));
			this.spPointRotation.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spPointRotation.Properties.Mask.SaveLiteral")));
			this.spPointRotation.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spPointRotation.Properties.Mask.ShowPlaceHolders")));
			this.spPointRotation.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spPointRotation.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spPointRotation.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.spPointRotation.Properties.NullValuePrompt = resources.GetString("spPointRotation.Properties.NullValuePrompt");
			this.spPointRotation.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spPointRotation.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// btnImportPointStyle
			// 
			this.btnImportPointStyle.AccessibleDescription = null;
			this.btnImportPointStyle.AccessibleName = null;
			resources.ApplyResources(this.btnImportPointStyle, "btnImportPointStyle");
			this.btnImportPointStyle.BackgroundImage = null;
			this.btnImportPointStyle.Name = "btnImportPointStyle";
			this.btnImportPointStyle.Click += new System.EventHandler(this.btnImportPointSymbol_Click);
			// 
			// labelControl5
			// 
			this.labelControl5.AccessibleDescription = null;
			this.labelControl5.AccessibleName = null;
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// sePointSymbolPxSize
			// 
			resources.ApplyResources(this.sePointSymbolPxSize, "sePointSymbolPxSize");
			this.sePointSymbolPxSize.BackgroundImage = null;
			this.sePointSymbolPxSize.Name = "sePointSymbolPxSize";
			this.sePointSymbolPxSize.Properties.AccessibleDescription = null;
			this.sePointSymbolPxSize.Properties.AccessibleName = null;
			this.sePointSymbolPxSize.Properties.AutoHeight = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.AutoHeight")));
			this.sePointSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.sePointSymbolPxSize.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.AutoComplete")));
			this.sePointSymbolPxSize.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.BeepOnError")));
			this.sePointSymbolPxSize.Properties.Mask.EditMask = resources.GetString("sePointSymbolPxSize.Properties.Mask.EditMask");
			this.sePointSymbolPxSize.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.IgnoreMaskBlank")));
			this.sePointSymbolPxSize.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.MaskType")));
			this.sePointSymbolPxSize.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.PlaceHolder")));
			this.sePointSymbolPxSize.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.SaveLiteral")));
			this.sePointSymbolPxSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.ShowPlaceHolders")));
			this.sePointSymbolPxSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.Mask.UseMaskAsDisplayFormat")));
			this.sePointSymbolPxSize.Properties.NullValuePrompt = resources.GetString("sePointSymbolPxSize.Properties.NullValuePrompt");
			this.sePointSymbolPxSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("sePointSymbolPxSize.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// rbPointSymbolSizeAbsM
			// 
			resources.ApplyResources(this.rbPointSymbolSizeAbsM, "rbPointSymbolSizeAbsM");
			this.rbPointSymbolSizeAbsM.BackgroundImage = null;
			this.rbPointSymbolSizeAbsM.Name = "rbPointSymbolSizeAbsM";
			this.rbPointSymbolSizeAbsM.Properties.AccessibleDescription = null;
			this.rbPointSymbolSizeAbsM.Properties.AccessibleName = null;
			this.rbPointSymbolSizeAbsM.Properties.AutoHeight = ((bool)(resources.GetObject("rbPointSymbolSizeAbsM.Properties.AutoHeight")));
			this.rbPointSymbolSizeAbsM.Properties.AutoWidth = true;
			this.rbPointSymbolSizeAbsM.Properties.Caption = resources.GetString("rbPointSymbolSizeAbsM.Properties.Caption");
			this.rbPointSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbPointSymbolSizeAbsM.Properties.DisplayValueChecked = resources.GetString("rbPointSymbolSizeAbsM.Properties.DisplayValueChecked");
			this.rbPointSymbolSizeAbsM.Properties.DisplayValueGrayed = resources.GetString("rbPointSymbolSizeAbsM.Properties.DisplayValueGrayed");
			this.rbPointSymbolSizeAbsM.Properties.DisplayValueUnchecked = resources.GetString("rbPointSymbolSizeAbsM.Properties.DisplayValueUnchecked");
			this.rbPointSymbolSizeAbsM.Properties.RadioGroupIndex = 1;
			this.rbPointSymbolSizeAbsM.TabStop = false;
			this.rbPointSymbolSizeAbsM.CheckedChanged += new System.EventHandler(this.rbPointSymbolSizePx_CheckedChanged);
			// 
			// groupControl6
			// 
			this.groupControl6.AccessibleDescription = null;
			this.groupControl6.AccessibleName = null;
			resources.ApplyResources(this.groupControl6, "groupControl6");
			this.groupControl6.Controls.Add(this.tableLayoutPanel10);
			this.groupControl6.Name = "groupControl6";
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.AccessibleDescription = null;
			this.tableLayoutPanel10.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
			this.tableLayoutPanel10.BackgroundImage = null;
			this.tableLayoutPanel10.Controls.Add(this.labelControl4, 0, 1);
			this.tableLayoutPanel10.Controls.Add(this.cbcPointColumnSymbolRotation, 1, 1);
			this.tableLayoutPanel10.Font = null;
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			// 
			// labelControl4
			// 
			this.labelControl4.AccessibleDescription = null;
			this.labelControl4.AccessibleName = null;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// cbcPointColumnSymbolRotation
			// 
			this.cbcPointColumnSymbolRotation.AccessibleDescription = null;
			this.cbcPointColumnSymbolRotation.AccessibleName = null;
			resources.ApplyResources(this.cbcPointColumnSymbolRotation, "cbcPointColumnSymbolRotation");
			this.cbcPointColumnSymbolRotation.BackgroundImage = null;
			this.cbcPointColumnSymbolRotation.Font = null;
			this.cbcPointColumnSymbolRotation.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcPointColumnSymbolRotation.Name = "cbcPointColumnSymbolRotation";
			// 
			// xtraTabPage6
			// 
			this.xtraTabPage6.AccessibleDescription = null;
			this.xtraTabPage6.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage6, "xtraTabPage6");
			this.xtraTabPage6.BackgroundImage = null;
			this.xtraTabPage6.Controls.Add(this.xtraTabControl3);
			this.xtraTabPage6.Controls.Add(this.tableLayoutPanel2);
			this.xtraTabPage6.Font = null;
			this.xtraTabPage6.Name = "xtraTabPage6";
			// 
			// xtraTabControl3
			// 
			this.xtraTabControl3.AccessibleDescription = null;
			this.xtraTabControl3.AccessibleName = null;
			resources.ApplyResources(this.xtraTabControl3, "xtraTabControl3");
			this.xtraTabControl3.BackgroundImage = null;
			this.xtraTabControl3.Font = null;
			this.xtraTabControl3.Images = null;
			this.xtraTabControl3.Name = "xtraTabControl3";
			this.xtraTabControl3.SelectedTabPage = this.xtraTabPage11;
			this.xtraTabControl3.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage11,
            this.xtraTabPage12,
            this.xtraTabPage13});
			// 
			// xtraTabPage11
			// 
			this.xtraTabPage11.AccessibleDescription = null;
			this.xtraTabPage11.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage11, "xtraTabPage11");
			this.xtraTabPage11.BackgroundImage = null;
			this.xtraTabPage11.Controls.Add(this.groupControl4);
			this.xtraTabPage11.Font = null;
			this.xtraTabPage11.Name = "xtraTabPage11";
			// 
			// groupControl4
			// 
			this.groupControl4.AccessibleDescription = null;
			this.groupControl4.AccessibleName = null;
			resources.ApplyResources(this.groupControl4, "groupControl4");
			this.groupControl4.Controls.Add(this.btnCopyOutlineStyle);
			this.groupControl4.Controls.Add(this.tableLayoutPanel6);
			this.groupControl4.Name = "groupControl4";
			// 
			// btnCopyOutlineStyle
			// 
			this.btnCopyOutlineStyle.AccessibleDescription = null;
			this.btnCopyOutlineStyle.AccessibleName = null;
			resources.ApplyResources(this.btnCopyOutlineStyle, "btnCopyOutlineStyle");
			this.btnCopyOutlineStyle.BackgroundImage = null;
			this.btnCopyOutlineStyle.Name = "btnCopyOutlineStyle";
			this.btnCopyOutlineStyle.Click += new System.EventHandler(this.btnCopyOutlineStyle_Click);
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.AccessibleDescription = null;
			this.tableLayoutPanel6.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
			this.tableLayoutPanel6.BackgroundImage = null;
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel15, 1, 4);
			this.tableLayoutPanel6.Controls.Add(this.icbSelLineSymbol, 1, 3);
			this.tableLayoutPanel6.Controls.Add(this.rbSelLineSymbolSpec, 0, 3);
			this.tableLayoutPanel6.Controls.Add(this.rbSelLineSymbolNo, 0, 2);
			this.tableLayoutPanel6.Controls.Add(this.label28, 0, 8);
			this.tableLayoutPanel6.Controls.Add(this.cbeSelColorColumn, 1, 5);
			this.tableLayoutPanel6.Controls.Add(this.label20, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.label21, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.colSelOutline, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.ctrlSelForeLineStyle, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.label22, 0, 5);
			this.tableLayoutPanel6.Controls.Add(this.label23, 0, 6);
			this.tableLayoutPanel6.Controls.Add(this.label24, 0, 7);
			this.tableLayoutPanel6.Controls.Add(this.cbSelLineStyle, 1, 2);
			this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineWidth, 1, 6);
			this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineStyle, 1, 7);
			this.tableLayoutPanel6.Controls.Add(this.cbSelLineJoin, 1, 8);
			this.tableLayoutPanel6.Font = null;
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// tableLayoutPanel15
			// 
			this.tableLayoutPanel15.AccessibleDescription = null;
			this.tableLayoutPanel15.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
			this.tableLayoutPanel15.BackgroundImage = null;
			this.tableLayoutPanel15.Controls.Add(this.seSelLineSymbolWidth, 0, 0);
			this.tableLayoutPanel15.Controls.Add(this.chbSelLineSymbolWidth, 0, 0);
			this.tableLayoutPanel15.Font = null;
			this.tableLayoutPanel15.Name = "tableLayoutPanel15";
			// 
			// seSelLineSymbolWidth
			// 
			resources.ApplyResources(this.seSelLineSymbolWidth, "seSelLineSymbolWidth");
			this.seSelLineSymbolWidth.BackgroundImage = null;
			this.seSelLineSymbolWidth.Name = "seSelLineSymbolWidth";
			this.seSelLineSymbolWidth.Properties.AccessibleDescription = null;
			this.seSelLineSymbolWidth.Properties.AccessibleName = null;
			this.seSelLineSymbolWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.AutoHeight")));
			this.seSelLineSymbolWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seSelLineSymbolWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.AutoComplete")));
			this.seSelLineSymbolWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.BeepOnError")));
			this.seSelLineSymbolWidth.Properties.Mask.EditMask = resources.GetString("seSelLineSymbolWidth.Properties.Mask.EditMask");
			this.seSelLineSymbolWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.IgnoreMaskBlank")));
			this.seSelLineSymbolWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.MaskType")));
			this.seSelLineSymbolWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.PlaceHolder")));
			this.seSelLineSymbolWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.SaveLiteral")));
			this.seSelLineSymbolWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.ShowPlaceHolders")));
			this.seSelLineSymbolWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seSelLineSymbolWidth.Properties.NullValuePrompt = resources.GetString("seSelLineSymbolWidth.Properties.NullValuePrompt");
			this.seSelLineSymbolWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSelLineSymbolWidth.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// chbSelLineSymbolWidth
			// 
			resources.ApplyResources(this.chbSelLineSymbolWidth, "chbSelLineSymbolWidth");
			this.chbSelLineSymbolWidth.BackgroundImage = null;
			this.chbSelLineSymbolWidth.Name = "chbSelLineSymbolWidth";
			this.chbSelLineSymbolWidth.Properties.AccessibleDescription = null;
			this.chbSelLineSymbolWidth.Properties.AccessibleName = null;
			this.chbSelLineSymbolWidth.Properties.AutoHeight = ((bool)(resources.GetObject("chbSelLineSymbolWidth.Properties.AutoHeight")));
			this.chbSelLineSymbolWidth.Properties.AutoWidth = true;
			this.chbSelLineSymbolWidth.Properties.Caption = resources.GetString("chbSelLineSymbolWidth.Properties.Caption");
			this.chbSelLineSymbolWidth.Properties.DisplayValueChecked = resources.GetString("chbSelLineSymbolWidth.Properties.DisplayValueChecked");
			this.chbSelLineSymbolWidth.Properties.DisplayValueGrayed = resources.GetString("chbSelLineSymbolWidth.Properties.DisplayValueGrayed");
			this.chbSelLineSymbolWidth.Properties.DisplayValueUnchecked = resources.GetString("chbSelLineSymbolWidth.Properties.DisplayValueUnchecked");
			// 
			// icbSelLineSymbol
			// 
			resources.ApplyResources(this.icbSelLineSymbol, "icbSelLineSymbol");
			this.icbSelLineSymbol.BackgroundImage = null;
			this.icbSelLineSymbol.EditValue = null;
			this.icbSelLineSymbol.Name = "icbSelLineSymbol";
			this.icbSelLineSymbol.Properties.AccessibleDescription = null;
			this.icbSelLineSymbol.Properties.AccessibleName = null;
			this.icbSelLineSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbSelLineSymbol.Properties.AutoHeight")));
			this.icbSelLineSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelLineSymbol.Properties.Buttons"))))});
			this.icbSelLineSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbSelLineSymbol.Properties.GlyphAlignment")));
			this.icbSelLineSymbol.Properties.NullValuePrompt = resources.GetString("icbSelLineSymbol.Properties.NullValuePrompt");
			this.icbSelLineSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbSelLineSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbSelLineSymbol.Properties.SmallImages = this.ilLineSymbols;
			// 
			// rbSelLineSymbolSpec
			// 
			resources.ApplyResources(this.rbSelLineSymbolSpec, "rbSelLineSymbolSpec");
			this.rbSelLineSymbolSpec.BackgroundImage = null;
			this.rbSelLineSymbolSpec.Name = "rbSelLineSymbolSpec";
			this.rbSelLineSymbolSpec.Properties.AccessibleDescription = null;
			this.rbSelLineSymbolSpec.Properties.AccessibleName = null;
			this.rbSelLineSymbolSpec.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelLineSymbolSpec.Properties.AutoHeight")));
			this.rbSelLineSymbolSpec.Properties.AutoWidth = true;
			this.rbSelLineSymbolSpec.Properties.Caption = resources.GetString("rbSelLineSymbolSpec.Properties.Caption");
			this.rbSelLineSymbolSpec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelLineSymbolSpec.Properties.DisplayValueChecked = resources.GetString("rbSelLineSymbolSpec.Properties.DisplayValueChecked");
			this.rbSelLineSymbolSpec.Properties.DisplayValueGrayed = resources.GetString("rbSelLineSymbolSpec.Properties.DisplayValueGrayed");
			this.rbSelLineSymbolSpec.Properties.DisplayValueUnchecked = resources.GetString("rbSelLineSymbolSpec.Properties.DisplayValueUnchecked");
			this.rbSelLineSymbolSpec.Properties.RadioGroupIndex = 0;
			this.rbSelLineSymbolSpec.TabStop = false;
			this.rbSelLineSymbolSpec.CheckedChanged += new System.EventHandler(this.rbSelLineSymbolNo_CheckedChanged);
			// 
			// rbSelLineSymbolNo
			// 
			resources.ApplyResources(this.rbSelLineSymbolNo, "rbSelLineSymbolNo");
			this.rbSelLineSymbolNo.BackgroundImage = null;
			this.rbSelLineSymbolNo.Name = "rbSelLineSymbolNo";
			this.rbSelLineSymbolNo.Properties.AccessibleDescription = null;
			this.rbSelLineSymbolNo.Properties.AccessibleName = null;
			this.rbSelLineSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelLineSymbolNo.Properties.AutoHeight")));
			this.rbSelLineSymbolNo.Properties.AutoWidth = true;
			this.rbSelLineSymbolNo.Properties.Caption = resources.GetString("rbSelLineSymbolNo.Properties.Caption");
			this.rbSelLineSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelLineSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbSelLineSymbolNo.Properties.DisplayValueChecked");
			this.rbSelLineSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbSelLineSymbolNo.Properties.DisplayValueGrayed");
			this.rbSelLineSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbSelLineSymbolNo.Properties.DisplayValueUnchecked");
			this.rbSelLineSymbolNo.Properties.RadioGroupIndex = 0;
			this.rbSelLineSymbolNo.CheckedChanged += new System.EventHandler(this.rbSelLineSymbolNo_CheckedChanged);
			// 
			// label28
			// 
			this.label28.AccessibleDescription = null;
			this.label28.AccessibleName = null;
			resources.ApplyResources(this.label28, "label28");
			this.label28.Font = null;
			this.label28.Name = "label28";
			// 
			// cbeSelColorColumn
			// 
			this.cbeSelColorColumn.AccessibleDescription = null;
			this.cbeSelColorColumn.AccessibleName = null;
			resources.ApplyResources(this.cbeSelColorColumn, "cbeSelColorColumn");
			this.cbeSelColorColumn.BackgroundImage = null;
			this.cbeSelColorColumn.Font = null;
			this.cbeSelColorColumn.Name = "cbeSelColorColumn";
			this.cbeSelColorColumn.Opacity = 0;
			// 
			// label20
			// 
			this.label20.AccessibleDescription = null;
			this.label20.AccessibleName = null;
			resources.ApplyResources(this.label20, "label20");
			this.label20.Font = null;
			this.label20.Name = "label20";
			// 
			// label21
			// 
			this.label21.AccessibleDescription = null;
			this.label21.AccessibleName = null;
			resources.ApplyResources(this.label21, "label21");
			this.label21.Font = null;
			this.label21.Name = "label21";
			// 
			// colSelOutline
			// 
			this.colSelOutline.AccessibleDescription = null;
			this.colSelOutline.AccessibleName = null;
			resources.ApplyResources(this.colSelOutline, "colSelOutline");
			this.colSelOutline.BackgroundImage = null;
			this.colSelOutline.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.colSelOutline.Font = null;
			this.colSelOutline.Name = "colSelOutline";
			// 
			// ctrlSelForeLineStyle
			// 
			this.ctrlSelForeLineStyle.AccessibleDescription = null;
			this.ctrlSelForeLineStyle.AccessibleName = null;
			resources.ApplyResources(this.ctrlSelForeLineStyle, "ctrlSelForeLineStyle");
			this.ctrlSelForeLineStyle.BackgroundImage = null;
			this.ctrlSelForeLineStyle.Font = null;
			this.ctrlSelForeLineStyle.LineWidth = 0F;
			this.ctrlSelForeLineStyle.LineWidthType = VectorData.Enums.WidthTypes.PixelWidth;
			this.ctrlSelForeLineStyle.Name = "ctrlSelForeLineStyle";
			// 
			// label22
			// 
			this.label22.AccessibleDescription = null;
			this.label22.AccessibleName = null;
			resources.ApplyResources(this.label22, "label22");
			this.label22.Font = null;
			this.label22.Name = "label22";
			// 
			// label23
			// 
			this.label23.AccessibleDescription = null;
			this.label23.AccessibleName = null;
			resources.ApplyResources(this.label23, "label23");
			this.label23.Font = null;
			this.label23.Name = "label23";
			// 
			// label24
			// 
			this.label24.AccessibleDescription = null;
			this.label24.AccessibleName = null;
			resources.ApplyResources(this.label24, "label24");
			this.label24.Font = null;
			this.label24.Name = "label24";
			// 
			// cbSelLineStyle
			// 
			resources.ApplyResources(this.cbSelLineStyle, "cbSelLineStyle");
			this.cbSelLineStyle.BackgroundImage = null;
			this.cbSelLineStyle.EditValue = null;
			this.cbSelLineStyle.Name = "cbSelLineStyle";
			this.cbSelLineStyle.Properties.AccessibleDescription = null;
			this.cbSelLineStyle.Properties.AccessibleName = null;
			this.cbSelLineStyle.Properties.AutoHeight = ((bool)(resources.GetObject("cbSelLineStyle.Properties.AutoHeight")));
			this.cbSelLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineStyle.Properties.Buttons"))))});
			this.cbSelLineStyle.Properties.NullValuePrompt = resources.GetString("cbSelLineStyle.Properties.NullValuePrompt");
			this.cbSelLineStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSelLineStyle.Properties.NullValuePromptShowForEmptyValue")));
			this.cbSelLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// cbcSelColumnLineWidth
			// 
			this.cbcSelColumnLineWidth.AccessibleDescription = null;
			this.cbcSelColumnLineWidth.AccessibleName = null;
			resources.ApplyResources(this.cbcSelColumnLineWidth, "cbcSelColumnLineWidth");
			this.cbcSelColumnLineWidth.BackgroundImage = null;
			this.cbcSelColumnLineWidth.Font = null;
			this.cbcSelColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcSelColumnLineWidth.Name = "cbcSelColumnLineWidth";
			// 
			// cbcSelColumnLineStyle
			// 
			this.cbcSelColumnLineStyle.AccessibleDescription = null;
			this.cbcSelColumnLineStyle.AccessibleName = null;
			resources.ApplyResources(this.cbcSelColumnLineStyle, "cbcSelColumnLineStyle");
			this.cbcSelColumnLineStyle.BackgroundImage = null;
			this.cbcSelColumnLineStyle.Font = null;
			this.cbcSelColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcSelColumnLineStyle.Name = "cbcSelColumnLineStyle";
			// 
			// cbSelLineJoin
			// 
			resources.ApplyResources(this.cbSelLineJoin, "cbSelLineJoin");
			this.cbSelLineJoin.BackgroundImage = null;
			this.cbSelLineJoin.EditValue = null;
			this.cbSelLineJoin.Name = "cbSelLineJoin";
			this.cbSelLineJoin.Properties.AccessibleDescription = null;
			this.cbSelLineJoin.Properties.AccessibleName = null;
			this.cbSelLineJoin.Properties.AutoHeight = ((bool)(resources.GetObject("cbSelLineJoin.Properties.AutoHeight")));
			this.cbSelLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineJoin.Properties.Buttons"))))});
			this.cbSelLineJoin.Properties.NullValuePrompt = resources.GetString("cbSelLineJoin.Properties.NullValuePrompt");
			this.cbSelLineJoin.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSelLineJoin.Properties.NullValuePromptShowForEmptyValue")));
			this.cbSelLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// xtraTabPage12
			// 
			this.xtraTabPage12.AccessibleDescription = null;
			this.xtraTabPage12.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage12, "xtraTabPage12");
			this.xtraTabPage12.BackgroundImage = null;
			this.xtraTabPage12.Controls.Add(this.groupControl1);
			this.xtraTabPage12.Font = null;
			this.xtraTabPage12.Name = "xtraTabPage12";
			// 
			// groupControl1
			// 
			this.groupControl1.AccessibleDescription = null;
			this.groupControl1.AccessibleName = null;
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.btnCopyFillStyle);
			this.groupControl1.Controls.Add(this.tableLayoutPanel5);
			this.groupControl1.Name = "groupControl1";
			// 
			// btnCopyFillStyle
			// 
			this.btnCopyFillStyle.AccessibleDescription = null;
			this.btnCopyFillStyle.AccessibleName = null;
			resources.ApplyResources(this.btnCopyFillStyle, "btnCopyFillStyle");
			this.btnCopyFillStyle.BackgroundImage = null;
			this.btnCopyFillStyle.Name = "btnCopyFillStyle";
			this.btnCopyFillStyle.Click += new System.EventHandler(this.btnCopyFillStyle_Click);
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.AccessibleDescription = null;
			this.tableLayoutPanel5.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
			this.tableLayoutPanel5.BackgroundImage = null;
			this.tableLayoutPanel5.Controls.Add(this.rbSelSymbolNo, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.rbSelSymbolPre, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.icbSelSymbol, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.label13, 0, 7);
			this.tableLayoutPanel5.Controls.Add(this.cbSelBrushStyle, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.label14, 0, 6);
			this.tableLayoutPanel5.Controls.Add(this.label15, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.label16, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.colSelFill, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this.label17, 0, 4);
			this.tableLayoutPanel5.Controls.Add(this.colSelBackground, 1, 6);
			this.tableLayoutPanel5.Controls.Add(this.label18, 0, 5);
			this.tableLayoutPanel5.Controls.Add(this.cbeSelColumnFillColor, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this.cbeSelColumnBgFillColor, 1, 7);
			this.tableLayoutPanel5.Controls.Add(this.cbcSelColumnBrushStyle, 1, 5);
			this.tableLayoutPanel5.Controls.Add(this.btnSelImportSymbol, 2, 0);
			this.tableLayoutPanel5.Font = null;
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// rbSelSymbolNo
			// 
			resources.ApplyResources(this.rbSelSymbolNo, "rbSelSymbolNo");
			this.rbSelSymbolNo.BackgroundImage = null;
			this.rbSelSymbolNo.Name = "rbSelSymbolNo";
			this.rbSelSymbolNo.Properties.AccessibleDescription = null;
			this.rbSelSymbolNo.Properties.AccessibleName = null;
			this.rbSelSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelSymbolNo.Properties.AutoHeight")));
			this.rbSelSymbolNo.Properties.Caption = resources.GetString("rbSelSymbolNo.Properties.Caption");
			this.rbSelSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbSelSymbolNo.Properties.DisplayValueChecked");
			this.rbSelSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbSelSymbolNo.Properties.DisplayValueGrayed");
			this.rbSelSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbSelSymbolNo.Properties.DisplayValueUnchecked");
			this.rbSelSymbolNo.Properties.RadioGroupIndex = 1;
			this.rbSelSymbolNo.CheckedChanged += new System.EventHandler(this.rbSelSymbolPre_CheckedChanged);
			// 
			// rbSelSymbolPre
			// 
			resources.ApplyResources(this.rbSelSymbolPre, "rbSelSymbolPre");
			this.rbSelSymbolPre.BackgroundImage = null;
			this.rbSelSymbolPre.Name = "rbSelSymbolPre";
			this.rbSelSymbolPre.Properties.AccessibleDescription = null;
			this.rbSelSymbolPre.Properties.AccessibleName = null;
			this.rbSelSymbolPre.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelSymbolPre.Properties.AutoHeight")));
			this.rbSelSymbolPre.Properties.Caption = resources.GetString("rbSelSymbolPre.Properties.Caption");
			this.rbSelSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelSymbolPre.Properties.DisplayValueChecked = resources.GetString("rbSelSymbolPre.Properties.DisplayValueChecked");
			this.rbSelSymbolPre.Properties.DisplayValueGrayed = resources.GetString("rbSelSymbolPre.Properties.DisplayValueGrayed");
			this.rbSelSymbolPre.Properties.DisplayValueUnchecked = resources.GetString("rbSelSymbolPre.Properties.DisplayValueUnchecked");
			this.rbSelSymbolPre.Properties.RadioGroupIndex = 1;
			this.rbSelSymbolPre.TabStop = false;
			this.rbSelSymbolPre.CheckedChanged += new System.EventHandler(this.rbSelSymbolPre_CheckedChanged);
			// 
			// icbSelSymbol
			// 
			resources.ApplyResources(this.icbSelSymbol, "icbSelSymbol");
			this.icbSelSymbol.BackgroundImage = null;
			this.icbSelSymbol.EditValue = null;
			this.icbSelSymbol.Name = "icbSelSymbol";
			this.icbSelSymbol.Properties.AccessibleDescription = null;
			this.icbSelSymbol.Properties.AccessibleName = null;
			this.icbSelSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbSelSymbol.Properties.AutoHeight")));
			this.icbSelSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelSymbol.Properties.Buttons"))))});
			this.icbSelSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbSelSymbol.Properties.GlyphAlignment")));
			this.icbSelSymbol.Properties.NullValuePrompt = resources.GetString("icbSelSymbol.Properties.NullValuePrompt");
			this.icbSelSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbSelSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbSelSymbol.Properties.SmallImages = this.ilSymbols;
			// 
			// label13
			// 
			this.label13.AccessibleDescription = null;
			this.label13.AccessibleName = null;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Font = null;
			this.label13.Name = "label13";
			// 
			// cbSelBrushStyle
			// 
			resources.ApplyResources(this.cbSelBrushStyle, "cbSelBrushStyle");
			this.cbSelBrushStyle.BackgroundImage = null;
			this.tableLayoutPanel5.SetColumnSpan(this.cbSelBrushStyle, 2);
			this.cbSelBrushStyle.EditValue = null;
			this.cbSelBrushStyle.Name = "cbSelBrushStyle";
			this.cbSelBrushStyle.Properties.AccessibleDescription = null;
			this.cbSelBrushStyle.Properties.AccessibleName = null;
			this.cbSelBrushStyle.Properties.AutoHeight = ((bool)(resources.GetObject("cbSelBrushStyle.Properties.AutoHeight")));
			this.cbSelBrushStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelBrushStyle.Properties.Buttons"))))});
			this.cbSelBrushStyle.Properties.NullValuePrompt = resources.GetString("cbSelBrushStyle.Properties.NullValuePrompt");
			this.cbSelBrushStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbSelBrushStyle.Properties.NullValuePromptShowForEmptyValue")));
			this.cbSelBrushStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// label14
			// 
			this.label14.AccessibleDescription = null;
			this.label14.AccessibleName = null;
			resources.ApplyResources(this.label14, "label14");
			this.label14.Font = null;
			this.label14.Name = "label14";
			// 
			// label15
			// 
			this.label15.AccessibleDescription = null;
			this.label15.AccessibleName = null;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Font = null;
			this.label15.Name = "label15";
			// 
			// label16
			// 
			this.label16.AccessibleDescription = null;
			this.label16.AccessibleName = null;
			resources.ApplyResources(this.label16, "label16");
			this.label16.Font = null;
			this.label16.Name = "label16";
			// 
			// colSelFill
			// 
			this.colSelFill.AccessibleDescription = null;
			this.colSelFill.AccessibleName = null;
			resources.ApplyResources(this.colSelFill, "colSelFill");
			this.colSelFill.BackgroundImage = null;
			this.colSelFill.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tableLayoutPanel5.SetColumnSpan(this.colSelFill, 2);
			this.colSelFill.Font = null;
			this.colSelFill.Name = "colSelFill";
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.label17.Font = null;
			this.label17.Name = "label17";
			// 
			// colSelBackground
			// 
			this.colSelBackground.AccessibleDescription = null;
			this.colSelBackground.AccessibleName = null;
			resources.ApplyResources(this.colSelBackground, "colSelBackground");
			this.colSelBackground.BackgroundImage = null;
			this.colSelBackground.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tableLayoutPanel5.SetColumnSpan(this.colSelBackground, 2);
			this.colSelBackground.Font = null;
			this.colSelBackground.Name = "colSelBackground";
			// 
			// label18
			// 
			this.label18.AccessibleDescription = null;
			this.label18.AccessibleName = null;
			resources.ApplyResources(this.label18, "label18");
			this.label18.Font = null;
			this.label18.Name = "label18";
			// 
			// cbeSelColumnFillColor
			// 
			this.cbeSelColumnFillColor.AccessibleDescription = null;
			this.cbeSelColumnFillColor.AccessibleName = null;
			resources.ApplyResources(this.cbeSelColumnFillColor, "cbeSelColumnFillColor");
			this.cbeSelColumnFillColor.BackgroundImage = null;
			this.tableLayoutPanel5.SetColumnSpan(this.cbeSelColumnFillColor, 2);
			this.cbeSelColumnFillColor.Font = null;
			this.cbeSelColumnFillColor.Name = "cbeSelColumnFillColor";
			this.cbeSelColumnFillColor.Opacity = 0;
			// 
			// cbeSelColumnBgFillColor
			// 
			this.cbeSelColumnBgFillColor.AccessibleDescription = null;
			this.cbeSelColumnBgFillColor.AccessibleName = null;
			resources.ApplyResources(this.cbeSelColumnBgFillColor, "cbeSelColumnBgFillColor");
			this.cbeSelColumnBgFillColor.BackgroundImage = null;
			this.tableLayoutPanel5.SetColumnSpan(this.cbeSelColumnBgFillColor, 2);
			this.cbeSelColumnBgFillColor.Font = null;
			this.cbeSelColumnBgFillColor.Name = "cbeSelColumnBgFillColor";
			this.cbeSelColumnBgFillColor.Opacity = 0;
			// 
			// cbcSelColumnBrushStyle
			// 
			this.cbcSelColumnBrushStyle.AccessibleDescription = null;
			this.cbcSelColumnBrushStyle.AccessibleName = null;
			resources.ApplyResources(this.cbcSelColumnBrushStyle, "cbcSelColumnBrushStyle");
			this.cbcSelColumnBrushStyle.BackgroundImage = null;
			this.tableLayoutPanel5.SetColumnSpan(this.cbcSelColumnBrushStyle, 2);
			this.cbcSelColumnBrushStyle.Font = null;
			this.cbcSelColumnBrushStyle.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcSelColumnBrushStyle.Name = "cbcSelColumnBrushStyle";
			// 
			// btnSelImportSymbol
			// 
			this.btnSelImportSymbol.AccessibleDescription = null;
			this.btnSelImportSymbol.AccessibleName = null;
			resources.ApplyResources(this.btnSelImportSymbol, "btnSelImportSymbol");
			this.btnSelImportSymbol.BackgroundImage = null;
			this.btnSelImportSymbol.Name = "btnSelImportSymbol";
			this.btnSelImportSymbol.Click += new System.EventHandler(this.btnImportSymbol_Click);
			// 
			// xtraTabPage13
			// 
			this.xtraTabPage13.AccessibleDescription = null;
			this.xtraTabPage13.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage13, "xtraTabPage13");
			this.xtraTabPage13.BackgroundImage = null;
			this.xtraTabPage13.Controls.Add(this.tableLayoutPanel11);
			this.xtraTabPage13.Font = null;
			this.xtraTabPage13.Name = "xtraTabPage13";
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.AccessibleDescription = null;
			this.tableLayoutPanel11.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
			this.tableLayoutPanel11.BackgroundImage = null;
			this.tableLayoutPanel11.Controls.Add(this.groupControl7, 1, 1);
			this.tableLayoutPanel11.Controls.Add(this.groupControl8, 1, 0);
			this.tableLayoutPanel11.Font = null;
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			// 
			// groupControl7
			// 
			this.groupControl7.AccessibleDescription = null;
			this.groupControl7.AccessibleName = null;
			resources.ApplyResources(this.groupControl7, "groupControl7");
			this.groupControl7.Controls.Add(this.tableLayoutPanel12);
			this.groupControl7.Name = "groupControl7";
			// 
			// tableLayoutPanel12
			// 
			this.tableLayoutPanel12.AccessibleDescription = null;
			this.tableLayoutPanel12.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
			this.tableLayoutPanel12.BackgroundImage = null;
			this.tableLayoutPanel12.Controls.Add(this.cbcSelPointColumnSymbolRotation, 0, 1);
			this.tableLayoutPanel12.Controls.Add(this.labelControl6, 0, 1);
			this.tableLayoutPanel12.Font = null;
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			// 
			// cbcSelPointColumnSymbolRotation
			// 
			this.cbcSelPointColumnSymbolRotation.AccessibleDescription = null;
			this.cbcSelPointColumnSymbolRotation.AccessibleName = null;
			resources.ApplyResources(this.cbcSelPointColumnSymbolRotation, "cbcSelPointColumnSymbolRotation");
			this.cbcSelPointColumnSymbolRotation.BackgroundImage = null;
			this.cbcSelPointColumnSymbolRotation.Font = null;
			this.cbcSelPointColumnSymbolRotation.MinimumSize = new System.Drawing.Size(80, 20);
			this.cbcSelPointColumnSymbolRotation.Name = "cbcSelPointColumnSymbolRotation";
			// 
			// labelControl6
			// 
			this.labelControl6.AccessibleDescription = null;
			this.labelControl6.AccessibleName = null;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// groupControl8
			// 
			this.groupControl8.AccessibleDescription = null;
			this.groupControl8.AccessibleName = null;
			resources.ApplyResources(this.groupControl8, "groupControl8");
			this.groupControl8.Controls.Add(this.btnCopyStyle);
			this.groupControl8.Controls.Add(this.tableLayoutPanel13);
			this.groupControl8.Name = "groupControl8";
			// 
			// btnCopyStyle
			// 
			this.btnCopyStyle.AccessibleDescription = null;
			this.btnCopyStyle.AccessibleName = null;
			resources.ApplyResources(this.btnCopyStyle, "btnCopyStyle");
			this.btnCopyStyle.BackgroundImage = null;
			this.btnCopyStyle.Name = "btnCopyStyle";
			this.btnCopyStyle.Click += new System.EventHandler(this.btnCopyPointStyle_Click);
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.AccessibleDescription = null;
			this.tableLayoutPanel13.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
			this.tableLayoutPanel13.BackgroundImage = null;
			this.tableLayoutPanel13.Controls.Add(this.labelControl7, 1, 6);
			this.tableLayoutPanel13.Controls.Add(this.rbSelPointSymbolSizeM, 0, 6);
			this.tableLayoutPanel13.Controls.Add(this.labelControl8, 0, 3);
			this.tableLayoutPanel13.Controls.Add(this.rbSelPointSymbolPre, 0, 1);
			this.tableLayoutPanel13.Controls.Add(this.rbSelPointSymbolNo, 0, 0);
			this.tableLayoutPanel13.Controls.Add(this.icbSelPointSymbol, 1, 1);
			this.tableLayoutPanel13.Controls.Add(this.spSelPointRotation, 1, 3);
			this.tableLayoutPanel13.Controls.Add(this.btnSelImportPointSymbol, 2, 1);
			this.tableLayoutPanel13.Controls.Add(this.rbSelPointSymbolSizePx, 0, 4);
			this.tableLayoutPanel13.Controls.Add(this.rbSelPointSymbolSizeAbsM, 0, 5);
			this.tableLayoutPanel13.Controls.Add(this.seSelPointSymbolSizeM, 1, 5);
			this.tableLayoutPanel13.Controls.Add(this.seSelPointSymbolPxSize, 2, 6);
			this.tableLayoutPanel13.Font = null;
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			// 
			// labelControl7
			// 
			this.labelControl7.AccessibleDescription = null;
			this.labelControl7.AccessibleName = null;
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// rbSelPointSymbolSizeM
			// 
			resources.ApplyResources(this.rbSelPointSymbolSizeM, "rbSelPointSymbolSizeM");
			this.rbSelPointSymbolSizeM.BackgroundImage = null;
			this.rbSelPointSymbolSizeM.Name = "rbSelPointSymbolSizeM";
			this.rbSelPointSymbolSizeM.Properties.AccessibleDescription = null;
			this.rbSelPointSymbolSizeM.Properties.AccessibleName = null;
			this.rbSelPointSymbolSizeM.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelPointSymbolSizeM.Properties.AutoHeight")));
			this.rbSelPointSymbolSizeM.Properties.AutoWidth = true;
			this.rbSelPointSymbolSizeM.Properties.Caption = resources.GetString("rbSelPointSymbolSizeM.Properties.Caption");
			this.rbSelPointSymbolSizeM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelPointSymbolSizeM.Properties.DisplayValueChecked = resources.GetString("rbSelPointSymbolSizeM.Properties.DisplayValueChecked");
			this.rbSelPointSymbolSizeM.Properties.DisplayValueGrayed = resources.GetString("rbSelPointSymbolSizeM.Properties.DisplayValueGrayed");
			this.rbSelPointSymbolSizeM.Properties.DisplayValueUnchecked = resources.GetString("rbSelPointSymbolSizeM.Properties.DisplayValueUnchecked");
			this.rbSelPointSymbolSizeM.Properties.RadioGroupIndex = 3;
			this.rbSelPointSymbolSizeM.TabStop = false;
			this.rbSelPointSymbolSizeM.CheckedChanged += new System.EventHandler(this.rbSelPointSymbolSizePx_CheckedChanged);
			// 
			// labelControl8
			// 
			this.labelControl8.AccessibleDescription = null;
			this.labelControl8.AccessibleName = null;
			resources.ApplyResources(this.labelControl8, "labelControl8");
			this.labelControl8.Name = "labelControl8";
			// 
			// rbSelPointSymbolPre
			// 
			resources.ApplyResources(this.rbSelPointSymbolPre, "rbSelPointSymbolPre");
			this.rbSelPointSymbolPre.BackgroundImage = null;
			this.rbSelPointSymbolPre.Name = "rbSelPointSymbolPre";
			this.rbSelPointSymbolPre.Properties.AccessibleDescription = null;
			this.rbSelPointSymbolPre.Properties.AccessibleName = null;
			this.rbSelPointSymbolPre.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelPointSymbolPre.Properties.AutoHeight")));
			this.rbSelPointSymbolPre.Properties.Caption = resources.GetString("rbSelPointSymbolPre.Properties.Caption");
			this.rbSelPointSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelPointSymbolPre.Properties.DisplayValueChecked = resources.GetString("rbSelPointSymbolPre.Properties.DisplayValueChecked");
			this.rbSelPointSymbolPre.Properties.DisplayValueGrayed = resources.GetString("rbSelPointSymbolPre.Properties.DisplayValueGrayed");
			this.rbSelPointSymbolPre.Properties.DisplayValueUnchecked = resources.GetString("rbSelPointSymbolPre.Properties.DisplayValueUnchecked");
			this.rbSelPointSymbolPre.Properties.RadioGroupIndex = 2;
			this.rbSelPointSymbolPre.TabStop = false;
			this.rbSelPointSymbolPre.CheckedChanged += new System.EventHandler(this.rbSelPointSymbolNo_CheckedChanged);
			// 
			// rbSelPointSymbolNo
			// 
			resources.ApplyResources(this.rbSelPointSymbolNo, "rbSelPointSymbolNo");
			this.rbSelPointSymbolNo.BackgroundImage = null;
			this.rbSelPointSymbolNo.Name = "rbSelPointSymbolNo";
			this.rbSelPointSymbolNo.Properties.AccessibleDescription = null;
			this.rbSelPointSymbolNo.Properties.AccessibleName = null;
			this.rbSelPointSymbolNo.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelPointSymbolNo.Properties.AutoHeight")));
			this.rbSelPointSymbolNo.Properties.Caption = resources.GetString("rbSelPointSymbolNo.Properties.Caption");
			this.rbSelPointSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelPointSymbolNo.Properties.DisplayValueChecked = resources.GetString("rbSelPointSymbolNo.Properties.DisplayValueChecked");
			this.rbSelPointSymbolNo.Properties.DisplayValueGrayed = resources.GetString("rbSelPointSymbolNo.Properties.DisplayValueGrayed");
			this.rbSelPointSymbolNo.Properties.DisplayValueUnchecked = resources.GetString("rbSelPointSymbolNo.Properties.DisplayValueUnchecked");
			this.rbSelPointSymbolNo.Properties.RadioGroupIndex = 2;
			this.rbSelPointSymbolNo.CheckedChanged += new System.EventHandler(this.rbSelPointSymbolNo_CheckedChanged);
			// 
			// icbSelPointSymbol
			// 
			resources.ApplyResources(this.icbSelPointSymbol, "icbSelPointSymbol");
			this.icbSelPointSymbol.BackgroundImage = null;
			this.icbSelPointSymbol.EditValue = null;
			this.icbSelPointSymbol.Name = "icbSelPointSymbol";
			this.icbSelPointSymbol.Properties.AccessibleDescription = null;
			this.icbSelPointSymbol.Properties.AccessibleName = null;
			this.icbSelPointSymbol.Properties.AutoHeight = ((bool)(resources.GetObject("icbSelPointSymbol.Properties.AutoHeight")));
			this.icbSelPointSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelPointSymbol.Properties.Buttons"))))});
			this.icbSelPointSymbol.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("icbSelPointSymbol.Properties.GlyphAlignment")));
			this.icbSelPointSymbol.Properties.NullValuePrompt = resources.GetString("icbSelPointSymbol.Properties.NullValuePrompt");
			this.icbSelPointSymbol.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("icbSelPointSymbol.Properties.NullValuePromptShowForEmptyValue")));
			this.icbSelPointSymbol.Properties.SmallImages = this.ilPointSymbols;
			// 
			// spSelPointRotation
			// 
			resources.ApplyResources(this.spSelPointRotation, "spSelPointRotation");
			this.spSelPointRotation.BackgroundImage = null;
			this.spSelPointRotation.Name = "spSelPointRotation";
			this.spSelPointRotation.Properties.AccessibleDescription = null;
			this.spSelPointRotation.Properties.AccessibleName = null;
			this.spSelPointRotation.Properties.AutoHeight = ((bool)(resources.GetObject("spSelPointRotation.Properties.AutoHeight")));
			this.spSelPointRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spSelPointRotation.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.spSelPointRotation.Properties.IsFloatValue = false;
			this.spSelPointRotation.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spSelPointRotation.Properties.Mask.AutoComplete")));
			this.spSelPointRotation.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spSelPointRotation.Properties.Mask.BeepOnError")));
			this.spSelPointRotation.Properties.Mask.EditMask = resources.GetString("spSelPointRotation.Properties.Mask.EditMask");
			this.spSelPointRotation.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spSelPointRotation.Properties.Mask.IgnoreMaskBlank")));
			this.spSelPointRotation.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spSelPointRotation.Properties.Mask.MaskType")));
			this.spSelPointRotation.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spSelPointRotation.Properties.Mask.PlaceHolder")));
			this.spSelPointRotation.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spSelPointRotation.Properties.Mask.SaveLiteral")));
			this.spSelPointRotation.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spSelPointRotation.Properties.Mask.ShowPlaceHolders")));
			this.spSelPointRotation.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spSelPointRotation.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spSelPointRotation.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.spSelPointRotation.Properties.NullValuePrompt = resources.GetString("spSelPointRotation.Properties.NullValuePrompt");
			this.spSelPointRotation.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spSelPointRotation.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// btnSelImportPointSymbol
			// 
			this.btnSelImportPointSymbol.AccessibleDescription = null;
			this.btnSelImportPointSymbol.AccessibleName = null;
			resources.ApplyResources(this.btnSelImportPointSymbol, "btnSelImportPointSymbol");
			this.btnSelImportPointSymbol.BackgroundImage = null;
			this.btnSelImportPointSymbol.Name = "btnSelImportPointSymbol";
			this.btnSelImportPointSymbol.Click += new System.EventHandler(this.btnImportPointSymbol_Click);
			// 
			// rbSelPointSymbolSizePx
			// 
			resources.ApplyResources(this.rbSelPointSymbolSizePx, "rbSelPointSymbolSizePx");
			this.rbSelPointSymbolSizePx.BackgroundImage = null;
			this.rbSelPointSymbolSizePx.Name = "rbSelPointSymbolSizePx";
			this.rbSelPointSymbolSizePx.Properties.AccessibleDescription = null;
			this.rbSelPointSymbolSizePx.Properties.AccessibleName = null;
			this.rbSelPointSymbolSizePx.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelPointSymbolSizePx.Properties.AutoHeight")));
			this.rbSelPointSymbolSizePx.Properties.AutoWidth = true;
			this.rbSelPointSymbolSizePx.Properties.Caption = resources.GetString("rbSelPointSymbolSizePx.Properties.Caption");
			this.rbSelPointSymbolSizePx.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelPointSymbolSizePx.Properties.DisplayValueChecked = resources.GetString("rbSelPointSymbolSizePx.Properties.DisplayValueChecked");
			this.rbSelPointSymbolSizePx.Properties.DisplayValueGrayed = resources.GetString("rbSelPointSymbolSizePx.Properties.DisplayValueGrayed");
			this.rbSelPointSymbolSizePx.Properties.DisplayValueUnchecked = resources.GetString("rbSelPointSymbolSizePx.Properties.DisplayValueUnchecked");
			this.rbSelPointSymbolSizePx.Properties.RadioGroupIndex = 3;
			this.rbSelPointSymbolSizePx.CheckedChanged += new System.EventHandler(this.rbSelPointSymbolSizePx_CheckedChanged);
			// 
			// rbSelPointSymbolSizeAbsM
			// 
			resources.ApplyResources(this.rbSelPointSymbolSizeAbsM, "rbSelPointSymbolSizeAbsM");
			this.rbSelPointSymbolSizeAbsM.BackgroundImage = null;
			this.rbSelPointSymbolSizeAbsM.Name = "rbSelPointSymbolSizeAbsM";
			this.rbSelPointSymbolSizeAbsM.Properties.AccessibleDescription = null;
			this.rbSelPointSymbolSizeAbsM.Properties.AccessibleName = null;
			this.rbSelPointSymbolSizeAbsM.Properties.AutoHeight = ((bool)(resources.GetObject("rbSelPointSymbolSizeAbsM.Properties.AutoHeight")));
			this.rbSelPointSymbolSizeAbsM.Properties.AutoWidth = true;
			this.rbSelPointSymbolSizeAbsM.Properties.Caption = resources.GetString("rbSelPointSymbolSizeAbsM.Properties.Caption");
			this.rbSelPointSymbolSizeAbsM.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbSelPointSymbolSizeAbsM.Properties.DisplayValueChecked = resources.GetString("rbSelPointSymbolSizeAbsM.Properties.DisplayValueChecked");
			this.rbSelPointSymbolSizeAbsM.Properties.DisplayValueGrayed = resources.GetString("rbSelPointSymbolSizeAbsM.Properties.DisplayValueGrayed");
			this.rbSelPointSymbolSizeAbsM.Properties.DisplayValueUnchecked = resources.GetString("rbSelPointSymbolSizeAbsM.Properties.DisplayValueUnchecked");
			this.rbSelPointSymbolSizeAbsM.Properties.RadioGroupIndex = 3;
			this.rbSelPointSymbolSizeAbsM.TabStop = false;
			this.rbSelPointSymbolSizeAbsM.CheckedChanged += new System.EventHandler(this.rbSelPointSymbolSizePx_CheckedChanged);
			// 
			// seSelPointSymbolSizeM
			// 
			resources.ApplyResources(this.seSelPointSymbolSizeM, "seSelPointSymbolSizeM");
			this.seSelPointSymbolSizeM.BackgroundImage = null;
			this.seSelPointSymbolSizeM.Name = "seSelPointSymbolSizeM";
			this.seSelPointSymbolSizeM.Properties.AccessibleDescription = null;
			this.seSelPointSymbolSizeM.Properties.AccessibleName = null;
			this.seSelPointSymbolSizeM.Properties.AutoHeight = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.AutoHeight")));
			this.seSelPointSymbolSizeM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seSelPointSymbolSizeM.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.AutoComplete")));
			this.seSelPointSymbolSizeM.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.BeepOnError")));
			this.seSelPointSymbolSizeM.Properties.Mask.EditMask = resources.GetString("seSelPointSymbolSizeM.Properties.Mask.EditMask");
			this.seSelPointSymbolSizeM.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.IgnoreMaskBlank")));
			this.seSelPointSymbolSizeM.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.MaskType")));
			this.seSelPointSymbolSizeM.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.PlaceHolder")));
			this.seSelPointSymbolSizeM.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.SaveLiteral")));
			this.seSelPointSymbolSizeM.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.ShowPlaceHolders")));
			this.seSelPointSymbolSizeM.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seSelPointSymbolSizeM.Properties.NullValuePrompt = resources.GetString("seSelPointSymbolSizeM.Properties.NullValuePrompt");
			this.seSelPointSymbolSizeM.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSelPointSymbolSizeM.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// seSelPointSymbolPxSize
			// 
			resources.ApplyResources(this.seSelPointSymbolPxSize, "seSelPointSymbolPxSize");
			this.seSelPointSymbolPxSize.BackgroundImage = null;
			this.seSelPointSymbolPxSize.Name = "seSelPointSymbolPxSize";
			this.seSelPointSymbolPxSize.Properties.AccessibleDescription = null;
			this.seSelPointSymbolPxSize.Properties.AccessibleName = null;
			this.seSelPointSymbolPxSize.Properties.AutoHeight = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.AutoHeight")));
			this.seSelPointSymbolPxSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seSelPointSymbolPxSize.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.AutoComplete")));
			this.seSelPointSymbolPxSize.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.BeepOnError")));
			this.seSelPointSymbolPxSize.Properties.Mask.EditMask = resources.GetString("seSelPointSymbolPxSize.Properties.Mask.EditMask");
			this.seSelPointSymbolPxSize.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.IgnoreMaskBlank")));
			this.seSelPointSymbolPxSize.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.MaskType")));
			this.seSelPointSymbolPxSize.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.PlaceHolder")));
			this.seSelPointSymbolPxSize.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.SaveLiteral")));
			this.seSelPointSymbolPxSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.ShowPlaceHolders")));
			this.seSelPointSymbolPxSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.Mask.UseMaskAsDisplayFormat")));
			this.seSelPointSymbolPxSize.Properties.NullValuePrompt = resources.GetString("seSelPointSymbolPxSize.Properties.NullValuePrompt");
			this.seSelPointSymbolPxSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("seSelPointSymbolPxSize.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AccessibleDescription = null;
			this.tableLayoutPanel2.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackgroundImage = null;
			this.tableLayoutPanel2.Font = null;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.AccessibleDescription = null;
			this.xtraTabPage3.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
			this.xtraTabPage3.BackgroundImage = null;
			this.xtraTabPage3.Controls.Add(this.flText);
			this.xtraTabPage3.Font = null;
			this.xtraTabPage3.Name = "xtraTabPage3";
			// 
			// flText
			// 
			this.flText.AccessibleDescription = null;
			this.flText.AccessibleName = null;
			resources.ApplyResources(this.flText, "flText");
			this.flText.BackgroundImage = null;
			this.flText.Font = null;
			this.flText.MinimumSize = new System.Drawing.Size(200, 0);
			this.flText.Name = "flText";
			// 
			// xtraTabPage7
			// 
			this.xtraTabPage7.AccessibleDescription = null;
			this.xtraTabPage7.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage7, "xtraTabPage7");
			this.xtraTabPage7.BackgroundImage = null;
			this.xtraTabPage7.Controls.Add(this.ctrlRules);
			this.xtraTabPage7.Font = null;
			this.xtraTabPage7.Name = "xtraTabPage7";
			// 
			// ctrlRules
			// 
			this.ctrlRules.AccessibleDescription = null;
			this.ctrlRules.AccessibleName = null;
			resources.ApplyResources(this.ctrlRules, "ctrlRules");
			this.ctrlRules.BackgroundImage = null;
			this.ctrlRules.Font = null;
			this.ctrlRules.Name = "ctrlRules";
			// 
			// FLayerStyleFormat
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = null;
			this.Name = "FLayerStyleFormat";
			this.Load += new System.EventHandler(this.FLayerStyleFormat_Load);
			this.Controls.SetChildIndex(this.xtraTabControl1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel14.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.seLineSymbolWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbLineSymbolWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbLineSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilLineSymbols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbLineSymbolSpec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbLineSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
			this.xtraTabControl2.ResumeLayout(false);
			this.xtraTabPage8.ResumeLayout(false);
			this.xtraTabPage8.PerformLayout();
			this.xtraTabPage9.ResumeLayout(false);
			this.xtraTabPage9.PerformLayout();
			this.xtraTabPage10.ResumeLayout(false);
			this.xtraTabPage10.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			this.groupControl5.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizePx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbPointSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilPointSymbols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spPointRotation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sePointSymbolPxSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbPointSymbolSizeAbsM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			this.groupControl6.PerformLayout();
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.xtraTabPage6.ResumeLayout(false);
			this.xtraTabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl3)).EndInit();
			this.xtraTabControl3.ResumeLayout(false);
			this.xtraTabPage11.ResumeLayout(false);
			this.xtraTabPage11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.tableLayoutPanel15.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.seSelLineSymbolWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSelLineSymbolWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelLineSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelLineSymbolSpec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelLineSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).EndInit();
			this.xtraTabPage12.ResumeLayout(false);
			this.xtraTabPage12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbSelBrushStyle.Properties)).EndInit();
			this.xtraTabPage13.ResumeLayout(false);
			this.xtraTabPage13.PerformLayout();
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.groupControl7.PerformLayout();
			this.tableLayoutPanel12.ResumeLayout(false);
			this.tableLayoutPanel12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
			this.groupControl8.ResumeLayout(false);
			this.groupControl8.PerformLayout();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolPre.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolNo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbSelPointSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spSelPointRotation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizePx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbSelPointSymbolSizeAbsM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seSelPointSymbolSizeM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seSelPointSymbolPxSize.Properties)).EndInit();
			this.xtraTabPage3.ResumeLayout(false);
			this.xtraTabPage3.PerformLayout();
			this.xtraTabPage7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
