/*
 * Edits a polygon layer's normal style and its selection style side by side, and hands the other
 * tabs (common, location, text, hot link, column values, rules, label) to child controls. The
 * constructor fills the combos and wires the column controls together; Init must then be called
 * before the dialog is shown, to pass the layer and styles to the child controls and copy style
 * values into the editors. BtnOkClicked writes the editors back into the same two style objects
 * and then asks each child control to save. Apply runs that same save path and then redraws the
 * map. Choosing a file symbol turns off the fill, brush and background editors. Column-bound
 * controls are linked so that a column list change raised by one is passed on to the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Project;
using MelteDor.SymbolList;
using MelteDor.Tools;
using GisRenderer.Layer;
using GisRenderer.Style;
using MelteDor.Properties;
using VectorData.Enums;

namespace MelteDor.Forms.Dlgs
{
    public partial class FLayerPolygonFormat : ValvaTo.Forms.FDlgOkCancel
    {
        #region vars

        /// <summary>
        /// Both styles are the caller's own objects given to Init; BtnOkClicked sets their
        /// properties in place, so the caller sees the edits through its own references.
        /// </summary>
        private PolygonStyle m_style;
        private PolygonStyle m_selectionStyle;

        /// <summary>
        /// The layer is kept for the hot link and label saves, which take it as an argument; the
        /// project is kept for the canvas refresh on Apply.
        /// </summary>
        private ILayer m_layer;
        private Project.Project m_project;

        /// <summary>
        /// Built once in InitColumnListChangers and read by ctrl_ColumnListChanged to pass a column
        /// list change on to every other receiver.
        /// </summary>
        private IList<MelteDor.Forms.Dlgs.Controls.IColumnListReceiver> m_columnChangedList;

        #endregion

        /// <summary>
        /// The combos are filled here, before Init runs, so that the SelectValue calls in Init can
        /// find the items they select.
        /// </summary>
        public FLayerPolygonFormat()
        {
            InitializeComponent();

            this.ButtonApply = true;

            BrushStylesTools.InitCombo(cbBrushStyle);
            LineStylesTools.InitCombo(cbLineStyle);

            BrushStylesTools.InitCombo(cbSelBrushStyle);
            LineStylesTools.InitCombo(cbSelLineStyle);

            LineJoinTools.InitCombo(cbLineJoin);
            LineJoinTools.InitCombo(cbSelLineJoin);

            // The KU box follows the program-wide module flag, while the theme and mode boxes are
            // always on for polygon layers.
            flCommon.BoxKU = ProgramCore.This.ModuleKUEnabled;
            flCommon.BoxTheme = true;
            flCommon.BoxMode = true;

            // init symbolů
            InitSymbolCombos();

            //chnage list handling
            InitColumnListChangers();
        }

        /// <summary>
        /// Both symbol combos share one list of items built from the symbol folders. Each bitmap is
        /// added to ilSymbols and its item uses the index that Add returns, so image and item stay
        /// matched even when this is rerun after an import and images are appended. The item value
        /// is only the file name, which is what InitStyleSymbols compares against
        /// PolygonSymbolFromFile.
        /// </summary>
        private void InitSymbolCombos()
        {
            icbSymbol.Properties.Items.Clear();
            icbSelSymbol.Properties.Items.Clear();
            foreach (Bitmap b in FactoryLayer.GetSymbolList(FactoryLayer.PolygonSymbolFolder,
                FactoryLayer.PolygonSymbolFolderCustom))
            {
                int i = ilSymbols.Images.Add(b);
                ImageComboBoxItem imgCmbItem = new ImageComboBoxItem(i);
                imgCmbItem.Value = Path.GetFileName(b.Tag.ToString());
                imgCmbItem.Description = SymbolFileListFactory.This.GetText(FactoryLayer.PolygonSymbolFolder, b.Tag.ToString());
                icbSymbol.Properties.Items.Add(imgCmbItem);
                // The same item instance goes into both combos, so the normal and selection
                // choices come from one list.
                icbSelSymbol.Properties.Items.Add(imgCmbItem);
            }
            // Sorting is turned on after filling, so the order shown need not follow ilSymbols;
            // each item carries its own image index.
            icbSymbol.Properties.Sorted = true;
            icbSelSymbol.Properties.Sorted = true;
        }

        /// <summary>
        /// Init hands the layer to every tab control first, then stores the styles and copies their
        /// values into the editors. The rules control also gets the normal style. Both style
        /// arguments are read here.
        /// </summary>
        public void Init(Project.Project project, GisRenderer.Map map, ILayer layer, PolygonStyle style, PolygonStyle selectionStyle)
        {
            ctrlRules.Init(project, layer, style);

            flCommon.Init(map, layer);
            flText.Init(project, layer);
            ctrlHotLink.Init(project, layer);
            columnValuesCtrl.Init(project, layer);
            ctrlLocation.Init(project, layer);
            ctrlLabel.Init(layer);

            this.m_style = style;
            this.m_selectionStyle = selectionStyle;

            this.m_layer = layer;
            this.m_project = project;

            // Line join is selected for both styles before the other editors are filled.
            LineJoinTools.SelectValue(cbLineJoin, this.m_style.LineJoin);
            LineJoinTools.SelectValue(cbSelLineJoin, selectionStyle.LineJoin);

            if (m_style != null)
            {
                DataProvider.Features.IFeatureDataColumnsCollection dataColumns = layer.DataProvider.GetFeatureColumns();

                // Each column control gets the column currently bound in the style, plus its
                // opacity, so the dialog opens showing the existing bindings.
                cbeColumnFillColor.Init(project, layer, m_style.UseFillColorFromColumn, m_style.UseFillColorFromColumnOpacity);
                cbeSelColumnFillColor.Init(project, layer, m_selectionStyle.UseFillColorFromColumn, m_selectionStyle.UseFillColorFromColumnOpacity);

                cbeColumnBgFillColor.Init(project, layer, m_style.UseBgColorFromColumn, m_style.UseBgColorFromColumnOpacity);

                cbeColumnColor.Init(project, layer, m_style.UseColorFromColumn, m_style.UseColorFromColumnOpacity);
                cbeSelColorColumn.Init(project, layer, m_selectionStyle.UseColorFromColumn, m_selectionStyle.UseColorFromColumnOpacity);

                cbeSelColumnBgFillColor.Init(project, layer, m_selectionStyle.UseBgColorFromColumn, m_selectionStyle.UseBgColorFromColumnOpacity);

                // Line width can bind to any numeric column and is read as float. Brush style and
                // line style bind only to integer-type columns and are read as int.
                cbcColumnLineWidth.Init(project, layer, m_style.UseLineWidthFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
                cbcColumnBrushStyle.Init(project, layer, m_style.UseBrushStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
                cbcColumnLineStyle.Init(project, layer, m_style.UseLineStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));

                cbcSelColumnLineWidth.Init(project, layer, m_selectionStyle.UseLineWidthFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float));
                cbcSelColumnBrushStyle.Init(project, layer, m_selectionStyle.UseBrushStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));
                cbcSelColumnLineStyle.Init(project, layer, m_selectionStyle.UseLineStyleFromColumn, ColumnCtrl.DECIMAL_TYPES, typeof(int));

                // Plain colours and pen values are copied after the column bindings. Each value
                // also stays in the style until BtnOkClicked overwrites it.
                this.colBackground.Color = this.m_style.BackgroundBrushColor;
                this.colFill.Color = this.m_style.FillBrushColor;
                this.colOutline.Color = this.m_style.ForePenColor;
                this.ctrlForeLineStyle.LineWidth = this.m_style.ForePenWidth;
                this.ctrlForeLineStyle.LineWidthType = this.m_style.WidthType;

                this.colSelBackground.Color = selectionStyle.BackgroundBrushColor;
                this.colSelFill.Color = selectionStyle.FillBrushColor;
                this.colSelOutline.Color = selectionStyle.ForePenColor;
                this.ctrlSelForeLineStyle.LineWidth = selectionStyle.ForePenWidth;
                this.ctrlSelForeLineStyle.LineWidthType = selectionStyle.WidthType;

                BrushStylesTools.SelectValue(this.cbBrushStyle, this.m_style.FillBrushStyle);
                BrushStylesTools.SelectValue(this.cbSelBrushStyle, selectionStyle.FillBrushStyle);

                LineStylesTools.SelectValue(this.cbLineStyle, this.m_style.ForePenStyle);
                LineStylesTools.SelectValue(this.cbSelLineStyle, selectionStyle.ForePenStyle);

                //symbol
                InitStyleSymbols();
                // The handlers ignore their sender, so null works. They are called directly
                // because InitStyleSymbols checks nothing when no stored symbol matches, and then
                // no CheckedChanged event would set the editors' enabled state.
                rbSymbolPre_CheckedChanged(null, null);
                rbSelSymbolPre_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Finds the stored symbol by file name and, if it matches, selects it and checks the
        /// symbol radio button. If the name is empty or not in the list, the combo and radios are
        /// left as they are. This also runs after an import, where it restores the selection from
        /// the saved style.
        /// </summary>
        private void InitStyleSymbols()
        {
            if (!String.IsNullOrEmpty(this.m_style.PolygonSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in this.icbSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == this.m_style.PolygonSymbolFromFile)
                    {
                        this.icbSymbol.SelectedItem = item;
                        this.rbSymbolPre.Checked = true;
                        break;
                    }
                }
            }
            if (!String.IsNullOrEmpty(this.m_selectionStyle.PolygonSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in this.icbSelSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == this.m_selectionStyle.PolygonSymbolFromFile)
                    {
                        this.icbSelSymbol.SelectedItem = item;
                        this.rbSelSymbolPre.Checked = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the hot link tab takes part in validation; the other tabs are not checked before
        /// saving.
        /// </summary>
        protected override bool ValidateInputs()
        {
            return ctrlHotLink.ValidateInputs();
        }

        /// <summary>
        /// Apply saves through the OK path and then redraws the canvas, so the user sees the change
        /// while the dialog stays open.
        /// </summary>
        protected override void BtnApplyClicked()
        {
            this.BtnOkClicked();
            this.m_project.Canvas.RefreshMap();
        }

        /// <summary>
        /// The brush and line style casts rely on each combo having a selected item, as set up by
        /// InitCombo and SelectValue in Init. Style fields are written first; then the child
        /// controls save; then the symbol choice is applied last.
        /// </summary>
        protected override void BtnOkClicked()
        {
            this.m_style.BackgroundBrushColor = this.colBackground.Color;
            this.m_style.FillBrushStyle = ((BrushStylesTools.BrushStyleItem)this.cbBrushStyle.SelectedItem).HatchStyle;
            this.m_style.FillBrushColor = this.colFill.Color;

            this.m_style.ForePenColor = this.colOutline.Color;
            this.m_style.ForePenWidth = this.ctrlForeLineStyle.LineWidth;
            this.m_style.WidthType = this.ctrlForeLineStyle.LineWidthType;
            this.m_style.ForePenStyle = ((LineStylesTools.LineStyleItem)this.cbLineStyle.SelectedItem).DashStyle;

            //column binding
            this.m_style.UseLineWidthFromColumn = cbcColumnLineWidth.SelectedColumn;
            this.m_style.UseColorFromColumn = cbeColumnColor.ColorColumn;
            this.m_style.UseColorFromColumnOpacity = cbeColumnColor.Opacity;

            this.m_style.UseFillColorFromColumn = cbeColumnFillColor.ColorColumn;
            this.m_style.UseFillColorFromColumnOpacity = cbeColumnFillColor.Opacity;

            this.m_style.UseBrushStyleFromColumn = this.cbcColumnBrushStyle.SelectedColumn;
            this.m_style.UseBgColorFromColumn = cbeColumnBgFillColor.ColorColumn;
            this.m_style.UseBgColorFromColumnOpacity = cbeColumnBgFillColor.Opacity;

            this.m_style.UseLineStyleFromColumn = this.cbcColumnLineStyle.SelectedColumn;
            // Line join for both styles is written here, between the normal and selection groups,
            // read by LineJoinTools from each combo.
            this.m_style.LineJoin = LineJoinTools.GetValue(cbLineJoin);
            this.m_selectionStyle.LineJoin = LineJoinTools.GetValue(cbSelLineJoin);

            this.m_selectionStyle.BackgroundBrushColor = this.colSelBackground.Color;
            this.m_selectionStyle.FillBrushStyle = ((BrushStylesTools.BrushStyleItem)this.cbSelBrushStyle.SelectedItem).HatchStyle;
            this.m_selectionStyle.FillBrushColor = this.colSelFill.Color;

            this.m_selectionStyle.ForePenColor = this.colSelOutline.Color;
            this.m_selectionStyle.ForePenWidth = this.ctrlSelForeLineStyle.LineWidth;
            this.m_selectionStyle.WidthType = this.ctrlSelForeLineStyle.LineWidthType;
            this.m_selectionStyle.ForePenStyle = ((LineStylesTools.LineStyleItem)this.cbSelLineStyle.SelectedItem).DashStyle;

            this.m_selectionStyle.UseLineWidthFromColumn = this.cbcSelColumnLineWidth.SelectedColumn;
            this.m_selectionStyle.UseColorFromColumn = this.cbeSelColorColumn.ColorColumn;
            this.m_selectionStyle.UseColorFromColumnOpacity = this.cbeSelColorColumn.Opacity;

            this.m_selectionStyle.UseFillColorFromColumn = this.cbeSelColumnFillColor.ColorColumn;
            this.m_selectionStyle.UseFillColorFromColumnOpacity = this.cbeSelColumnFillColor.Opacity;

            this.m_selectionStyle.UseBrushStyleFromColumn = this.cbcSelColumnBrushStyle.SelectedColumn;
            this.m_selectionStyle.UseBgColorFromColumn = this.cbeSelColumnBgFillColor.ColorColumn;
            this.m_selectionStyle.UseBgColorFromColumnOpacity = this.cbeSelColumnBgFillColor.Opacity;

            this.m_selectionStyle.UseLineStyleFromColumn = this.cbcSelColumnLineStyle.SelectedColumn;

            // Each tab control saves its own part of the layer after the style fields are set.
            this.flCommon.Save();
            this.flText.Save();
            ctrlHotLink.Save(m_layer);
            //rules
            this.ctrlRules.Save();
            //location
            this.ctrlLocation.Save();
            this.ctrlLabel.Save(m_layer);

            // A file symbol is applied only when the symbol radio is checked and an item is
            // selected. If the radio is checked but no item is chosen, the else branch runs and
            // clears the symbol, the same as for the no-symbol radio.
            if (this.rbSymbolPre.Checked && this.icbSymbol.SelectedItem != null)
            {
                String symbol = ((this.icbSymbol.SelectedItem as ImageComboBoxItem).Value).ToString();
                if (!String.IsNullOrEmpty(symbol))
                {
                    // FactoryLayer loads the named symbol into the style; an empty value leaves
                    // the style's symbol fields unchanged.
                    FactoryLayer.This.InitPolygonSymbol(this.m_style, symbol);
                }
            }
            else
            {
                this.m_style.PolygonSymbol = null;
                // Clearing both fields keeps InitStyleSymbols from selecting a symbol the next
                // time the dialog opens.
                this.m_style.PolygonSymbolFromFile = "";
            }
            if (this.rbSelSymbolPre.Checked && this.icbSelSymbol.SelectedItem != null)
            {
                String symbol = ((this.icbSelSymbol.SelectedItem as ImageComboBoxItem).Value).ToString();
                if (!String.IsNullOrEmpty(symbol))
                {
                    FactoryLayer.This.InitPolygonSymbol(this.m_selectionStyle, symbol);
                }
            }
            else
            {
                this.m_selectionStyle.PolygonSymbol = null;
                this.m_selectionStyle.PolygonSymbolFromFile = "";
            }
        }

        /// <summary>
        /// The background colour only applies to hatched fills. For example, an item whose
        /// HatchStyle value is 0 turns the background editor off, and any value above 0 turns it
        /// on. rbSymbolPre_CheckedChanged also sets this flag, so whichever handler runs last
        /// decides the result.
        /// </summary>
        private void cbBrushStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.colBackground.Enabled = (this.cbBrushStyle.SelectedItem != null && ((BrushStylesTools.BrushStyleItem)this.cbBrushStyle.SelectedItem).HatchStyle > 0);
        }

        /// <summary>
        /// Copies the normal fill settings into the selection fill group. Selecting by index works
        /// because both brush combos and both symbol combos were filled the same way.
        /// </summary>
        private void btnCopyFillStyle_Click(object sender, EventArgs e)
        {
            this.colSelBackground.Color = this.colBackground.Color;
            this.cbSelBrushStyle.SelectedIndex = this.cbBrushStyle.SelectedIndex;
            this.colSelFill.Color = this.colFill.Color;

            this.cbeSelColumnFillColor.SelectColumn(this.cbeColumnFillColor.ColorColumn);
            this.cbeSelColumnFillColor.Opacity = this.cbeColumnFillColor.Opacity;

            this.cbcSelColumnBrushStyle.SelectColumn(this.cbcColumnBrushStyle.SelectedColumn);
            this.cbeSelColumnBgFillColor.Opacity = this.cbeColumnBgFillColor.Opacity;
            this.cbeSelColumnBgFillColor.SelectColumn(this.cbeColumnBgFillColor.ColorColumn);
            // Setting the radios raises rbSelSymbolPre_CheckedChanged, so the selection editors'
            // enabled state follows the copied symbol mode.
            this.rbSelSymbolNo.Checked = this.rbSymbolNo.Checked;
            this.rbSelSymbolPre.Checked = this.rbSymbolPre.Checked;
            this.icbSelSymbol.SelectedIndex = this.icbSymbol.SelectedIndex;
        }

        /// <summary>
        /// Copies the normal outline settings into the selection outline group, matching combo
        /// entries by index because each pair was filled by the same InitCombo call.
        /// </summary>
        private void btnCopyOutlineStyle_Click(object sender, EventArgs e)
        {
            this.colSelOutline.Color = this.colOutline.Color;
            this.ctrlSelForeLineStyle.LineWidth = this.ctrlForeLineStyle.LineWidth;
            this.ctrlSelForeLineStyle.LineWidthType = this.ctrlForeLineStyle.LineWidthType;
            this.cbSelLineStyle.SelectedIndex = this.cbLineStyle.SelectedIndex;

            this.cbcSelColumnLineWidth.SelectColumn(this.cbcColumnLineWidth.SelectedColumn);
            this.cbcSelColumnLineWidth.SelectColumn(this.cbcColumnLineWidth.SelectedColumn);
            this.cbcSelColumnLineStyle.SelectColumn(this.cbcColumnLineStyle.SelectedColumn);
            this.cbeSelColorColumn.SelectColumn(this.cbeColumnColor.ColorColumn);
            this.cbeSelColorColumn.Opacity = this.cbeColumnColor.Opacity;
            this.cbSelLineJoin.SelectedIndex = this.cbLineJoin.SelectedIndex;
        }

        private void flCommon_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In file symbol mode the fill colour, brush style and background editors, and their
        /// column bindings, are turned off, and only the symbol combo stays on. The no-symbol radio
        /// shares this handler, so either radio changing refreshes the state.
        /// </summary>
        private void rbSymbolPre_CheckedChanged(object sender, EventArgs e)
        {
            this.colFill.Enabled = !this.rbSymbolPre.Checked;
            this.cbeColumnFillColor.Enabled = !this.rbSymbolPre.Checked;

            this.cbBrushStyle.Enabled = !this.rbSymbolPre.Checked;
            this.cbcColumnBrushStyle.Enabled = !this.rbSymbolPre.Checked;

            this.colBackground.Enabled = !this.rbSymbolPre.Checked;
            this.cbeColumnBgFillColor.Enabled = !this.rbSymbolPre.Checked;

            this.icbSymbol.Enabled = this.rbSymbolPre.Checked;
        }

        /// <summary>
        /// Does the same for the selection group, driven by the selection radio buttons.
        /// </summary>
        private void rbSelSymbolPre_CheckedChanged(object sender, EventArgs e)
        {
            this.colSelFill.Enabled = !this.rbSelSymbolPre.Checked;
            this.cbeSelColumnFillColor.Enabled = !this.rbSelSymbolPre.Checked;

            this.cbSelBrushStyle.Enabled = !this.rbSelSymbolPre.Checked;
            this.cbcSelColumnBrushStyle.Enabled = !this.rbSelSymbolPre.Checked;

            this.colSelBackground.Enabled = !this.rbSelSymbolPre.Checked;
            this.cbeSelColumnBgFillColor.Enabled = !this.rbSelSymbolPre.Checked;

            this.icbSelSymbol.Enabled = this.rbSelSymbolPre.Checked;
        }

        /// <summary>
        /// Both import buttons share this handler. The chosen file is copied into the custom
        /// polygon symbol folder; File.Copy throws if that name is already there, and the catch
        /// shows the message. If the description dialog is cancelled, the copy is deleted and the
        /// return skips the combo rebuild.
        /// </summary>
        private void btnImportSymbol_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = ResourceTexts.symbol_import;
                dlg.Filter = ResourceTexts.symbol_imprt_filter;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        String dstFolder = FactoryLayer.PolygonSymbolFolderCustom;
                        File.Copy(dlg.FileName, Path.Combine(dstFolder, Path.GetFileName(dlg.FileName)));
                        using (FSymbol f = new FSymbol())
                        {
                            f.Init(dlg.FileName);
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                SymbolFileListFactory.This.AddListItem(dstFolder, dlg.FileName, f.Description);
                            }
                            else { File.Delete(Path.Combine(dstFolder, Path.GetFileName(dlg.FileName))); return; }
                        }
                        // Rebuilding clears both combos, so InitStyleSymbols then selects the
                        // symbols stored in the styles again, not any unsaved choice.
                        InitSymbolCombos();
                        InitStyleSymbols();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(this, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The list holds all sixteen column-aware controls. Only those that also implement
        /// IColumnListInvoker get a handler, so some entries may only receive refreshes and never
        /// raise one.
        /// </summary>
        private void InitColumnListChangers()
        {
            if (this.m_columnChangedList == null)
            {
                m_columnChangedList = new List<MelteDor.Forms.Dlgs.Controls.IColumnListReceiver>();
                m_columnChangedList.Add(cbcColumnBrushStyle);
                m_columnChangedList.Add(cbcColumnLineStyle);
                m_columnChangedList.Add(cbcColumnLineWidth);
                m_columnChangedList.Add(cbcSelColumnBrushStyle);
                m_columnChangedList.Add(cbcSelColumnLineStyle);
                m_columnChangedList.Add(cbcSelColumnLineWidth);
                m_columnChangedList.Add(cbeColumnBgFillColor);
                m_columnChangedList.Add(cbeColumnColor);
                m_columnChangedList.Add(cbeColumnFillColor);
                m_columnChangedList.Add(cbeSelColumnBgFillColor);
                m_columnChangedList.Add(cbeSelColorColumn);
                m_columnChangedList.Add(cbeSelColumnFillColor);
                m_columnChangedList.Add(ctrlRules);
                m_columnChangedList.Add(columnValuesCtrl);
                m_columnChangedList.Add(ctrlHotLink);
                m_columnChangedList.Add(flText);
            }

            Controls.IColumnListInvoker invoker;
            foreach (Controls.IColumnListReceiver receiver in m_columnChangedList)
            {
                invoker = receiver as MelteDor.Forms.Dlgs.Controls.IColumnListInvoker;
                if (invoker != null)
                {
                    invoker.ColumnListChanged += ctrl_ColumnListChanged;
                }
            }


        }

        /// <summary>
        /// Every receiver except the sender refreshes its column list. For example, when ctrlRules
        /// raises the event, the other fifteen controls refresh and ctrlRules does not, which
        /// avoids reloading the list it just changed.
        /// </summary>
        private void ctrl_ColumnListChanged(object sender, EventArgs e)
        {
            foreach (Controls.IColumnListReceiver receiver in m_columnChangedList)
            {
                if (receiver != sender)
                {
                    receiver.RefreshColumnList();
                }
            }
        }

    }
}
