/*
 * Edits how a vector line layer is drawn. Two VectorStyle objects, the normal one and the one for
 * selected lines, are edited through paired sets of controls, and the layer's common, location,
 * label, text, hot link, column value and rule settings are edited through tab controls. The
 * constructor fills the fixed combos and links the column-list controls. Init must then load the
 * styles and the layer into the controls before the dialog is shown. BtnOkClicked writes every
 * control back into the same style objects and has each tab control save; Apply takes the same
 * path and then redraws the map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValvaTo.Forms;
using MelteDor.Project;
using MelteDor.Tools;
using GisRenderer.Layer;
using GisRenderer.Style;
using GisRenderer;
using VectorData.Enums;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.SymbolList;
using System.IO;
using DevExpress.XtraEditors.Repository;
using MelteDor.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Dialog that edits two line styles of one layer, the normal one and the one used for selected
    /// lines, plus the layer's shared settings on the other tabs. Nothing is written to the styles
    /// until OK or Apply.
    /// </summary>
    public class FLayerVectorFormat : FDlgOkCancel
    {
        /// <summary>
        /// The normal style that Init received. BtnOkClicked overwrites its fields directly, so it
        /// must be the caller's own instance.
        /// </summary>
        private VectorStyle m_style;
        /// <summary>
        /// The style for selected lines. It is written independently of m_style and never reads
        /// from it.
        /// </summary>
        private VectorStyle m_selectionStyle;
        /// <summary>
        /// Used only by Apply, which redraws through its Canvas.
        /// </summary>
        private Project.Project m_project;
        /// <summary>
        /// Passed to ctrlHotLink.Save and ctrlLabel.Save on OK.
        /// </summary>
        private ILayer m_layer;
        /// <summary>
        /// Null until InitColumnListChangers runs in the constructor. After that it holds every
        /// control that must reload the layer's columns when one of them changes the list.
        /// </summary>
        private IList<IColumnListReceiver> m_columnChangedList;        

        /// <summary>
        /// Everything here depends only on the designer controls and the symbol folder, not on a
        /// layer, so it runs once for each dialog instance before Init.
        /// </summary>
        public FLayerVectorFormat()
        {
            InitializeComponent();

            // Turns on the Apply button whose click is handled by BtnApplyClicked.
            ButtonApply = true;

            // The combos are filled here, before Init, because Init picks values in them through
            // SelectValue.
            LineStylesTools.InitCombo(cbLineStyle);
            LineStylesTools.InitCombo(cbSelLineStyle);

            LineCapTools.InitCombo(cbLineCapEnd);
            LineCapTools.InitCombo(cbLineCapStart);
            LineJoinTools.InitCombo(cbLineJoin);

            LineCapTools.InitCombo(cbSelLineCapEnd);
            LineCapTools.InitCombo(cbSelLineCapStart);
            LineJoinTools.InitCombo(cbSelLineJoin);

            // lfCommon shows its BoxKU part only when ProgramCore reports ModuleKUEnabled, while
            // BoxTheme and BoxMode are always on here. All three are set before lfCommon.Init runs
            // in Init.
            lfCommon.BoxKU = ProgramCore.This.ModuleKUEnabled;
            lfCommon.BoxTheme = true;
            lfCommon.BoxMode = true;

            // The symbol combos are filled before Init, because InitStyleSymbols looks up the
            // stored file among their items.
            InitSymbolCombos();
            // The column-change handlers are wired once here, so every receiver is already linked
            // when Init loads the columns.
            InitColumnListChangers();

        }

        /// <summary>
        /// Must be called before the dialog is shown. The style objects are edited in place by
        /// BtnOkClicked, so the caller sees the changes through its own references.
        /// </summary>
        public void Init(Project.Project project, Map map, ILayer layer, VectorStyle style, VectorStyle selectionStyle)
        {
            
            // These fields are set first because InitStyleSymbols, the radio handlers and
            // BtnOkClicked all read them.
            m_project = project;
            m_style = style;
            m_selectionStyle = selectionStyle;
            m_layer = layer;

            // Symbol items are selected before the radio buttons are set, so the symbol combos
            // already hold the stored file when they become enabled.
            InitStyleSymbols();
            // The enabled state is synced by hand here because setting Checked to the value it
            // already has raises no CheckedChanged. Without these calls the combos could keep
            // their designer state.
            rbSymbolNo_CheckedChanged(null, null);
            rbSelSymbolNo_CheckedChanged(null, null);

            // A style counts as symbol based exactly when LineSymbolFromFile is non-empty.
            // Otherwise the dash style combo is used.
            rbSymbolSpec.Checked = !string.IsNullOrEmpty(m_style.LineSymbolFromFile);
            rbSymbolNo.Checked = string.IsNullOrEmpty(m_style.LineSymbolFromFile);
            rbSelSymbolSpec.Checked = !string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile);
            rbSelSymbolNo.Checked = string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile);

            // Each tab control gets the layer here and writes back only when BtnOkClicked calls
            // its Save. ctrlRules also gets the normal style; the selection style goes to no tab
            // control.
            ctrlLabel.Init(layer);
            ctrlLocation.Init(m_project, layer);
            ctrlRules.Init(project, layer, style);
            lfCommon.Init(map, layer);
            lfText.Init(project, layer);
            ctrlHotLink.Init(project, layer);
            columnValuesCtrl.Init(project, layer);

            // Internal style 
            ctrlLineWidth.LineWidth = style.ForePenWidth;
            // The width and its unit type are loaded together and written back together.
            ctrlLineWidth.LineWidthType = style.WidthType;

            ctrlSelLineWidth.LineWidth = selectionStyle.ForePenWidth;
            ctrlSelLineWidth.LineWidthType = selectionStyle.WidthType;

            // The spin box always shows the stored width, so a style whose override is off shows 0
            // there.
            seLineSymbolWidth.Value = Convert.ToDecimal(style.LineSymbolWidth);
            // A stored symbol width of 0 means the override is off. BtnOkClicked writes 0 back
            // when the box is unchecked.
            chbLineSymbolWidth.Checked = style.LineSymbolWidth > 0;

            seSelLineSymbolWidth.Value = Convert.ToDecimal(selectionStyle.LineSymbolWidth);
            chbSelLineSymbolWidth.Checked = selectionStyle.LineSymbolWidth > 0;

            // Each colour control shows only its own style's pen colour.
            colEdit2.Color = style.ForePenColor;
            colSel.Color = selectionStyle.ForePenColor;
            
            // Its result is not used here; the call runs before any column control below is
            // initialised from the layer.
            layer.DataProvider.GetFeatureColumns();
            
            // The colour column and its opacity are loaded as a pair and written back as a pair in
            // BtnOkClicked.
            cbeColumnColor.Init(project, layer, m_style.UseColorFromColumn,m_style.UseColorFromColumnOpacity);
            cbeSelColumnColor.Init(project, layer, selectionStyle.UseColorFromColumn,selectionStyle.UseColorFromColumnOpacity);
            
            // The width column takes any numeric type and is read as float. The style column below
            // takes only DECIMAL_TYPES and is read as int.
            cbcColumnLineWidth.Init(project, layer, m_style.UseLineWidthFromColumn,
                ColumnCtrl.NUMBER_TYPES,
                typeof(float));

            cbcColumnLineStyle.Init(project, layer, m_style.UseLineStyleFromColumn,
                ColumnCtrl.DECIMAL_TYPES,
                typeof(int));

            // The selection style's column controls use the same type filters as the normal ones.
            cbcSelColumnLineWidth.Init(project, layer, selectionStyle.UseLineWidthFromColumn,
                ColumnCtrl.NUMBER_TYPES,
                typeof(float));

            cbcSelColumnLineStyle.Init(project, layer, selectionStyle.UseLineStyleFromColumn,
                 ColumnCtrl.DECIMAL_TYPES,
                 typeof(int));

            // SelectValue picks the item for the stored value in combos that the constructor has
            // already filled.
            LineCapTools.SelectValue(cbLineCapStart, m_style.LineCapStart);
            LineCapTools.SelectValue(cbLineCapEnd, m_style.LineCapEnd);
            LineJoinTools.SelectValue(cbLineJoin, m_style.LineJoin);

            LineCapTools.SelectValue(cbSelLineCapStart, selectionStyle.LineCapStart);
            LineCapTools.SelectValue(cbSelLineCapEnd, selectionStyle.LineCapEnd);
            LineJoinTools.SelectValue(cbSelLineJoin, selectionStyle.LineJoin);

            // The dash style is selected even when the symbol radio is on. The combo is then
            // disabled but holds the value in case the user switches back.
            LineStylesTools.SelectValue(cbLineStyle, m_style.ForePenStyle);
            LineStylesTools.SelectValue(cbSelLineStyle, m_selectionStyle.ForePenStyle);
        }

        /// <summary>
        /// Rebuilds both symbol combos from the files in the line symbol folder. A file for which
        /// no bitmap is returned is left out. Each item instance is shared by both combos, and its
        /// Value is the bare file name that is stored in LineSymbolFromFile.
        /// </summary>
        private void InitSymbolCombos()
        {
            // Clearing both combos lets this method run again after an import without leaving
            // duplicate items.
            icbSymbol.Properties.Items.Clear();
            icbSelSymbol.Properties.Items.Clear();
            // The "*.*" pattern lists every file in the folder. Which files become items depends
            // only on whether GetLineSymbol returns a bitmap.
            foreach (string file in Directory.GetFiles(FactoryLayer.LineSymbolFolder, "*.*"))
            {
                // Bitmaps are requested at the image list's size, so each one fits the slot it is
                // added to.
                System.Drawing.Bitmap bmp = FactoryLayer.This.GetLineSymbol(Path.GetFileName(file), ilSymbols.ImageSize.Width, ilSymbols.ImageSize.Height);
                if (bmp != null)
                {
                    // The index returned by the image list becomes the item's image index.
                    int index = ilSymbols.Images.Add(bmp);
                    ImageComboBoxItem cmbItem = new ImageComboBoxItem(index);
                    cmbItem.Value = Path.GetFileName(file);                    
                    // The text shown comes from SymbolFileListFactory for this folder and file
                    // name, while Value keeps the bare file name.
                    cmbItem.Description = SymbolFileListFactory.This.GetText(FactoryLayer.LineSymbolFolder, Path.GetFileName(file));
                    icbSymbol.Properties.Items.Add(cmbItem);
                    icbSelSymbol.Properties.Items.Add(cmbItem);
                }
            }
            // Sorting is switched on after filling, so the order comes from the combo and not from
            // the order in which the directory lists its files.
            icbSymbol.Properties.Sorted = true;
            icbSelSymbol.Properties.Sorted=true;
        }

        /// <summary>
        /// Selects the combo items whose file name equals the stored one. If the stored file is no
        /// longer in the folder, the combo keeps its current selection.
        /// </summary>
        private void InitStyleSymbols()
        {
            // An empty stored name leaves the combo as it is, and Init then checks rbSymbolNo.
            if (!string.IsNullOrEmpty(m_style.LineSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbSymbol.Properties.Items)
                {
                    // An exact, case-sensitive string comparison of the item's Value with the
                    // stored name.
                    if (item.Value.ToString() == m_style.LineSymbolFromFile)
                    {
                        icbSymbol.SelectedItem = item;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbSelSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_selectionStyle.LineSymbolFromFile)
                    {
                        icbSelSymbol.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the hot link tab can block OK here. The other tabs save whatever they hold.
        /// </summary>
        protected override bool ValidateInputs()
        {
            // Only ctrlHotLink's answer is used; base.ValidateInputs is not called here.
            bool valid = true;

            if (!ctrlHotLink.ValidateInputs())
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Both styles take all plain values first, then the tab controls save, and the symbol or
        /// dash style is decided last.
        /// </summary>
        protected override void BtnOkClicked()
        {
            // Values go straight into the caller's objects with no copy to roll back, so an
            // exception later in this method leaves the fields written so far changed.
            m_style.ForePenColor = colEdit2.Color;
            m_style.ForePenWidth = ctrlLineWidth.LineWidth;
            m_style.WidthType = ctrlLineWidth.LineWidthType;
            m_style.UseLineWidthFromColumn = cbcColumnLineWidth.SelectedColumn;
            // The colour column and its opacity are written as a pair, the same pair that Init
            // loaded.
            m_style.UseColorFromColumn = cbeColumnColor.ColorColumn;
            m_style.UseColorFromColumnOpacity = cbeColumnColor.Opacity;
            m_style.UseLineStyleFromColumn = cbcColumnLineStyle.SelectedColumn;
            m_style.LineCapStart = LineCapTools.GetValue(cbLineCapStart);
            m_style.LineCapEnd = LineCapTools.GetValue(cbLineCapEnd);
            m_style.LineJoin = LineJoinTools.GetValue(cbLineJoin);

            // Selection values come only from the selection controls. btnCopyOutlineStyle_Click is
            // the only link between the two sides.
            m_selectionStyle.ForePenColor = colSel.Color;
            m_selectionStyle.ForePenWidth = ctrlSelLineWidth.LineWidth;
            m_selectionStyle.WidthType = ctrlSelLineWidth.LineWidthType;
            m_selectionStyle.UseLineWidthFromColumn = cbcSelColumnLineWidth.SelectedColumn;
            m_selectionStyle.UseColorFromColumn = cbeSelColumnColor.ColorColumn;
            m_selectionStyle.UseColorFromColumnOpacity = cbeSelColumnColor.Opacity;
            m_selectionStyle.UseLineStyleFromColumn = cbcSelColumnLineStyle.SelectedColumn;
            m_selectionStyle.LineCapStart = LineCapTools.GetValue(cbSelLineCapStart);
            m_selectionStyle.LineCapEnd = LineCapTools.GetValue(cbSelLineCapEnd);
            m_selectionStyle.LineJoin = LineJoinTools.GetValue(cbSelLineJoin);

            // An unchecked symbol width box stores 0. This is the same sentinel that Init reads
            // back as unchecked.
            m_style.LineSymbolWidth = chbLineSymbolWidth.Checked ? Convert.ToSingle(seLineSymbolWidth.Value) : 0;
            // Example: checked with 2.5 stores 2.5; unchecked stores 0 whatever the spin box
            // shows. The checkbox is read even when the dash style radio has disabled it.
            m_selectionStyle.LineSymbolWidth = chbSelLineSymbolWidth.Checked ? Convert.ToSingle(seSelLineSymbolWidth.Value) : 0;

            // The tab controls save after the style's plain values are written. Only ctrlHotLink
            // and ctrlLabel get the layer here; the others save to what their Init gave them.
            lfCommon.Save();            
            lfText.Save();
            ctrlHotLink.Save(m_layer);
            ctrlRules.Save();
            ctrlLocation.Save();
            ctrlLabel.Save(m_layer);


            // The symbol fields and the dash style are cleared before one of them is set again, so
            // a style never keeps both a symbol and a dash style. If the symbol radio is checked
            // but no item is chosen, the style ends with neither a symbol nor a dash style and a
            // ForePenStyle of 0.
            m_style.LineBitmap = null;
            m_style.LineSymbolFromFile = null;
            m_style.ForePenStyle = 0;
            // The dash style combo is read only on the else branch. It must then hold a
            // LineStyleItem, or the cast fails.
            if (rbSymbolSpec.Checked && icbSymbol.SelectedItem != null)
            {
                // The item's Value is the bare file name that InitSymbolCombos put there.
                string name = ((icbSymbol.SelectedItem as ImageComboBoxItem).Value).ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    // InitLineSymbol receives the style and the file name; ForePenStyle stays 0
                    // unless that call changes it.
                    FactoryLayer.This.InitLineSymbol(m_style, name);
                }
            }
            else
            {
                m_style.ForePenStyle = ((LineStylesTools.LineStyleItem)cbLineStyle.SelectedItem).DashStyle;
            }
            // Same rule for the selection style. Its choice is independent of the normal style.
            m_selectionStyle.LineBitmap = null;
            m_selectionStyle.LineSymbolFromFile = null;
            m_selectionStyle.ForePenStyle = 0;
            if (rbSelSymbolSpec.Checked && icbSelSymbol.SelectedItem != null)
            {
                string name = ((icbSelSymbol.SelectedItem as ImageComboBoxItem).Value).ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    FactoryLayer.This.InitLineSymbol(m_selectionStyle, name);
                }

            }
            else
            {
                m_selectionStyle.ForePenStyle = ((LineStylesTools.LineStyleItem)cbSelLineStyle.SelectedItem).DashStyle;
            }
                        
        }


        /// <summary>
        /// Apply saves exactly as OK does but keeps the dialog open, then redraws the map so the
        /// result shows at once.
        /// </summary>
        protected override void BtnApplyClicked()
        {
            BtnOkClicked();
            // The map redraw is the only step Apply adds to OK's path.
            m_project.Canvas.RefreshMap();
        }



        /// <summary>
        /// Copies every normal-line setting into the selection controls only. Nothing is written to
        /// the styles until OK or Apply.
        /// </summary>
        private void btnCopyOutlineStyle_Click(object sender, EventArgs e)
        {
            // Copy from Outline

            chbSelLineSymbolWidth.Checked = chbLineSymbolWidth.Checked;
            // The value is copied even when the checkbox is off, so turning the box on later shows
            // the normal style's width.
            seSelLineSymbolWidth.Value= seLineSymbolWidth.Value;
            colSel.Color = colEdit2.Color;
            // Index copies rely on both combos of each pair having been filled by the same
            // InitCombo call, so equal indices mean equal values.
            cbSelLineStyle.SelectedIndex = cbLineStyle.SelectedIndex;
            // The width and its unit type are copied together, the same pair that Init and
            // BtnOkClicked handle.
            ctrlSelLineWidth.LineWidth = ctrlLineWidth.LineWidth;
            ctrlSelLineWidth.LineWidthType = ctrlLineWidth.LineWidthType;
            cbSelLineCapEnd.SelectedIndex = cbLineCapEnd.SelectedIndex;
            cbSelLineCapStart.SelectedIndex = cbLineCapStart.SelectedIndex;
            cbSelLineJoin.SelectedIndex = cbLineJoin.SelectedIndex;

            // The symbol is matched by file name because the two combos are separate editors. With
            // no symbol chosen on the normal side, the selection symbol is cleared.
            if (icbSymbol.SelectedItem != null)
            {
                string name = ((icbSymbol.SelectedItem as ImageComboBoxItem).Value).ToString();
                foreach (ImageComboBoxItem item in icbSelSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == name)
                    {
                        icbSelSymbol.SelectedItem = item;
                        break;
                    }
                }
            }
            else
            {
                icbSelSymbol.SelectedItem = null;
            }
            // The radios are set after the symbol item, so the CheckedChanged handler enables the
            // combo with its new item already in place.
            rbSelSymbolNo.Checked = rbSymbolNo.Checked;
            rbSelSymbolSpec.Checked = rbSymbolSpec.Checked;

            // Column choices are passed through SelectColumn, the same way for width, colour and
            // style.
            cbcSelColumnLineWidth.SelectColumn(cbcColumnLineWidth.SelectedColumn);
            cbeSelColumnColor.SelectColumn(cbeColumnColor.ColorColumn);
            // SelectColumn takes only the column, so the colour opacity is copied on its own.
            cbeSelColumnColor.Opacity = cbeColumnColor.Opacity;
            cbcSelColumnLineStyle.SelectColumn(cbcColumnLineStyle.SelectedColumn);
        }

        /// <summary>
        /// Wired to both radios of the group, so it runs for the button being unchecked and for the
        /// one being checked. It reads both states instead of the sender.
        /// </summary>
        private void rbSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            icbSymbol.Enabled = rbSymbolSpec.Checked; 
            cbLineStyle.Enabled = rbSymbolNo.Checked;

            // The symbol width override only matters for symbols, so its checkbox and spin box
            // follow the symbol radio. Their values are kept while they are disabled.
            chbLineSymbolWidth.Enabled = rbSymbolSpec.Checked;
            seLineSymbolWidth.Enabled = rbSymbolSpec.Checked;
        }

        /// <summary>
        /// Copies the chosen file into the custom symbol folder, asks for a description, then
        /// rebuilds the combos. File.Copy throws when a file of that name already exists, and the
        /// catch below shows that error.
        /// </summary>
        private void btnImportSymbol_Click(object sender, EventArgs e)
        {

            // The using block disposes the file dialog after the import, including on the early
            // return.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = ResourceTexts.symbol_import;
                dlg.Filter = ResourceTexts.symbol_imprt_filter;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string path = FactoryLayer.LineSymbolFolderCustom;
                        // The file is copied under its bare name into the custom symbol folder;
                        // the source file is not touched.
                        File.Copy(dlg.FileName, Path.Combine(path, Path.GetFileName(dlg.FileName)));

                        using (FSymbol symbolDlg = new FSymbol())
                        {
                            // FSymbol gets the source path, not the copied file.
                            symbolDlg.Init(dlg.FileName);
                            if (symbolDlg.ShowDialog(this) == DialogResult.OK)
                            {
                                // The list entry is recorded for the custom folder together with
                                // the description that was typed in.
                                SymbolFileListFactory.This.AddListItem(path, dlg.FileName, symbolDlg.Description);
                            }
                            else
                            {
                                // Cancelling the description dialog deletes the copied file again;
                                // no list entry is added and the combos are not rebuilt.
                                File.Delete(Path.Combine(path, Path.GetFileName(dlg.FileName)));
                                return;
                            }
                        }

                        InitSymbolCombos();
                        // The rebuild clears the items, so the stored selections are restored from
                        // the styles afterwards.
                        InitStyleSymbols();

                    }
                    catch (Exception ex)
                    {
                        // Any exception from copying, the description dialog or the rebuild ends
                        // here as an error message shown over this dialog.
                        Messages.ShowError(this, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The selection-side twin of rbSymbolNo_CheckedChanged. It is wired to both selection
        /// radios and reads both of their states.
        /// </summary>
        private void rbSelSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            icbSelSymbol.Enabled = rbSelSymbolSpec.Checked;
            cbSelLineStyle.Enabled = rbSelSymbolNo.Checked;

            chbSelLineSymbolWidth.Enabled = rbSelSymbolSpec.Checked;
            seSelLineSymbolWidth.Enabled = rbSelSymbolSpec.Checked;
        }

        #region Column List Changers

        /// <summary>
        /// Builds the list of controls that depend on the layer's column list. It is built only
        /// once, but the event handlers are subscribed on every call. Receivers that do not also
        /// implement IColumnListInvoker are refreshed but never raise the change themselves.
        /// </summary>
        private void InitColumnListChangers()
        {
            // The null check keeps a repeated call from adding the receivers twice; here only the
            // constructor calls this method.
            if (m_columnChangedList == null)
            {
                m_columnChangedList = new List<IColumnListReceiver>();
                m_columnChangedList.Add(cbcColumnLineStyle);
                m_columnChangedList.Add(cbcColumnLineWidth);
                m_columnChangedList.Add(cbcSelColumnLineStyle);
                m_columnChangedList.Add(cbcSelColumnLineWidth);
                m_columnChangedList.Add(cbeColumnColor);
                m_columnChangedList.Add(cbeSelColumnColor);
                m_columnChangedList.Add(ctrlRules);
                m_columnChangedList.Add(columnValuesCtrl);
                m_columnChangedList.Add(ctrlHotLink);
                m_columnChangedList.Add(lfText);                
            }

            IColumnListInvoker invoker;
            foreach (IColumnListReceiver rec in m_columnChangedList)
            {
                // Only receivers that also implement IColumnListInvoker get the handler.
                invoker = rec as IColumnListInvoker;
                if (invoker != null)
                {
                    invoker.ColumnListChanged += new EventHandler<EventArgs>(ctrl_ColumnListChanged);
                }
            }
        }


        /// <summary>
        /// When one control changes the column list, every other receiver reloads it. The sender is
        /// skipped because it already holds the new list.
        /// </summary>
        void ctrl_ColumnListChanged(object sender, EventArgs e)
        {
            // Example: when one of the ten listed controls raises the event, the other nine
            // refresh. The check compares object references.
            foreach (IColumnListReceiver rec in m_columnChangedList)
            {
                if (rec != sender) rec.RefreshColumnList();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container owns ilSymbols, so the symbol images are released with the dialog.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLayerVectorFormat));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSymbolSpec = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.colEdit2 = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
            this.ctrlLineWidth = new MelteDor.Forms.Dlgs.Controls.LineWidthCtrl();
            this.cbLineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.icbSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilSymbols = new DevExpress.Utils.ImageCollection(this.components);
            this.btnImportSymbol = new DevExpress.XtraEditors.SimpleButton();
            this.rbSymbolNo = new DevExpress.XtraEditors.CheckEdit();
            this.cbLineCapStart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbLineCapEnd = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbLineJoin = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.seLineSymbolWidth = new DevExpress.XtraEditors.SpinEdit();
            this.chbLineSymbolWidth = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbeColumnColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbcColumnLineWidth = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            this.cbcColumnLineStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            this.dlgFont = new System.Windows.Forms.FontDialog();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lfCommon = new MelteDor.Forms.Dlgs.Controls.LayerFormatCommon();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlLocation = new MelteDor.Forms.Dlgs.Controls.LayerFormatLocation();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.btnCopyOutlineStyle = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.seSelLineSymbolWidth = new DevExpress.XtraEditors.SpinEdit();
            this.chbSelLineSymbolWidth = new DevExpress.XtraEditors.CheckEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.rbSelSymbolSpec = new DevExpress.XtraEditors.CheckEdit();
            this.rbSelSymbolNo = new DevExpress.XtraEditors.CheckEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.colSel = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
            this.ctrlSelLineWidth = new MelteDor.Forms.Dlgs.Controls.LineWidthCtrl();
            this.cbSelLineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.icbSelSymbol = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbSelLineCapStart = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSelLineCapEnd = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbSelLineJoin = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.cbeSelColumnColor = new MelteDor.Forms.Dlgs.Controls.ColorColumnCtrl();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbcSelColumnLineWidth = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            this.cbcSelColumnLineStyle = new MelteDor.Forms.Dlgs.Controls.ColumnCtrl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.lfText = new MelteDor.Forms.Dlgs.Controls.LayerFormatText();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlHotLink = new MelteDor.Forms.Dlgs.Controls.LayerFormatHotLink();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.columnValuesCtrl = new MelteDor.Forms.Dlgs.Controls.ColumnValuesCtrl();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlRules = new MelteDor.Forms.Dlgs.Controls.LayerFormatRules();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.ctrlLabel = new MelteDor.Forms.Dlgs.Controls.LayerFormatLabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineCapStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineCapEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seLineSymbolWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbLineSymbolWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage8.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seSelLineSymbolWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSelLineSymbolWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineCapStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineCapEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.rbSymbolSpec, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.colEdit2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ctrlLineWidth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbLineStyle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.icbSymbol, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnImportSymbol, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.rbSymbolNo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbLineCapStart, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbLineCapEnd, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbLineJoin, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbSymbolSpec
            // 
            resources.ApplyResources(this.rbSymbolSpec, "rbSymbolSpec");
            this.rbSymbolSpec.Name = "rbSymbolSpec";
            this.rbSymbolSpec.Properties.AutoWidth = true;
            this.rbSymbolSpec.Properties.Caption = resources.GetString("rbSymbolSpec.Properties.Caption");
            this.rbSymbolSpec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSymbolSpec.Properties.RadioGroupIndex = 0;
            this.rbSymbolSpec.TabStop = false;
            this.rbSymbolSpec.CheckedChanged += new System.EventHandler(this.rbSymbolNo_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // colEdit2
            // 
            resources.ApplyResources(this.colEdit2, "colEdit2");
            this.colEdit2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tableLayoutPanel1.SetColumnSpan(this.colEdit2, 2);
            this.colEdit2.Name = "colEdit2";
            // 
            // ctrlLineWidth
            // 
            resources.ApplyResources(this.ctrlLineWidth, "ctrlLineWidth");
            this.ctrlLineWidth.LineWidth = 0F;
            this.ctrlLineWidth.LineWidthType = VectorData.Enums.WidthTypes.Screen;
            this.ctrlLineWidth.Name = "ctrlLineWidth";
            // 
            // cbLineStyle
            // 
            resources.ApplyResources(this.cbLineStyle, "cbLineStyle");
            this.cbLineStyle.Name = "cbLineStyle";
            this.cbLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineStyle.Properties.Buttons")))),
            });
            this.cbLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // icbSymbol
            // 
            resources.ApplyResources(this.icbSymbol, "icbSymbol");
            this.icbSymbol.Name = "icbSymbol";
            this.icbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSymbol.Properties.Buttons"))))});
            this.icbSymbol.Properties.SmallImages = this.ilSymbols;
            // 
            // ilSymbols
            // 
            resources.ApplyResources(this.ilSymbols, "ilSymbols");
            this.ilSymbols.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSymbols.ImageStream")));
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
            this.rbSymbolNo.Properties.AutoWidth = true;
            this.rbSymbolNo.Properties.Caption = resources.GetString("rbSymbolNo.Properties.Caption");
            this.rbSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSymbolNo.Properties.RadioGroupIndex = 0;
            this.rbSymbolNo.CheckedChanged += new System.EventHandler(this.rbSymbolNo_CheckedChanged);
            // 
            // cbLineCapStart
            // 
            resources.ApplyResources(this.cbLineCapStart, "cbLineCapStart");
            this.cbLineCapStart.Name = "cbLineCapStart";
            this.cbLineCapStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineCapStart.Properties.Buttons")))),
            });
            this.cbLineCapStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbLineCapEnd
            // 
            resources.ApplyResources(this.cbLineCapEnd, "cbLineCapEnd");
            this.cbLineCapEnd.Name = "cbLineCapEnd";
            this.cbLineCapEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineCapEnd.Properties.Buttons")))),
            });
            this.cbLineCapEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbLineJoin
            // 
            resources.ApplyResources(this.cbLineJoin, "cbLineJoin");
            this.cbLineJoin.Name = "cbLineJoin";
            this.cbLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLineJoin.Properties.Buttons")))),
            });
            this.cbLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.seLineSymbolWidth, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.chbLineSymbolWidth, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // seLineSymbolWidth
            // 
            resources.ApplyResources(this.seLineSymbolWidth, "seLineSymbolWidth");
            this.seLineSymbolWidth.Name = "seLineSymbolWidth";
            this.seLineSymbolWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // chbLineSymbolWidth
            // 
            resources.ApplyResources(this.chbLineSymbolWidth, "chbLineSymbolWidth");
            this.chbLineSymbolWidth.Name = "chbLineSymbolWidth";
            this.chbLineSymbolWidth.Properties.AutoWidth = true;
            this.chbLineSymbolWidth.Properties.Caption = resources.GetString("chbLineSymbolWidth.Properties.Caption");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cbeColumnColor, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbcColumnLineWidth, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbcColumnLineStyle, 1, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // cbeColumnColor
            // 
            resources.ApplyResources(this.cbeColumnColor, "cbeColumnColor");
            this.cbeColumnColor.Name = "cbeColumnColor";
            this.cbeColumnColor.Opacity = 0;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // cbcColumnLineWidth
            // 
            resources.ApplyResources(this.cbcColumnLineWidth, "cbcColumnLineWidth");
            this.cbcColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
            this.cbcColumnLineWidth.Name = "cbcColumnLineWidth";
            // 
            // cbcColumnLineStyle
            // 
            resources.ApplyResources(this.cbcColumnLineStyle, "cbcColumnLineStyle");
            this.cbcColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
            this.cbcColumnLineStyle.Name = "cbcColumnLineStyle";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.xtraTabPage1;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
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
            this.xtraTabPage1.Controls.Add(this.lfCommon);
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // lfCommon
            // 
            resources.ApplyResources(this.lfCommon, "lfCommon");
            this.lfCommon.BoxKU = false;
            this.lfCommon.BoxMode = false;
            this.lfCommon.BoxTheme = false;
            this.lfCommon.MinimumSize = new System.Drawing.Size(100, 0);
            this.lfCommon.Name = "lfCommon";
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.ctrlLocation);
            this.xtraTabPage8.Name = "xtraTabPage8";
            resources.ApplyResources(this.xtraTabPage8, "xtraTabPage8");
            // 
            // ctrlLocation
            // 
            resources.ApplyResources(this.ctrlLocation, "ctrlLocation");
            this.ctrlLocation.MinimumSize = new System.Drawing.Size(400, 0);
            this.ctrlLocation.Name = "ctrlLocation";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.tableLayoutPanel4);
            this.xtraTabPage6.Name = "xtraTabPage6";
            resources.ApplyResources(this.xtraTabPage6, "xtraTabPage6");
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.groupControl3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupControl4, 0, 2);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.btnCopyOutlineStyle);
            this.groupControl3.Controls.Add(this.tableLayoutPanel5);
            this.groupControl3.Name = "groupControl3";
            // 
            // btnCopyOutlineStyle
            // 
            resources.ApplyResources(this.btnCopyOutlineStyle, "btnCopyOutlineStyle");
            this.btnCopyOutlineStyle.Name = "btnCopyOutlineStyle";
            this.btnCopyOutlineStyle.Click += new System.EventHandler(this.btnCopyOutlineStyle_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.label16, 0, 7);
            this.tableLayoutPanel5.Controls.Add(this.rbSelSymbolSpec, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.rbSelSymbolNo, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.colSel, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.ctrlSelLineWidth, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.cbSelLineStyle, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.icbSelSymbol, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label14, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.label15, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.cbSelLineCapStart, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.cbSelLineCapEnd, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.cbSelLineJoin, 1, 7);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.seSelLineSymbolWidth, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.chbSelLineSymbolWidth, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // seSelLineSymbolWidth
            // 
            resources.ApplyResources(this.seSelLineSymbolWidth, "seSelLineSymbolWidth");
            this.seSelLineSymbolWidth.Name = "seSelLineSymbolWidth";
            this.seSelLineSymbolWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // chbSelLineSymbolWidth
            // 
            resources.ApplyResources(this.chbSelLineSymbolWidth, "chbSelLineSymbolWidth");
            this.chbSelLineSymbolWidth.Name = "chbSelLineSymbolWidth";
            this.chbSelLineSymbolWidth.Properties.AutoWidth = true;
            this.chbSelLineSymbolWidth.Properties.Caption = resources.GetString("chbSelLineSymbolWidth.Properties.Caption");
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // rbSelSymbolSpec
            // 
            resources.ApplyResources(this.rbSelSymbolSpec, "rbSelSymbolSpec");
            this.rbSelSymbolSpec.Name = "rbSelSymbolSpec";
            this.rbSelSymbolSpec.Properties.AutoWidth = true;
            this.rbSelSymbolSpec.Properties.Caption = resources.GetString("rbSelSymbolSpec.Properties.Caption");
            this.rbSelSymbolSpec.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelSymbolSpec.Properties.RadioGroupIndex = 0;
            this.rbSelSymbolSpec.TabStop = false;
            this.rbSelSymbolSpec.CheckedChanged += new System.EventHandler(this.rbSelSymbolNo_CheckedChanged);
            // 
            // rbSelSymbolNo
            // 
            resources.ApplyResources(this.rbSelSymbolNo, "rbSelSymbolNo");
            this.rbSelSymbolNo.Name = "rbSelSymbolNo";
            this.rbSelSymbolNo.Properties.AutoWidth = true;
            this.rbSelSymbolNo.Properties.Caption = resources.GetString("rbSelSymbolNo.Properties.Caption");
            this.rbSelSymbolNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbSelSymbolNo.Properties.RadioGroupIndex = 0;
            this.rbSelSymbolNo.CheckedChanged += new System.EventHandler(this.rbSelSymbolNo_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // colSel
            // 
            resources.ApplyResources(this.colSel, "colSel");
            this.colSel.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colSel.Name = "colSel";
            // 
            // ctrlSelLineWidth
            // 
            resources.ApplyResources(this.ctrlSelLineWidth, "ctrlSelLineWidth");
            this.ctrlSelLineWidth.LineWidth = 0F;
            this.ctrlSelLineWidth.LineWidthType = VectorData.Enums.WidthTypes.Screen;
            this.ctrlSelLineWidth.Name = "ctrlSelLineWidth";
            // 
            // cbSelLineStyle
            // 
            resources.ApplyResources(this.cbSelLineStyle, "cbSelLineStyle");
            this.cbSelLineStyle.Name = "cbSelLineStyle";
            this.cbSelLineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineStyle.Properties.Buttons"))))});
            this.cbSelLineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // icbSelSymbol
            // 
            resources.ApplyResources(this.icbSelSymbol, "icbSelSymbol");
            this.icbSelSymbol.Name = "icbSelSymbol";
            this.icbSelSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("icbSelSymbol.Properties.Buttons"))))});
            this.icbSelSymbol.Properties.SmallImages = this.ilSymbols;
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
            // cbSelLineCapStart
            // 
            resources.ApplyResources(this.cbSelLineCapStart, "cbSelLineCapStart");
            this.cbSelLineCapStart.Name = "cbSelLineCapStart";
            this.cbSelLineCapStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineCapStart.Properties.Buttons"))))});
            this.cbSelLineCapStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbSelLineCapEnd
            // 
            resources.ApplyResources(this.cbSelLineCapEnd, "cbSelLineCapEnd");
            this.cbSelLineCapEnd.Name = "cbSelLineCapEnd";
            this.cbSelLineCapEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineCapEnd.Properties.Buttons"))))});
            this.cbSelLineCapEnd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cbSelLineJoin
            // 
            resources.ApplyResources(this.cbSelLineJoin, "cbSelLineJoin");
            this.cbSelLineJoin.Name = "cbSelLineJoin";
            this.cbSelLineJoin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSelLineJoin.Properties.Buttons"))))});
            this.cbSelLineJoin.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // groupControl4
            // 
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Controls.Add(this.tableLayoutPanel6);
            this.groupControl4.Name = "groupControl4";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.cbeSelColumnColor, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineWidth, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.cbcSelColumnLineStyle, 1, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // cbeSelColumnColor
            // 
            resources.ApplyResources(this.cbeSelColumnColor, "cbeSelColumnColor");
            this.cbeSelColumnColor.Name = "cbeSelColumnColor";
            this.cbeSelColumnColor.Opacity = 0;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cbcSelColumnLineWidth
            // 
            resources.ApplyResources(this.cbcSelColumnLineWidth, "cbcSelColumnLineWidth");
            this.cbcSelColumnLineWidth.MinimumSize = new System.Drawing.Size(80, 20);
            this.cbcSelColumnLineWidth.Name = "cbcSelColumnLineWidth";
            // 
            // cbcSelColumnLineStyle
            // 
            resources.ApplyResources(this.cbcSelColumnLineStyle, "cbcSelColumnLineStyle");
            this.cbcSelColumnLineStyle.MinimumSize = new System.Drawing.Size(80, 20);
            this.cbcSelColumnLineStyle.Name = "cbcSelColumnLineStyle";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.lfText);
            this.xtraTabPage3.Name = "xtraTabPage3";
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            // 
            // lfText
            // 
            resources.ApplyResources(this.lfText, "lfText");
            this.lfText.MinimumSize = new System.Drawing.Size(200, 0);
            this.lfText.Name = "lfText";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.ctrlHotLink);
            this.xtraTabPage4.Name = "xtraTabPage4";
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            // 
            // ctrlHotLink
            // 
            resources.ApplyResources(this.ctrlHotLink, "ctrlHotLink");
            this.ctrlHotLink.MinimumSize = new System.Drawing.Size(200, 0);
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
            resources.ApplyResources(this.ctrlLabel, "ctrlLabel");
            this.ctrlLabel.MinimumSize = new System.Drawing.Size(350, 0);
            this.ctrlLabel.Name = "ctrlLabel";
            // 
            // FLayerVectorFormat
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FLayerVectorFormat";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineCapStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineCapEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineJoin.Properties)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seLineSymbolWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbLineSymbolWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage8.ResumeLayout(false);
            this.xtraTabPage8.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage6.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seSelLineSymbolWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSelLineSymbolWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelSymbolNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbSelSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineCapStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineCapEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelLineJoin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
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

        /// <summary>
        /// The container passed to ilSymbols when it is created; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.FontDialog dlgFont;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Controls.LayerFormatCommon lfCommon;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Controls.LayerFormatText lfText;
        private Controls.ColorCtrl colEdit2;
        private Controls.LineWidthCtrl ctrlLineWidth;
        private Controls.LayerFormatHotLink ctrlHotLink;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private Controls.ColumnValuesCtrl columnValuesCtrl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineStyle;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Controls.ColorCtrl colSel;
        private Controls.LineWidthCtrl ctrlSelLineWidth;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineStyle;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.SimpleButton btnCopyOutlineStyle;
        /// <summary>
        /// Holds the normal style's colour column together with its opacity.
        /// </summary>
        private Controls.ColorColumnCtrl cbeColumnColor;
        private Controls.ColorColumnCtrl cbeSelColumnColor;
        /// <summary>
        /// Column to read the line width from for each feature; Init offers only NUMBER_TYPES.
        /// </summary>
        private Controls.ColumnCtrl cbcColumnLineWidth;
        private Controls.ColumnCtrl cbcColumnLineStyle;
        private Controls.ColumnCtrl cbcSelColumnLineWidth;
        private Controls.ColumnCtrl cbcSelColumnLineStyle;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private Controls.LayerFormatRules ctrlRules;
        /// <summary>
        /// Image list shared by both symbol combos. InitSymbolCombos adds one image for each symbol
        /// file, and the items refer to these images by index.
        /// </summary>
        private DevExpress.Utils.ImageCollection ilSymbols;
        /// <summary>
        /// The Value of each item is a symbol file name. The selection counts only while
        /// rbSymbolSpec is checked.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSymbol;
        private DevExpress.XtraEditors.SimpleButton btnImportSymbol;
        /// <summary>
        /// Radio CheckEdit that chooses the dash style combo over a symbol; rbSymbolSpec is the
        /// other member of its pair.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit rbSymbolNo;
        private DevExpress.XtraEditors.CheckEdit rbSymbolSpec;
        /// <summary>
        /// Selection-side radio that chooses a symbol, paired with rbSelSymbolNo.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolSpec;
        private DevExpress.XtraEditors.CheckEdit rbSelSymbolNo;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbSelSymbol;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private Controls.LayerFormatLocation ctrlLocation;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private Controls.LayerFormatLabel ctrlLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineCapStart;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineCapEnd;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.ComboBoxEdit cbLineJoin;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineCapStart;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineCapEnd;
        private DevExpress.XtraEditors.ComboBoxEdit cbSelLineJoin;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Checked means the style keeps its own symbol width; unchecked stores 0.
        /// </summary>
        private CheckEdit chbLineSymbolWidth;
        private SpinEdit seLineSymbolWidth;
        private TableLayoutPanel tableLayoutPanel8;
        private SpinEdit seSelLineSymbolWidth;
        /// <summary>
        /// Selection-side twin of chbLineSymbolWidth. Unchecked stores 0 in the selection style.
        /// </summary>
        private CheckEdit chbSelLineSymbolWidth;
    }
}
