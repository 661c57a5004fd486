/*
 * Provides a dialog that edits two polygon styles of a layer side by side: the normal style and a
 * selection style, each with its own set of controls (the "Sel" controls hold the selection
 * style). The constructor fills the style, line-join and symbol combos once. Init then binds a
 * project, layer and both styles, passes project and layer to the rules and text sub-controls, and
 * copies each style value into its matching control. The symbol combos must be filled before Init
 * runs, because Init selects symbol items by comparing their stored file names. The Apply button
 * runs the OK handling and then redraws the project's map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.SymbolList;
using MelteDor.Tools;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Style;
using VectorData.Enums;
using VectorData.Geometry;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Dialog for editing the style of a polygon layer.
    /// </summary>
    public partial class FLayerStyleFormat : ValvaTo.Forms.FDlgOkCancel
    {
        /// <summary>
        /// Normal-state style whose values Init copies into the non-Sel controls; it also supplies
        /// the ApplicableTo list that checks items in the geometry filter.
        /// </summary>
        private PolygonStyle m_style;
        /// <summary>
        /// Selection-state style, copied into the controls whose names contain "Sel".
        /// </summary>
        private PolygonStyle m_selectionStyle;
        private ILayer m_layer;
        /// <summary>
        /// Set only in Init; BtnApplyClicked reads its Canvas, so Apply works only after Init has
        /// run.
        /// </summary>
        private MelteDor.Project.Project m_project;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private LayerFormatText flText;
        private ColorCtrl colOutline;
        private ColorCtrl colFill;
        private LineWidthCtrl ctrlForeLineStyle;
        private Label label8;
        private Label label9;
        private Label label3;
        private DevExpress.XtraEditors.ComboBoxEdit cbBrushStyle;
        private Label label6;
        private Label label5;
        private ColorCtrl colBackground;
        private Label label10;
        private Label label7;
        private Label label11;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupControl groupControl1;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label13;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelBrushStyle;
        private Label label14;
        private Label label15;
        private Label label16;
        private ColorCtrl colSelFill;
        private Label label17;
        private ColorCtrl colSelBackground;
        private Label label18;
        private GroupControl groupControl4;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label20;
        private Label label21;
        private ColorCtrl colSelOutline;
        private LineWidthCtrl ctrlSelForeLineStyle;
        private Label label22;
        private Label label23;
        private Label label24;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineStyle;
        private DevExpress.XtraEditors.SimpleButton btnCopyFillStyle;
        private DevExpress.XtraEditors.SimpleButton btnCopyOutlineStyle;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeColumnFillColor;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeSelColumnFillColor;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeColumnBgFillColor;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeColumnColor;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeSelColumnBgFillColor;
        private MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl cbeSelColorColumn;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcColumnLineWidth;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcColumnLineStyle;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcColumnBrushStyle;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcSelColumnBrushStyle;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcSelColumnLineWidth;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcSelColumnLineStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private MelteDor.Forms.Dlgs.Controls.LayerFormatRules ctrlRules;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSymbol;
        private DevExpress.Utils.ImageCollection ilSymbols;
        private DevExpress.XtraEditors.CheckEdit rbSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelSymbol;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolNo;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolPre;
        private DevExpress.XtraEditors.SimpleButton btnImportSymbol;
        private DevExpress.XtraEditors.SimpleButton btnSelImportSymbol;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineJoin;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineJoin;
        private TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraEditors.CheckedListBoxControl cbFilter;
        private TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.SpinEdit sePointSymbolSizeM;
        private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizeM;
        private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizePx;
        private DevExpress.XtraEditors.CheckEdit rbPointSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbPointSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbPointSymbol;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spPointRotation;
        private DevExpress.XtraEditors.SimpleButton btnImportPointStyle;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit sePointSymbolPxSize;
        private DevExpress.XtraEditors.CheckEdit rbPointSymbolSizeAbsM;
        private GroupControl groupControl6;
        private TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcPointColumnSymbolRotation;
        private TableLayoutPanel tableLayoutPanel11;
        private GroupControl groupControl7;
        private TableLayoutPanel tableLayoutPanel12;
        private MelteDor.Forms.Dlgs.Controls.ColumnCtrl cbcSelPointColumnSymbolRotation;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private GroupControl groupControl8;
        private DevExpress.XtraEditors.SimpleButton btnCopyStyle;
        private TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit rbSelPointSymbolSizeM;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.CheckEdit rbSelPointSymbolPre;
        private DevExpress.XtraEditors.CheckEdit rbSelPointSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelPointSymbol;
        private DevExpress.XtraEditors.SpinEdit spSelPointRotation;
        private DevExpress.XtraEditors.SimpleButton btnSelImportPointSymbol;
        private DevExpress.XtraEditors.CheckEdit rbSelPointSymbolSizePx;
        private DevExpress.XtraEditors.CheckEdit rbSelPointSymbolSizeAbsM;
        private DevExpress.XtraEditors.SpinEdit seSelPointSymbolSizeM;
        private DevExpress.XtraEditors.SpinEdit seSelPointSymbolPxSize;
        private DevExpress.Utils.ImageCollection ilPointSymbols;
        private DevExpress.XtraEditors.CheckEdit rbLineSymbolNo;
        private DevExpress.XtraEditors.CheckEdit rbLineSymbolSpec;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbLineSymbol;
        private DevExpress.Utils.ImageCollection ilLineSymbols;
        private DevExpress.XtraEditors.SimpleButton btnImportLineSymbol;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelLineSymbol;
        private DevExpress.XtraEditors.CheckEdit rbSelLineSymbolSpec;
        private DevExpress.XtraEditors.CheckEdit rbSelLineSymbolNo;
        private TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.SpinEdit seLineSymbolWidth;
        private DevExpress.XtraEditors.CheckEdit chbLineSymbolWidth;
        private TableLayoutPanel tableLayoutPanel15;
        private DevExpress.XtraEditors.SpinEdit seSelLineSymbolWidth;
        private DevExpress.XtraEditors.CheckEdit chbSelLineSymbolWidth;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage13;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private IList<IColumnListReceiver> m_columnChangedList;

        /// <summary>
        /// Builds the controls and fills every list whose content does not depend on a particular
        /// layer, so the same lists are ready before Init picks values from them.
        /// </summary>
        public FLayerStyleFormat()
        {
            // Creates all designer controls; each later step uses them, so it has to come first.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call
            this.ButtonApply = true;

            // Normal and selection combos get the same item set, so Init can match them against
            // either style in the same way.
            BrushStylesTools.InitCombo(cbBrushStyle);
            LineStylesTools.InitCombo(cbLineStyle);
            BrushStylesTools.InitCombo(cbSelBrushStyle);
            LineStylesTools.InitCombo(cbSelLineStyle);
            LineJoinTools.InitCombo(cbLineJoin);
            LineJoinTools.InitCombo(cbSelLineJoin);
            // Symbol combos are filled here, not in Init, because InitStyleSymbols and the other
            // symbol lookups search these item lists by file name.
            InitSymbolCombos();
            InitLineSymbolCombos();
            InitPointSymbolCombos();
            InitColumnListChangers();
            // Invokes the check-changed handlers directly with null sender and event args, so
            // those handlers cannot depend on either argument.
            this.rbLineSymbolSpec_CheckedChanged(null, null);
            this.rbSelLineSymbolNo_CheckedChanged(null, null);
        }

        /// <summary>
        /// Loads line-pattern bitmaps from the standard and custom line symbol folders into one
        /// shared image list and puts the same items into both the normal and selection line symbol
        /// combos.
        /// </summary>
        private void InitLineSymbolCombos()
        {
            icbLineSymbol.Properties.Items.Clear();
            icbSelLineSymbol.Properties.Items.Clear();

            // Each returned bitmap carries its file name in Tag; that name is the key used both to
            // load the scaled image and to look up the display text.
            foreach (Bitmap bmp in FactoryLayer.GetSymbolList(FactoryLayer.LineSymbolFolder, FactoryLayer.LineSymbolFolderCustom))
            {
                string filename = bmp.Tag.ToString();
                // The scaled image is requested at the size of ilSymbols, the polygon symbol image
                // list, and not at the size of ilLineSymbols.
                Bitmap imgScaled = FactoryLayer.This.GetLineSymbol(filename, this.ilSymbols.ImageSize.Width, this.ilSymbols.ImageSize.Height);
                // A symbol whose scaled image comes back null gets no image and no combo item, so
                // it cannot be chosen in this dialog.
                if (imgScaled != null)
                {
                    // The item refers to the image by its index in ilLineSymbols, so items and
                    // images must be added together in this order.
                    int imgIdx = this.ilLineSymbols.Images.Add(imgScaled);				
                    ImageComboBoxItem it = new ImageComboBoxItem(imgIdx);
                    // Only the file name, without folder, is stored as the item value; a style's
                    // LineSymbolFromFile has to hold the same bare name to be matched.
                    it.Value = Path.GetFileName(bmp.Tag.ToString());
                    it.Description = SymbolFileListFactory.This.GetText(FactoryLayer.LineSymbolFolder, filename);
                    icbLineSymbol.Properties.Items.Add(it);
                    // One item object is added to both combos; they share its value, image index
                    // and description.
                    icbSelLineSymbol.Properties.Items.Add(it);
                }
            }

            // Sorting is switched on after all items are added, so the final order follows the
            // combo's sorting rather than folder order.
            icbLineSymbol.Properties.Sorted = true;
            icbSelLineSymbol.Properties.Sorted = true;
        }

        /// <summary>
        /// Fills both polygon symbol combos from the standard and custom polygon symbol folders,
        /// using the folder bitmaps unscaled.
        /// </summary>
        private void InitSymbolCombos()
        {
            icbSymbol.Properties.Items.Clear();
            icbSelSymbol.Properties.Items.Clear();

            foreach (Bitmap bmp in FactoryLayer.GetSymbolList(FactoryLayer.PolygonSymbolFolder, FactoryLayer.PolygonSymbolFolderCustom))
            {
                // Unlike the line symbols there is no null check or rescale: every bitmap returned
                // is added, with its image index kept in the item.
                int imgIdx = this.ilSymbols.Images.Add(bmp);				
                ImageComboBoxItem it = new ImageComboBoxItem(imgIdx);
                // Value holds the bare file name; InitStyleSymbols compares PolygonSymbolFromFile
                // against exactly this string.
                it.Value = Path.GetFileName(bmp.Tag.ToString());
                it.Description = SymbolFileListFactory.This.GetText(FactoryLayer.PolygonSymbolFolder, bmp.Tag.ToString());
                icbSymbol.Properties.Items.Add(it);
                icbSelSymbol.Properties.Items.Add(it);
            }

            icbSymbol.Properties.Sorted = true;
            icbSelSymbol.Properties.Sorted = true;
        }

        /// <summary>
        /// Binds the dialog to one layer and its two styles, then loads every control from them. It
        /// assumes the constructor has already filled the combos.
        /// </summary>
        public void Init(MelteDor.Project.Project project, GisRenderer.Map map, ILayer layer, PolygonStyle style, PolygonStyle selectionStyle)
        {
            // The rules control receives only the normal style; the text control receives no style
            // at all.
            this.ctrlRules.Init(project, layer, style);
            this.flText.Init(project, layer);
            this.m_style = style;
            this.m_selectionStyle = selectionStyle;
            this.m_layer = layer;
            this.m_project = project;

            // Runs before the later combo and radio setup.
            InitLineStyleSymbols();

            // Line join is selected for both styles before the null test that guards the rest of
            // the loading.
            LineJoinTools.SelectValue(cbLineJoin, this.m_style.LineJoin);
            LineJoinTools.SelectValue(cbSelLineJoin, selectionStyle.LineJoin);

            // Everything inside this block is loaded only when a normal style was passed; the
            // selection style is read inside it without a separate test.
            if (this.m_style != null)
            {
                elName.Text = this.m_style.Name;
                DataProvider.Features.IFeatureDataColumnsCollection cols = layer.DataProvider.GetFeatureColumns();

                // Each column control gets the style's column setting for that attribute and, for
                // colors, the matching opacity setting, so a color can come from a layer column
                // instead of the fixed color below.
                this.cbeColumnFillColor.Init(project, layer, 
                    m_style.UseFillColorFromColumn, m_style.UseFillColorFromColumnOpacity);
                this.cbeSelColumnFillColor.Init(project, layer,
                    m_selectionStyle.UseFillColorFromColumn, m_selectionStyle.UseFillColorFromColumnOpacity);
                this.cbeColumnBgFillColor.Init(project, layer,
                    m_style.UseBgColorFromColumn, m_style.UseBgColorFromColumnOpacity);
                this.cbeColumnColor.Init(project, layer,
                    m_style.UseColorFromColumn, m_style.UseColorFromColumnOpacity);
                this.cbeSelColorColumn.Init(project, layer,
                    m_selectionStyle.UseColorFromColumn, m_selectionStyle.UseColorFromColumnOpacity);
                this.cbeSelColumnBgFillColor.Init(project, layer,
                    m_selectionStyle.UseBgColorFromColumn, m_selectionStyle.UseBgColorFromColumnOpacity);

                // Line width accepts NUMBER_TYPES columns and is typed as float; brush and line
                // style accept only DECIMAL_TYPES columns and are typed as int.
                this.cbcColumnLineWidth.Init(project, layer,
                    m_style.UseLineWidthFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
                this.cbcColumnBrushStyle.Init(project, layer,
                    m_style.UseBrushStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
                this.cbcColumnLineStyle.Init(project, layer,
                    m_style.UseLineStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
                this.cbcSelColumnLineWidth.Init(project, layer,
                    m_selectionStyle.UseLineWidthFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
                this.cbcSelColumnBrushStyle.Init(project, layer,
                    m_selectionStyle.UseBrushStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
                this.cbcSelColumnLineStyle.Init(project, layer,
                    m_selectionStyle.UseLineStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));

                // Fixed colors, pen width and width type are copied straight from the style,
                // keeping normal and selection values in separate controls.
                colBackground.Color = m_style.BackgroundBrushColor;
                colFill.Color = m_style.FillBrushColor;
                colOutline.Color = m_style.ForePenColor;
                ctrlForeLineStyle.LineWidth = m_style.ForePenWidth;
                ctrlForeLineStyle.LineWidthType = m_style.WidthType;

                colSelBackground.Color = m_selectionStyle.BackgroundBrushColor;
                colSelFill.Color = m_selectionStyle.FillBrushColor;
                colSelOutline.Color = m_selectionStyle.ForePenColor;
                ctrlSelForeLineStyle.LineWidth = m_selectionStyle.ForePenWidth;
                ctrlSelForeLineStyle.LineWidthType = m_selectionStyle.WidthType;

                // Picks the brush item whose HatchStyle equals the style's FillBrushStyle; the
                // first match wins, and if none matches the combo selection is left as it was.
                foreach (BrushStylesTools.BrushStyleItem it in cbBrushStyle.Properties.Items)
                {
                    if (it.HatchStyle == m_style.FillBrushStyle)
                    {
                        cbBrushStyle.SelectedItem = it;
                        break;
                    }
                }
                // Same lookup for the outline, matched by DashStyle against ForePenStyle.
                foreach (LineStylesTools.LineStyleItem it in this.cbLineStyle.Properties.Items)
                {
                    if (it.DashStyle == m_style.ForePenStyle)
                    {
                        cbLineStyle.SelectedItem = it;
                        break;
                    }
                }


                foreach (BrushStylesTools.BrushStyleItem it in this.cbSelBrushStyle.Properties.Items)
                {
                    if (it.HatchStyle == m_selectionStyle.FillBrushStyle)
                    {
                        cbSelBrushStyle.SelectedItem = it;
                        break;
                    }
                }
                foreach (LineStylesTools.LineStyleItem it in this.cbSelLineStyle.Properties.Items)
                {
                    if (it.DashStyle == m_selectionStyle.ForePenStyle)
                    {
                        cbSelLineStyle.SelectedItem = it;
                        break;
                    }
                }

                // Selects the stored polygon symbols first, then runs the radio handlers directly
                // so they act on the state InitStyleSymbols just set.
                InitStyleSymbols();
                rbSymbolPre_CheckedChanged(null, null);
                rbSelSymbolPre_CheckedChanged(null, null);

                // Rebuilds the filter list with seven geometry types; each is checked only when
                // the normal style's ApplicableTo contains it.
                cbFilter.Items.Clear();
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.Polygon);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.MultiPolygon);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.MultiPolygon25d);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.GeometryCollection);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.GeometryCollection25d);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.Unknown);
                AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType.Polygon25d);

                // Rotation columns accept NUMBER_TYPES and are typed as float, with an extra
                // argument of 0.
                cbcPointColumnSymbolRotation.Init(project, layer, 
                    style.UseSymbolRotationFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float), 0);
                cbcSelPointColumnSymbolRotation.Init(project, layer, 
                    selectionStyle.UseSymbolRotationFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float), 0);

                this.spPointRotation.EditValue = this.m_style.PointSymbolRotation;
                this.spSelPointRotation.EditValue = this.m_selectionStyle.PointSymbolRotation;

                InitPointStyleSymbols();
                // PointSymbolPxMScale is shown in sePointSymbolPxSize for WorldDistanceScreenBased
                // and in sePointSymbolSizeM for WorldDistanceWorldBased; for any other size type
                // neither spin edit is changed.
                if (m_style.SymbolSizeType == WidthTypes.WorldDistanceScreenBased)
                   this.sePointSymbolPxSize.Value = Convert.ToDecimal(m_style.PointSymbolPxMScale);
                else if (m_style.SymbolSizeType == WidthTypes.WorldDistanceWorldBased)
                    this.sePointSymbolSizeM.Value = Convert.ToDecimal(m_style.PointSymbolPxMScale);

                // The size type chooses the radio: WorldDistanceScreenBased checks
                // rbPointSymbolSizeM, ScreenPixelBased checks rbPointSymbolSizePx and
                // WorldDistanceWorldBased checks rbPointSymbolSizeAbsM.
                rbPointSymbolSizeM.Checked = m_style.SymbolSizeType == WidthTypes.WorldDistanceScreenBased;
                rbPointSymbolSizePx.Checked = m_style.SymbolSizeType == WidthTypes.ScreenPixelBased;
                rbPointSymbolSizeAbsM.Checked = m_style.SymbolSizeType == WidthTypes.WorldDistanceWorldBased;

                // Selection style follows the same mapping of size type to spin edit and radio as
                // the normal style.
                if (m_selectionStyle.SymbolSizeType == WidthTypes.WorldDistanceScreenBased)
                    this.seSelPointSymbolPxSize.Value = Convert.ToDecimal(m_selectionStyle.PointSymbolPxMScale);
                else if (m_selectionStyle.SymbolSizeType == WidthTypes.WorldDistanceWorldBased)
                    this.seSelPointSymbolSizeM.Value = Convert.ToDecimal(m_selectionStyle.PointSymbolPxMScale);

                rbSelPointSymbolSizeM.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.WorldDistanceScreenBased;
                rbSelPointSymbolSizePx.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.ScreenPixelBased;
                rbSelPointSymbolSizeAbsM.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.WorldDistanceWorldBased;

                // The two radios take opposite values from one test, so exactly one is checked: a
                // null or empty LineSymbolFromFile means no line symbol.
                this.rbLineSymbolSpec.Checked = !string.IsNullOrEmpty(m_style.LineSymbolFromFile);
                this.rbLineSymbolNo.Checked = string.IsNullOrEmpty(m_style.LineSymbolFromFile);
                this.rbSelLineSymbolSpec.Checked = !string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile);
                this.rbSelLineSymbolNo.Checked = string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile);

                // The width is shown even when it is not in use; the check box is set only for
                // widths above zero, so a width of 0 shows 0 with the box cleared.
                this.seLineSymbolWidth.Value = Convert.ToDecimal(m_style.LineSymbolWidth);
                this.chbLineSymbolWidth.Checked = m_style.LineSymbolWidth > 0;
                this.seSelLineSymbolWidth.Value = Convert.ToDecimal(m_selectionStyle.LineSymbolWidth);
                this.chbSelLineSymbolWidth.Checked = m_selectionStyle.LineSymbolWidth > 0;
            }
        }

        /// <summary>
        /// Adds one geometry type as an enabled checked-list item, using the enum value as the item
        /// value and its name as the text.
        /// </summary>
        private void AddFilterItem(VectorData.Geometry.AbstractGeometry.EGeometryType value)
        {
            // Reads m_style, so this may be called only after Init has stored the style.
            bool chk = this.m_style.ApplicableTo.Contains(value);
            cbFilter.Items.Add(value, value.ToString(),
                (chk) ? CheckState.Checked : CheckState.Unchecked, true);
        }


        /// <summary>
        /// Selects the stored polygon symbol in each combo and checks its "Pre" radio; a null or
        /// empty file name, or one not found among the items, leaves both untouched.
        /// </summary>
        private void InitStyleSymbols()
        {
            if (!string.IsNullOrEmpty(m_style.PolygonSymbolFromFile))
            {
                foreach (ImageComboBoxItem it in icbSymbol.Properties.Items)
                {
                    // Compares the bare file name stored in the item with the style's value using
                    // plain, case-sensitive string equality; for example, a stored "a.bmp" does
                    // not match "A.bmp".
                    if (it.Value.ToString() == m_style.PolygonSymbolFromFile)
                    {
                        icbSymbol.SelectedItem = it;
                        rbSymbolPre.Checked = true;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.m_selectionStyle.PolygonSymbolFromFile))
            {

                foreach (ImageComboBoxItem it in icbSelSymbol.Properties.Items)
                {
                    if (it.Value.ToString() == m_selectionStyle.PolygonSymbolFromFile)
                    {
                        icbSelSymbol.SelectedItem = it;
                        rbSelSymbolPre.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Apply reuses the OK handling and then redraws the map, so edits become visible while the
        /// dialog stays open.
        /// </summary>
        protected override void BtnApplyClicked()
        {
            // Runs before the redraw, so the map is drawn after the OK handling has run.
            BtnOkClicked();
            m_project.Canvas.RefreshMap();
        }

    }
}
