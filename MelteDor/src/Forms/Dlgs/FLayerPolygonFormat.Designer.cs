using System.Collections.Generic;
using DevExpress.XtraEditors;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Project;
using MelteDor.Tools;
using GisRenderer.Layer;
using GisRenderer.Style;

namespace MelteDor.Forms.Dlgs
{
    partial class FLayerPolygonFormat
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayerPolygonFormat));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.cbeColumnColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
            this.label12 = new System.Windows.Forms.Label();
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
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnImportSymbol = new DevExpress.XtraEditors.SimpleButton();
            this.rbSymbolNo = new DevExpress.XtraEditors.CheckEdit();
            this.rbSymbolPre = new DevExpress.XtraEditors.CheckEdit();
            this.icbSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilSymbols = new DevExpress.Utils.ImageCollection(this.components);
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
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.flCommon = new MelteDor.Forms.Dlgs.Controls.LayerFormatCommon();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlLocation = new MelteDor.Forms.Dlgs.Controls.LayerFormatLocation();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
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
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.btnCopyOutlineStyle = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.cbeSelColorColumn = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
            this.label19 = new System.Windows.Forms.Label();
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
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.flText = new MelteDor.Forms.Dlgs.Controls.LayerFormatText();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlHotLink = new MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.columnValuesCtrl = new MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlRules = new MelteDor.Forms.Dlgs.Controls.LayerFormatRules();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlLabel = new MelteDor.Forms.Dlgs.Controls.LayerFormatLabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolPre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage8.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolPre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelBrushStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage7.SuspendLayout();
            this.xtraTabPage9.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label25, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbeColumnColor, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.colOutline, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ctrlForeLineStyle, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbLineStyle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbcColumnLineWidth, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbcColumnLineStyle, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbLineJoin, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // label25
            //
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            //
            // cbeColumnColor
            //
            resources.ApplyResources(this.cbeColumnColor, "cbeColumnColor");
            this.cbeColumnColor.Name = "cbeColumnColor";
            this.cbeColumnColor.Opacity = 0;
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            //
            // colOutline
            //
            this.colOutline.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colOutline, "colOutline");
            this.colOutline.Name = "colOutline";
            //
            // ctrlForeLineStyle
            //
            resources.ApplyResources(this.ctrlForeLineStyle, "ctrlForeLineStyle");
            this.ctrlForeLineStyle.LineWidth = 0F;
            this.ctrlForeLineStyle.LineWidthType = VectorData.Enums.WidthTypes.Pixels;
            this.ctrlForeLineStyle.Name = "ctrlForeLineStyle";
            //
            // label8
            //
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            //
            // label9
            //
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            // cbLineStyle
            //
            resources.ApplyResources(this.cbLineStyle, "cbLineStyle");
            this.cbLineStyle.Name = "cbLineStyle";
            this.cbLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineStyle.Properties.Buttons"))))});
            this.cbLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // cbcColumnLineWidth
            //
            this.cbcColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcColumnLineWidth, "cbcColumnLineWidth");
            this.cbcColumnLineWidth.Name = "cbcColumnLineWidth";
            //
            // cbcColumnLineStyle
            //
            this.cbcColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcColumnLineStyle, "cbcColumnLineStyle");
            this.cbcColumnLineStyle.Name = "cbcColumnLineStyle";
            //
            // cbLineJoin
            //
            resources.ApplyResources(this.cbLineJoin, "cbLineJoin");
            this.cbLineJoin.Name = "cbLineJoin";
            this.cbLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineJoin.Properties.Buttons"))))});
            this.cbLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // groupControl2
            //
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel1);
            this.groupControl2.Name = "groupControl2";
            //
            // groupControl3
            //
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.tableLayoutPanel3);
            this.groupControl3.Name = "groupControl3";
            //
            // tableLayoutPanel3
            //
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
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
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            //
            // btnImportSymbol
            //
            resources.ApplyResources(this.btnImportSymbol, "btnImportSymbol");
            this.btnImportSymbol.Name = "btnImportSymbol";
            this.btnImportSymbol.Click += new System.EventHandler(this.btnImportSymbol_Click);
            //
            // rbSymbolNo
            //
            resources.ApplyResources(this.rbSymbolNo, "rbSymbolNo");
            this.rbSymbolNo.Name = "rbSymbolNo";
            this.rbSymbolNo.Properties.Caption = resources.GetString("rbSymbolNo.Properties.Caption");
            this.rbSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSymbolNo.Properties.RadioGroupIndex = 0;
            this.rbSymbolNo.CheckedChanged += new System.EventHandler(this.rbSymbolPre_CheckedChanged);
            //
            // rbSymbolPre
            //
            resources.ApplyResources(this.rbSymbolPre, "rbSymbolPre");
            this.rbSymbolPre.Name = "rbSymbolPre";
            this.rbSymbolPre.Properties.Caption = resources.GetString("rbSymbolPre.Properties.Caption");
            this.rbSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSymbolPre.Properties.RadioGroupIndex = 0;
            this.rbSymbolPre.TabStop = false;
            this.rbSymbolPre.CheckedChanged += new System.EventHandler(this.rbSymbolPre_CheckedChanged);
            //
            // icbSymbol
            //
            resources.ApplyResources(this.icbSymbol, "icbSymbol");
            this.icbSymbol.Name = "icbSymbol";
            this.icbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSymbol.Properties.Buttons"))))});
            this.icbSymbol.Properties.SmallImages = this.ilSymbols;
            this.ilSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSymbols.ImageStream")));
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            //
            // cbBrushStyle
            //
            resources.ApplyResources(this.cbBrushStyle, "cbBrushStyle");
            this.tableLayoutPanel3.SetColumnSpan(this.cbBrushStyle, 2);
            this.cbBrushStyle.Name = "cbBrushStyle";
            this.cbBrushStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBrushStyle.Properties.Buttons"))))});
            this.cbBrushStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbBrushStyle.SelectedIndexChanged += new System.EventHandler(this.cbBrushStyle_SelectedIndexChanged);
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // colFill
            //
            this.colFill.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colFill, "colFill");
            this.tableLayoutPanel3.SetColumnSpan(this.colFill, 2);
            this.colFill.Name = "colFill";
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // colBackground
            //
            this.colBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colBackground, "colBackground");
            this.tableLayoutPanel3.SetColumnSpan(this.colBackground, 2);
            this.colBackground.Name = "colBackground";
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            //
            // cbeColumnFillColor
            //
            resources.ApplyResources(this.cbeColumnFillColor, "cbeColumnFillColor");
            this.tableLayoutPanel3.SetColumnSpan(this.cbeColumnFillColor, 2);
            this.cbeColumnFillColor.Name = "cbeColumnFillColor";
            this.cbeColumnFillColor.Opacity = 0;
            //
            // cbeColumnBgFillColor
            //
            resources.ApplyResources(this.cbeColumnBgFillColor, "cbeColumnBgFillColor");
            this.tableLayoutPanel3.SetColumnSpan(this.cbeColumnBgFillColor, 2);
            this.cbeColumnBgFillColor.Name = "cbeColumnBgFillColor";
            this.cbeColumnBgFillColor.Opacity = 0;
            //
            // cbcColumnBrushStyle
            //
            this.cbcColumnBrushStyle.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcColumnBrushStyle, "cbcColumnBrushStyle");
            this.tableLayoutPanel3.SetColumnSpan(this.cbcColumnBrushStyle, 2);
            this.cbcColumnBrushStyle.Name = "cbcColumnBrushStyle";
            //
            // tableLayoutPanel4
            //
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.groupControl3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            //
            // xtraTabControl1
            //
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage8,
            this.xtraTabPage2,
            this.xtraTabPage6,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage7,
            this.xtraTabPage9});
            //
            // xtraTabPage1
            //
            this.xtraTabPage1.Controls.Add(this.flCommon);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            //
            // flCommon
            //
            this.flCommon.BoxKU = false;
            this.flCommon.BoxMode = false;
            this.flCommon.BoxTheme = false;
            this.flCommon.MinimumSize = new System.Drawing.Size(100, 0);
            resources.ApplyResources(this.flCommon, "flCommon");
            this.flCommon.Name = "flCommon";
            this.flCommon.Load += new System.EventHandler(this.flCommon_Load);
            //
            // xtraTabPage8
            //
            this.xtraTabPage8.Controls.Add(this.ctrlLocation);
            this.xtraTabPage8.Name = "xtraTabPage8";
            resources.ApplyResources(this.xtraTabPage8, "xtraTabPage8");
            //
            // ctrlLocation
            //
            this.ctrlLocation.MinimumSize = new System.Drawing.Size(400, 0);
            resources.ApplyResources(this.ctrlLocation, "ctrlLocation");
            this.ctrlLocation.Name = "ctrlLocation";
            //
            // xtraTabPage2
            //
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            //
            // xtraTabPage6
            //
            this.xtraTabPage6.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage6.Name = "xtraTabPage6";
            resources.ApplyResources(this.xtraTabPage6, "xtraTabPage6");
            //
            // tableLayoutPanel2
            //
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupControl4, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            //
            // groupControl1
            //
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.btnCopyFillStyle);
            this.groupControl1.Controls.Add(this.tableLayoutPanel5);
            this.groupControl1.Name = "groupControl1";
            //
            // btnCopyFillStyle
            //
            resources.ApplyResources(this.btnCopyFillStyle, "btnCopyFillStyle");
            this.btnCopyFillStyle.Name = "btnCopyFillStyle";
            this.btnCopyFillStyle.Click += new System.EventHandler(this.btnCopyFillStyle_Click);
            //
            // tableLayoutPanel5
            //
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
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
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            //
            // rbSelSymbolNo
            //
            resources.ApplyResources(this.rbSelSymbolNo, "rbSelSymbolNo");
            this.rbSelSymbolNo.Name = "rbSelSymbolNo";
            this.rbSelSymbolNo.Properties.Caption = resources.GetString("rbSelSymbolNo.Properties.Caption");
            this.rbSelSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelSymbolNo.Properties.RadioGroupIndex = 1;
            this.rbSelSymbolNo.CheckedChanged += new System.EventHandler(this.rbSelSymbolPre_CheckedChanged);
            //
            // rbSelSymbolPre
            //
            resources.ApplyResources(this.rbSelSymbolPre, "rbSelSymbolPre");
            this.rbSelSymbolPre.Name = "rbSelSymbolPre";
            this.rbSelSymbolPre.Properties.Caption = resources.GetString("rbSelSymbolPre.Properties.Caption");
            this.rbSelSymbolPre.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelSymbolPre.Properties.RadioGroupIndex = 1;
            this.rbSelSymbolPre.TabStop = false;
            this.rbSelSymbolPre.CheckedChanged += new System.EventHandler(this.rbSelSymbolPre_CheckedChanged);
            //
            // icbSelSymbol
            //
            resources.ApplyResources(this.icbSelSymbol, "icbSelSymbol");
            this.icbSelSymbol.Name = "icbSelSymbol";
            this.icbSelSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelSymbol.Properties.Buttons"))))});
            this.icbSelSymbol.Properties.SmallImages = this.ilSymbols;
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            //
            // cbSelBrushStyle
            //
            resources.ApplyResources(this.cbSelBrushStyle, "cbSelBrushStyle");
            this.tableLayoutPanel5.SetColumnSpan(this.cbSelBrushStyle, 2);
            this.cbSelBrushStyle.Name = "cbSelBrushStyle";
            this.cbSelBrushStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelBrushStyle.Properties.Buttons"))))});
            this.cbSelBrushStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // label14
            //
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            //
            // label15
            //
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            //
            // label16
            //
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            //
            // colSelFill
            //
            this.colSelFill.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colSelFill, "colSelFill");
            this.tableLayoutPanel5.SetColumnSpan(this.colSelFill, 2);
            this.colSelFill.Name = "colSelFill";
            //
            // label17
            //
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            //
            // colSelBackground
            //
            this.colSelBackground.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colSelBackground, "colSelBackground");
            this.tableLayoutPanel5.SetColumnSpan(this.colSelBackground, 2);
            this.colSelBackground.Name = "colSelBackground";
            //
            // label18
            //
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            //
            // cbeSelColumnFillColor
            //
            resources.ApplyResources(this.cbeSelColumnFillColor, "cbeSelColumnFillColor");
            this.tableLayoutPanel5.SetColumnSpan(this.cbeSelColumnFillColor, 2);
            this.cbeSelColumnFillColor.Name = "cbeSelColumnFillColor";
            this.cbeSelColumnFillColor.Opacity = 0;
            //
            // cbeSelColumnBgFillColor
            //
            resources.ApplyResources(this.cbeSelColumnBgFillColor, "cbeSelColumnBgFillColor");
            this.tableLayoutPanel5.SetColumnSpan(this.cbeSelColumnBgFillColor, 2);
            this.cbeSelColumnBgFillColor.Name = "cbeSelColumnBgFillColor";
            this.cbeSelColumnBgFillColor.Opacity = 0;
            //
            // cbcSelColumnBrushStyle
            //
            this.cbcSelColumnBrushStyle.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcSelColumnBrushStyle, "cbcSelColumnBrushStyle");
            this.tableLayoutPanel5.SetColumnSpan(this.cbcSelColumnBrushStyle, 2);
            this.cbcSelColumnBrushStyle.Name = "cbcSelColumnBrushStyle";
            //
            // btnSelImportSymbol
            //
            resources.ApplyResources(this.btnSelImportSymbol, "btnSelImportSymbol");
            this.btnSelImportSymbol.Name = "btnSelImportSymbol";
            this.btnSelImportSymbol.Click += new System.EventHandler(this.btnImportSymbol_Click);
            //
            // groupControl4
            //
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Controls.Add(this.btnCopyOutlineStyle);
            this.groupControl4.Controls.Add(this.tableLayoutPanel6);
            this.groupControl4.Name = "groupControl4";
            //
            // btnCopyOutlineStyle
            //
            resources.ApplyResources(this.btnCopyOutlineStyle, "btnCopyOutlineStyle");
            this.btnCopyOutlineStyle.Name = "btnCopyOutlineStyle";
            this.btnCopyOutlineStyle.Click += new System.EventHandler(this.btnCopyOutlineStyle_Click);
            //
            // tableLayoutPanel6
            //
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.label28, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.cbeSelColorColumn, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.label19, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.colSelOutline, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.ctrlSelForeLineStyle, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label22, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label23, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.label24, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.cbSelLineStyle, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineWidth, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineStyle, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.cbSelLineJoin, 1, 6);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            //
            // label28
            //
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            //
            // cbeSelColorColumn
            //
            resources.ApplyResources(this.cbeSelColorColumn, "cbeSelColorColumn");
            this.cbeSelColorColumn.Name = "cbeSelColorColumn";
            this.cbeSelColorColumn.Opacity = 0;
            //
            // label19
            //
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            //
            // label20
            //
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            //
            // label21
            //
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            //
            // colSelOutline
            //
            this.colSelOutline.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.colSelOutline, "colSelOutline");
            this.colSelOutline.Name = "colSelOutline";
            //
            // ctrlSelForeLineStyle
            //
            resources.ApplyResources(this.ctrlSelForeLineStyle, "ctrlSelForeLineStyle");
            this.ctrlSelForeLineStyle.LineWidth = 0F;
            this.ctrlSelForeLineStyle.LineWidthType = VectorData.Enums.WidthTypes.Pixels;
            this.ctrlSelForeLineStyle.Name = "ctrlSelForeLineStyle";
            //
            // label22
            //
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            //
            // label23
            //
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            //
            // label24
            //
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            //
            // cbSelLineStyle
            //
            resources.ApplyResources(this.cbSelLineStyle, "cbSelLineStyle");
            this.cbSelLineStyle.Name = "cbSelLineStyle";
            this.cbSelLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineStyle.Properties.Buttons"))))});
            this.cbSelLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // cbcSelColumnLineWidth
            //
            this.cbcSelColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcSelColumnLineWidth, "cbcSelColumnLineWidth");
            this.cbcSelColumnLineWidth.Name = "cbcSelColumnLineWidth";
            //
            // cbcSelColumnLineStyle
            //
            this.cbcSelColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
            resources.ApplyResources(this.cbcSelColumnLineStyle, "cbcSelColumnLineStyle");
            this.cbcSelColumnLineStyle.Name = "cbcSelColumnLineStyle";
            //
            // cbSelLineJoin
            //
            resources.ApplyResources(this.cbSelLineJoin, "cbSelLineJoin");
            this.cbSelLineJoin.Name = "cbSelLineJoin";
            this.cbSelLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineJoin.Properties.Buttons"))))});
            this.cbSelLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            //
            // xtraTabPage3
            //
            this.xtraTabPage3.Controls.Add(this.flText);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            //
            // flText
            //
            this.flText.MinimumSize = new System.Drawing.Size(200, 0);
            resources.ApplyResources(this.flText, "flText");
            this.flText.Name = "flText";
            //
            // xtraTabPage4
            //
            this.xtraTabPage4.Controls.Add(this.ctrlHotLink);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            //
            // ctrlHotLink
            //
            this.ctrlHotLink.MinimumSize = new System.Drawing.Size(200, 0);
            resources.ApplyResources(this.ctrlHotLink, "ctrlHotLink");
            this.ctrlHotLink.Name = "ctrlHotLink";
            //
            // xtraTabPage5
            //
            this.xtraTabPage5.Controls.Add(this.columnValuesCtrl);
            this.xtraTabPage5.Name = "xtraTabPage5";
            resources.ApplyResources(this.xtraTabPage5, "xtraTabPage5");
            //
            // columnValuesCtrl
            //
            resources.ApplyResources(this.columnValuesCtrl, "columnValuesCtrl");
            this.columnValuesCtrl.Name = "columnValuesCtrl";
            //
            // xtraTabPage7
            //
            this.xtraTabPage7.Controls.Add(this.ctrlRules);
            this.xtraTabPage7.Name = "xtraTabPage7";
            resources.ApplyResources(this.xtraTabPage7, "xtraTabPage7");
            //
            // ctrlRules
            //
            resources.ApplyResources(this.ctrlRules, "ctrlRules");
            this.ctrlRules.Name = "ctrlRules";
            //
            // xtraTabPage9
            //
            this.xtraTabPage9.Controls.Add(this.ctrlLabel);
            this.xtraTabPage9.Name = "xtraTabPage9";
            resources.ApplyResources(this.xtraTabPage9, "xtraTabPage9");
            //
            // ctrlLabel
            //
            this.ctrlLabel.MinimumSize = new System.Drawing.Size(350, 0);
            resources.ApplyResources(this.ctrlLabel, "ctrlLabel");
            this.ctrlLabel.Name = "ctrlLabel";
            //
            // FLayerPolygonFormat
            //
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "FLayerPolygonFormat";
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBrushStyle.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage8.ResumeLayout(false);
            this.xtraTabPage8.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolPre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelBrushStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage7.ResumeLayout(false);
            this.xtraTabPage9.ResumeLayout(false);
            this.xtraTabPage9.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Controls.LayerFormatCommon flCommon;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Controls.LayerFormatText flText;
        private Controls.ColorCtrl colOutline;
        private Controls.ColorCtrl colFill;
        private Controls.LineWidthCtrl ctrlForeLineStyle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private Controls.LayerFormatHotLink ctrlHotLink;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private Controls.ColumnValuesCtrl columnValuesCtrl;
        private DevExpress.XtraEditors.ComboBoxEdit cbBrushStyle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private Controls.ColorCtrl colBackground;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelBrushStyle;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private Controls.ColorCtrl colSelFill;
        private System.Windows.Forms.Label label17;
        private Controls.ColorCtrl colSelBackground;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Controls.ColorCtrl colSelOutline;
        private Controls.LineWidthCtrl ctrlSelForeLineStyle;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineStyle;
        private DevExpress.XtraEditors.SimpleButton btnCopyFillStyle;
        private DevExpress.XtraEditors.SimpleButton btnCopyOutlineStyle;
        private Controls.ColorColumnCtrl cbeColumnFillColor;
        private Controls.ColorColumnCtrl cbeSelColumnFillColor;
        private Controls.ColorColumnCtrl cbeColumnBgFillColor;
        private Controls.ColorColumnCtrl cbeColumnColor;
        private Controls.ColorColumnCtrl cbeSelColumnBgFillColor;
        private Controls.ColorColumnCtrl cbeSelColorColumn;
        private Controls.ColumnCtrl cbcColumnLineWidth;
        private Controls.ColumnCtrl cbcColumnLineStyle;
        private Controls.ColumnCtrl cbcColumnBrushStyle;
        private Controls.ColumnCtrl cbcSelColumnBrushStyle;
        private Controls.ColumnCtrl cbcSelColumnLineWidth;
        private Controls.ColumnCtrl cbcSelColumnLineStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private Controls.LayerFormatRules ctrlRules;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private Controls.LayerFormatLocation ctrlLocation;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSymbol;
        private DevExpress.Utils.ImageCollection ilSymbols;
        private DevExpress.XtraEditors.CheckEdit rbSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelSymbol;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolNo;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolPre;
        private DevExpress.XtraEditors.SimpleButton btnImportSymbol;
        private DevExpress.XtraEditors.SimpleButton btnSelImportSymbol;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private Controls.LayerFormatLabel ctrlLabel;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineJoin;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineJoin;
    }
}
