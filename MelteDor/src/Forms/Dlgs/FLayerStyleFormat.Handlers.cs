/*
 * Handlers for a layer style dialog that edits two style objects side by side: m_style for normal
 * drawing and m_selectionStyle for selected features. BtnOkClicked writes every control value into
 * both styles, while the checked-changed handlers turn controls on or off to match the symbol and
 * size radio buttons. The copy buttons mirror the normal-style controls onto their selection
 * counterparts. The import handlers copy a symbol file into a custom folder, register it with a
 * description and then reload the symbol combos. InitColumnListChangers links the column-aware
 * controls in m_columnChangedList, so a column list change in one of them refreshes all the
 * others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ValvaTo.Forms;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Style;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Properties;
using MelteDor.Tools;
using VectorData.Geometry;
using VectorData.Enums;

namespace MelteDor.Forms.Dlgs
{
    public partial class FLayerStyleFormat : FDlgOkCancel
    {
        /// <summary>
        /// Writes the normal and selection settings in matching blocks. The order matters:
        /// ForePenStyle is first reset to Solid and the line bitmap and symbol file are cleared.
        /// Later, either InitLineSymbol applies a line symbol or the dash style from the line style
        /// combo overwrites that default. Point symbols are likewise cleared before InitSymbol is
        /// called at the end.
        /// </summary>
        protected override void BtnOkClicked()
        {
            // Both styles get the same name, taken from elName.
            m_style.Name = elName.Text;
            m_selectionStyle.Name = elName.Text;

            m_style.BackgroundBrushColor = colBackground.Color;
            // The cast reads HatchStyle from the selected BrushStyleItem, so this combo has to
            // have a selection when OK is pressed.
            m_style.FillBrushStyle = ((BrushStylesTools.BrushStyleItem)cbBrushStyle.SelectedItem).HatchStyle;
            m_style.FillBrushColor = colFill.Color;
            m_style.ForePenColor = colOutline.Color;
            m_style.ForePenWidth = ctrlForeLineStyle.LineWidth;
            m_style.WidthType = ctrlForeLineStyle.LineWidthType;
            // These are defaults that the line symbol section further down replaces. If a line
            // symbol radio is checked but its item has an empty id, ForePenStyle stays Solid and
            // no line symbol is set.
            m_style.ForePenStyle = (int)DashStyle.Solid;
            m_style.LineBitmap = null;
            m_style.LineSymbolFromFile = null;

            // Each column-driven override takes the column chosen in its matching combo. The color
            // overrides also carry the opacity set in the same control.
            m_style.UseLineWidthFromColumn = cbcColumnLineWidth.SelectedColumn;
            m_style.UseColorFromColumn = cbeColumnColor.ColorColumn;
            m_style.UseColorFromColumnOpacity = cbeColumnColor.Opacity;
            m_style.UseFillColorFromColumn = cbeColumnFillColor.ColorColumn;
            m_style.UseFillColorFromColumnOpacity = cbeColumnFillColor.Opacity;
            m_style.UseBrushStyleFromColumn = cbcColumnBrushStyle.SelectedColumn;
            m_style.UseBgColorFromColumn = cbeColumnBgFillColor.ColorColumn;
            m_style.UseBgColorFromColumnOpacity = cbeColumnBgFillColor.Opacity;
            m_style.UseLineStyleFromColumn = cbcColumnLineStyle.SelectedColumn;
            // The join value is read from the combo through LineJoinTools.GetValue. The selection
            // style uses its own combo at the next assignment.
            m_style.LineJoin = LineJoinTools.GetValue(cbLineJoin);

            m_selectionStyle.LineJoin = LineJoinTools.GetValue(cbSelLineJoin);
            m_selectionStyle.BackgroundBrushColor = colSelBackground.Color;
            m_selectionStyle.FillBrushStyle = ((BrushStylesTools.BrushStyleItem)cbSelBrushStyle.SelectedItem).HatchStyle;
            m_selectionStyle.FillBrushColor = colSelFill.Color;
            m_selectionStyle.ForePenColor = colSelOutline.Color;
            m_selectionStyle.ForePenWidth = ctrlSelForeLineStyle.LineWidth;
            m_selectionStyle.WidthType = ctrlSelForeLineStyle.LineWidthType;
            m_selectionStyle.ForePenStyle = (int)DashStyle.Solid;
            m_selectionStyle.LineBitmap = null;
            m_selectionStyle.LineSymbolFromFile = null;

            m_selectionStyle.UseLineWidthFromColumn = cbcSelColumnLineWidth.SelectedColumn;
            m_selectionStyle.UseColorFromColumn = cbeSelColorColumn.ColorColumn;
            m_selectionStyle.UseColorFromColumnOpacity = cbeSelColorColumn.Opacity;
            m_selectionStyle.UseFillColorFromColumn = cbeSelColumnFillColor.ColorColumn;
            m_selectionStyle.UseFillColorFromColumnOpacity = cbeSelColumnFillColor.Opacity;
            m_selectionStyle.UseBrushStyleFromColumn = cbcSelColumnBrushStyle.SelectedColumn;
            m_selectionStyle.UseBgColorFromColumn = cbeSelColumnBgFillColor.ColorColumn;
            m_selectionStyle.UseBgColorFromColumnOpacity = cbeSelColumnBgFillColor.Opacity;
            m_selectionStyle.UseLineStyleFromColumn = cbcSelColumnLineStyle.SelectedColumn;

            // The label editor and the rules control keep their own settings and write them
            // through their own Save calls.
            flText.Save();
            ctrlRules.Save();

            // A fill symbol is applied only when the predefined radio is checked and a non-empty
            // id is selected. If the radio is checked with an empty id, the style's existing
            // polygon symbol is left as it is. In every other case the else branch clears it.
            if (rbSymbolPre.Checked && icbSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitPolygonSymbol(m_style, id);
                }
            }
            else
            {
                // The file reference is cleared to an empty string here, while the point symbol
                // file further down is cleared to null.
                m_style.PolygonSymbol = null;
                m_style.PolygonSymbolFromFile = "";
            }
            if (rbSelSymbolPre.Checked && icbSelSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbSelSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitPolygonSymbol(m_selectionStyle, id);
                }
            }
            else
            {
                m_selectionStyle.PolygonSymbol = null;
                m_selectionStyle.PolygonSymbolFromFile = "";
            }

            // An unchecked box stores 0. For example, a checked box with the spin at 2.5 stores
            // 2.5f.
            m_style.LineSymbolWidth = chbLineSymbolWidth.Checked ? Convert.ToSingle(seLineSymbolWidth.Value) : 0;
            m_selectionStyle.LineSymbolWidth = chbSelLineSymbolWidth.Checked ? Convert.ToSingle(seSelLineSymbolWidth.Value) : 0;

            // When no line symbol is chosen, the dash style from cbLineStyle replaces the Solid
            // default set above. A checked symbol radio with no selected item also falls into this
            // branch.
            if (rbLineSymbolSpec.Checked && icbLineSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbLineSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitLineSymbol(m_style, id);
                }
            }
            else
            {
                m_style.ForePenStyle = ((LineStylesTools.LineStyleItem)cbLineStyle.SelectedItem).DashStyle;
            }
            if (rbSelLineSymbolSpec.Checked && icbSelLineSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbSelLineSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitLineSymbol(m_selectionStyle, id);
                }
            }
            else
            {
                m_selectionStyle.ForePenStyle = ((LineStylesTools.LineStyleItem)cbSelLineStyle.SelectedItem).DashStyle;
            }

            // Both lists are cleared first, so the styles hold exactly the checked geometry types
            // afterwards, with nothing left over from earlier. If nothing is checked, both lists
            // stay empty.
            m_style.ApplicableTo.Clear();
            m_selectionStyle.ApplicableTo.Clear();
            foreach (CheckedListBoxItem item in cbFilter.CheckedItems)
            {
                m_style.ApplicableTo.Add((AbstractGeometry.EGeometryType)item.Value);
                m_selectionStyle.ApplicableTo.Add((AbstractGeometry.EGeometryType)item.Value);
            }

            // EditValue is converted with Convert.ToSingle, so the spin edit must hold a numeric
            // value.
            m_style.PointSymbolRotation = Convert.ToSingle(spPointRotation.EditValue);

            // The point symbol is cleared unconditionally. It is set again only by the InitSymbol
            // call at the end of this method, so choosing "no symbol" leaves the style without
            // one.
            m_style.PointSymbol = null;
            m_style.PointSymbolFromFile = null;
            m_style.UseSymbolRotationFromColumn = cbcPointColumnSymbolRotation.SelectedColumn;
            // The meters mode takes its scale from sePointSymbolPxSize, and the pixels mode leaves
            // PointSymbolPxMScale unchanged. Any state where neither of the first two radios is
            // checked falls through to absolut_m, which takes its scale from sePointSymbolSizeM.
            if (rbPointSymbolSizeM.Checked)
            {
                m_style.SymbolSizeType = WidthTypes.meters;
                m_style.PointSymbolPxMScale = Convert.ToSingle(sePointSymbolPxSize.Value);
            }
            else if (rbPointSymbolSizePx.Checked)
            {
                m_style.SymbolSizeType = WidthTypes.pixels;
            }
            else
            {
                m_style.SymbolSizeType = WidthTypes.absolut_m;
                m_style.PointSymbolPxMScale = Convert.ToSingle(sePointSymbolSizeM.Value);
            }
            
            m_selectionStyle.PointSymbolRotation = Convert.ToSingle(spSelPointRotation.EditValue);
            m_selectionStyle.PointSymbol = null;
            m_selectionStyle.PointSymbolFromFile = null;
            m_selectionStyle.UseSymbolRotationFromColumn = cbcSelPointColumnSymbolRotation.SelectedColumn;
            if (rbSelPointSymbolSizeM.Checked)
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.meters;
                m_selectionStyle.PointSymbolPxMScale = Convert.ToSingle(seSelPointSymbolPxSize.Value);
            }
            else if (rbSelPointSymbolSizePx.Checked)
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.pixels;
            }
            else
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.absolut_m;
                m_selectionStyle.PointSymbolPxMScale = Convert.ToSingle(seSelPointSymbolSizeM.Value);
            }

            // This runs after the point symbol is cleared, so whatever InitSymbol sets on the
            // style is not reset by the steps above.
            if (rbPointSymbolPre.Checked && icbPointSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbPointSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitSymbol(m_style, id);
                }
            }
            if (rbSelPointSymbolPre.Checked && icbSelPointSymbol.SelectedItem != null)
            {
                var id = ((ImageComboBoxItem)icbSelPointSymbol.SelectedItem).Value.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    FactoryLayer.This.InitSymbol(m_selectionStyle, id);
                }
            }
        }

        /// <summary>
        /// The background color only takes part in hatched fills, so it is enabled only when the
        /// selected HatchStyle is above 0; no selection disables it. rbSymbolPre_CheckedChanged
        /// also sets colBackground.Enabled, and whichever handler runs last decides the state.
        /// </summary>
        private void cbBrushStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            colBackground.Enabled = cbBrushStyle.SelectedItem != null && ((BrushStylesTools.BrushStyleItem)cbBrushStyle.SelectedItem).HatchStyle > 0;
        }

        /// <summary>
        /// Copies the fill settings from the normal controls to the selection controls. The combos
        /// are copied by index, so this relies on both combos listing their items in the same
        /// order. Setting the radios raises their CheckedChanged handlers, which update which
        /// selection controls are enabled.
        /// </summary>
        private void btnCopyFillStyle_Click(object sender, EventArgs e)
        {
            colSelBackground.Color = colBackground.Color;
            cbSelBrushStyle.SelectedIndex = cbBrushStyle.SelectedIndex;
            colSelFill.Color = colFill.Color;
            cbeSelColumnFillColor.SelectColumn(cbeColumnFillColor.ColorColumn);
            cbeSelColumnFillColor.Opacity = cbeColumnFillColor.Opacity;
            cbcSelColumnBrushStyle.SelectColumn(cbcColumnBrushStyle.SelectedColumn);
            cbeSelColumnBgFillColor.Opacity = cbeColumnBgFillColor.Opacity;
            cbeSelColumnBgFillColor.SelectColumn(cbeColumnBgFillColor.ColorColumn);

            rbSelSymbolNo.Checked = rbSymbolNo.Checked;
            rbSelSymbolPre.Checked = rbSymbolPre.Checked;
            icbSelSymbol.SelectedIndex = icbSymbol.SelectedIndex;
        }

        /// <summary>
        /// Copies the outline settings to the selection controls. The dash style and line join are
        /// copied by index, while the line symbol is matched by value below.
        /// </summary>
        private void btnCopyOutlineStyle_Click(object sender, EventArgs e)
        {
            chbSelLineSymbolWidth.Checked = chbLineSymbolWidth.Checked;
            seSelLineSymbolWidth.Value = seLineSymbolWidth.Value;
            colSelOutline.Color = colOutline.Color;
            ctrlSelForeLineStyle.LineWidth = ctrlForeLineStyle.LineWidth;
            ctrlSelForeLineStyle.LineWidthType = ctrlForeLineStyle.LineWidthType;
            cbSelLineStyle.SelectedIndex = cbLineStyle.SelectedIndex;
            cbcSelColumnLineWidth.SelectColumn(cbcColumnLineWidth.SelectedColumn);
            cbcSelColumnLineWidth.SelectColumn(cbcColumnLineWidth.SelectedColumn);
            cbcSelColumnLineStyle.SelectColumn(cbcColumnLineStyle.SelectedColumn);
            cbeSelColorColumn.SelectColumn(cbeColumnColor.ColorColumn);
            cbeSelColorColumn.Opacity = cbeColumnColor.Opacity;
            cbSelLineJoin.SelectedIndex = cbLineJoin.SelectedIndex;

            // The line symbol is looked up by its Value string, so the two combos do not need the
            // same item order. If no item matches, the selection symbol combo keeps its current
            // item.
            if (icbLineSymbol.SelectedItem != null)
            {
                string val = ((ImageComboBoxItem)icbLineSymbol.SelectedItem).Value.ToString();
                foreach (ImageComboBoxItem item in icbSelLineSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == val)
                    {
                        icbSelLineSymbol.SelectedItem = item;
                        break;
                    }
                }
            }
            else
            {
                icbSelLineSymbol.SelectedItem = null;
            }
            
            rbSelLineSymbolNo.Checked = rbLineSymbolNo.Checked;
            rbSelLineSymbolSpec.Checked = rbLineSymbolSpec.Checked;
        }
        
        private void flCommon_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A predefined fill symbol replaces the manual fill, so the color, brush and column
        /// controls are disabled while it is checked. The symbol combo is enabled only in that
        /// state.
        /// </summary>
        private void rbSymbolPre_CheckedChanged(object sender, EventArgs e)
        {
            colFill.Enabled = !rbSymbolPre.Checked;
            cbeColumnFillColor.Enabled = !rbSymbolPre.Checked;
            cbBrushStyle.Enabled = !rbSymbolPre.Checked;
            cbcColumnBrushStyle.Enabled = !rbSymbolPre.Checked;
            colBackground.Enabled = !rbSymbolPre.Checked;
            cbeColumnBgFillColor.Enabled = !rbSymbolPre.Checked;

            icbSymbol.Enabled = rbSymbolPre.Checked;
        }

        /// <summary>
        /// Does the same as rbSymbolPre_CheckedChanged for the selection-style fill controls.
        /// </summary>
        private void rbSelSymbolPre_CheckedChanged(object sender, EventArgs e)
        {
            colSelFill.Enabled = !rbSelSymbolPre.Checked;
            cbeSelColumnFillColor.Enabled = !rbSelSymbolPre.Checked;
            cbSelBrushStyle.Enabled = !rbSelSymbolPre.Checked;
            cbcSelColumnBrushStyle.Enabled = !rbSelSymbolPre.Checked;
            colSelBackground.Enabled = !rbSelSymbolPre.Checked;
            cbeSelColumnBgFillColor.Enabled = !rbSelSymbolPre.Checked;

            icbSelSymbol.Enabled = rbSelSymbolPre.Checked;
        }

        /// <summary>
        /// Imports a polygon fill symbol. The file is first copied under its own file name into the
        /// custom polygon folder. File.Copy without the overwrite flag throws if that name already
        /// exists there, and the exception is reported by the catch block. Any failure in copying,
        /// registering or reloading is shown with Messages.ShowError.
        /// </summary>
        private void btnImportSymbol_Click(object sender, EventArgs e)
        {
            using (var openImport = new OpenFileDialog())
            {
                openImport.Title = ResourceTexts.symbol_import;
                openImport.Filter = ResourceTexts.symbol_imprt_filter;
                if (openImport.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string symbolBasePath = FactoryLayer.PolygonSymbolFolderCustom;
                        System.IO.File.Copy(openImport.FileName,
                            System.IO.Path.Combine(symbolBasePath, System.IO.Path.GetFileName(openImport.FileName)));

                        // The file is copied before the description dialog is shown. If that
                        // dialog is cancelled, the copy is deleted again before returning, no
                        // list entry is added and the combos are not refreshed.
                        using (var fSymbol = new FSymbol())
                        {
                            fSymbol.Init(openImport.FileName);
                            if (fSymbol.ShowDialog(this) == DialogResult.OK)
                            {
                                // On OK, the file is entered in the symbol list under the
                                // description typed in FSymbol.
                                SymbolList.SymbolFileListFactory.This.AddListItem(symbolBasePath, openImport.FileName,
                                                                                  fSymbol.Description);
                            }
                            else
                            {
                                System.IO.File.Delete(System.IO.Path.Combine(symbolBasePath, System.IO.Path.GetFileName(openImport.FileName)));
                                return;
                            }
                        }
                        // These run only after a successful import, so the combos reload and then
                        // reselect the current style symbols.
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
        /// The list holds 14 controls that all receive column list refreshes, and it is built only
        /// on the first call. The subscription loop runs on every call, and each call adds one more
        /// handler to each invoker. Only items that also implement IColumnListInvoker raise the
        /// event.
        /// </summary>
        private void InitColumnListChangers()
        {
            if (m_columnChangedList == null)
            {
                m_columnChangedList = new List<IColumnListReceiver>();
                m_columnChangedList.Add(this.cbcColumnBrushStyle);
                m_columnChangedList.Add(this.cbcColumnLineStyle);
                m_columnChangedList.Add(this.cbcColumnLineWidth);
                m_columnChangedList.Add(this.cbcSelColumnBrushStyle);
                m_columnChangedList.Add(this.cbcSelColumnLineStyle);
                m_columnChangedList.Add(this.cbcSelColumnLineWidth);
                m_columnChangedList.Add(this.cbeColumnBgFillColor);
                m_columnChangedList.Add(this.cbeColumnColor);
                m_columnChangedList.Add(this.cbeColumnFillColor);
                m_columnChangedList.Add(this.cbeSelColumnBgFillColor);
                m_columnChangedList.Add(this.cbeSelColorColumn);
                m_columnChangedList.Add(this.cbeSelColumnFillColor);
                m_columnChangedList.Add(this.ctrlRules);
                m_columnChangedList.Add(this.flText);
            }
            foreach (var item in m_columnChangedList)
            {
                var invoker = item as IColumnListInvoker;
                if (invoker != null)
                {
                    invoker.ColumnListChanged += new EventHandler<EventArgs>(ctrl_ColumnListChanged);
                }
            }
        }

        /// <summary>
        /// Every receiver except the sender refreshes its column list. For example, a change raised
        /// by cbeColumnColor refreshes the other 13 entries. The list is never null here, because
        /// this handler is attached only after the list is built.
        /// </summary>
        private void ctrl_ColumnListChanged(object sender, EventArgs e)
        {
            foreach (var item in m_columnChangedList)
            {
                if (item != sender)
                {
                    item.RefreshColumnList();
                }
            }
        }

        /// <summary>
        /// Rotation, the rotation column and the size-type radios apply only to a predefined point
        /// symbol, so they follow rbPointSymbolPre. The pixel-scale spin also needs the meters
        /// radio to be checked. The absolute-meters spin is left to
        /// rbPointSymbolSizePx_CheckedChanged.
        /// </summary>
        private void rbPointSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            icbPointSymbol.Enabled = rbPointSymbolPre.Checked;
            cbcPointColumnSymbolRotation.Enabled = rbPointSymbolPre.Checked;
            spPointRotation.Enabled = rbPointSymbolPre.Checked;

            //// do not show this parameter if no pre-defined symbol is selected
            sePointSymbolPxSize.Enabled = rbPointSymbolPre.Checked && rbPointSymbolSizeM.Checked;
            rbPointSymbolSizeM.Enabled = rbPointSymbolPre.Checked;
            rbPointSymbolSizePx.Enabled = rbPointSymbolPre.Checked;
            rbPointSymbolSizeAbsM.Enabled = rbPointSymbolPre.Checked;
        }

        /// <summary>
        /// Does the same as rbPointSymbolNo_CheckedChanged for the selection-style point controls.
        /// </summary>
        private void rbSelPointSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            icbSelPointSymbol.Enabled = rbSelPointSymbolPre.Checked;
            cbcSelPointColumnSymbolRotation.Enabled = rbSelPointSymbolPre.Checked;
            spSelPointRotation.Enabled = rbSelPointSymbolPre.Checked;

            //// do not show this parameter if no pre-defined symbol is selected
            seSelPointSymbolPxSize.Enabled = rbSelPointSymbolPre.Checked && rbSelPointSymbolSizeM.Checked;
            rbSelPointSymbolSizeM.Enabled = rbSelPointSymbolPre.Checked;
            rbSelPointSymbolSizePx.Enabled = rbSelPointSymbolPre.Checked;
            rbSelPointSymbolSizeAbsM.Enabled = rbSelPointSymbolPre.Checked;
        }

        /// <summary>
        /// Each size spin needs its radio to be both enabled and checked. For example, after "no
        /// symbol" disables the radios, both spins are disabled even though a size radio stays
        /// checked. Because this reads Enabled, it reflects the state last set by
        /// rbPointSymbolNo_CheckedChanged.
        /// </summary>
        private void rbPointSymbolSizePx_CheckedChanged(object sender, EventArgs e)
        {
            sePointSymbolPxSize.Enabled = rbPointSymbolSizeM.Enabled && rbPointSymbolSizeM.Checked;
            sePointSymbolSizeM.Enabled = rbPointSymbolSizeAbsM.Enabled && rbPointSymbolSizeAbsM.Checked;
        }

        /// <summary>
        /// Does the same as rbPointSymbolSizePx_CheckedChanged for the selection-style size spins.
        /// </summary>
        private void rbSelPointSymbolSizePx_CheckedChanged(object sender, EventArgs e)
        {
            seSelPointSymbolPxSize.Enabled = rbSelPointSymbolSizeM.Enabled && rbSelPointSymbolSizeM.Checked;
            seSelPointSymbolSizeM.Enabled = rbSelPointSymbolSizeAbsM.Enabled && rbSelPointSymbolSizeAbsM.Checked;
        }

        /// <summary>
        /// Copies the point settings to the selection controls. The symbol is copied by index,
        /// which assumes both combos list the same items in the same order. The combos from
        /// InitPointSymbolCombos share item instances, and both are sorted. Each radio assignment
        /// raises its handler, so the enabled states follow the copied values.
        /// </summary>
        private void btnCopyPointStyle_Click(object sender, EventArgs e)
        {
            rbSelPointSymbolNo.Checked = rbPointSymbolNo.Checked;
            rbSelPointSymbolPre.Checked = rbPointSymbolPre.Checked;
            icbSelPointSymbol.SelectedIndex = icbPointSymbol.SelectedIndex;
            spSelPointRotation.Value = spPointRotation.Value;
            rbSelPointSymbolSizePx.Checked = rbPointSymbolSizePx.Checked;
            rbSelPointSymbolSizeAbsM.Checked = rbPointSymbolSizeAbsM.Checked;
            rbSelPointSymbolSizeM.Checked = rbPointSymbolSizeM.Checked;
            seSelPointSymbolSizeM.Value = sePointSymbolSizeM.Value;
            seSelPointSymbolPxSize.Value = sePointSymbolPxSize.Value;
        }

        /// <summary>
        /// Works like btnImportSymbol_Click, but uses the custom point-symbol folder. A cancelled
        /// description dialog deletes the copied file and returns without reloading.
        /// </summary>
        private void btnImportPointSymbol_Click(object sender, EventArgs e)
        {
            using (var openImport = new OpenFileDialog())
            {
                openImport.Title = ResourceTexts.symbol_import;
                openImport.Filter = ResourceTexts.symbol_imprt_filter;
                if (openImport.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string symbolBasePath = FactoryLayer.PointSymbolFolderCustom;
                        System.IO.File.Copy(openImport.FileName,
                            System.IO.Path.Combine(symbolBasePath, System.IO.Path.GetFileName(openImport.FileName)));

                        using (var fSymbol = new FSymbol())
                        {
                            fSymbol.Init(openImport.FileName);
                            if (fSymbol.ShowDialog(this) == DialogResult.OK)
                            {
                                SymbolList.SymbolFileListFactory.This.AddListItem(symbolBasePath, openImport.FileName,
                                                                                  fSymbol.Description);
                            }
                            else
                            {
                                System.IO.File.Delete(System.IO.Path.Combine(symbolBasePath, System.IO.Path.GetFileName(openImport.FileName)));
                                return;
                            }
                        }
                        // These reload the point combos and reselect the symbols the styles
                        // currently reference.
                        InitPointSymbolCombos();
                        InitPointStyleSymbols();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(this, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Both combos are rebuilt from the bitmaps in the standard and custom point folders, and
        /// each bitmap's Tag holds its path. The same ImageComboBoxItem instance goes into both
        /// combos, and its Value is the bare file name. ilPointSymbols is not cleared, so each call
        /// appends another copy of every image.
        /// </summary>
        private void InitPointSymbolCombos()
        {
            icbPointSymbol.Properties.Items.Clear();
            icbSelPointSymbol.Properties.Items.Clear();
            foreach (Bitmap native in FactoryLayer.GetSymbolList(FactoryLayer.PointSymbolFolder,
                                                                 FactoryLayer.PointSymbolFolderCustom))
            {
                int imgIndex = ilPointSymbols.Images.Add(native);
                var item = new ImageComboBoxItem(imgIndex);
                item.Value = System.IO.Path.GetFileName(native.Tag.ToString());
                // The description is looked up in the symbol list by the standard point folder
                // together with the full path from Tag.
                item.Description = SymbolList.SymbolFileListFactory.This.GetText(FactoryLayer.PointSymbolFolder,
                                                                                 native.Tag.ToString());
                icbPointSymbol.Properties.Items.Add(item);
                icbSelPointSymbol.Properties.Items.Add(item);
            }
            // Sorting is switched on after all items are added, and the item order shown is then
            // decided by the combo.
            icbPointSymbol.Properties.Sorted = true;
            icbSelPointSymbol.Properties.Sorted = true;
        }

        /// <summary>
        /// Selects the combo item whose Value equals the style's PointSymbolFromFile and checks the
        /// predefined radio, which raises its enable handler. An empty or null file name, or a name
        /// with no matching item, leaves the selection and radio as they were.
        /// </summary>
        private void InitPointStyleSymbols()
        {
            if (!string.IsNullOrEmpty(m_style.PointSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbPointSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_style.PointSymbolFromFile)
                    {
                        icbPointSymbol.SelectedItem = item;
                        rbPointSymbolPre.Checked = true;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(m_selectionStyle.PointSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbSelPointSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_selectionStyle.PointSymbolFromFile)
                    {
                        icbSelPointSymbol.SelectedItem = item;
                        rbSelPointSymbolPre.Checked = true;
                        break;
                    }
                }
            }
        }
    }


}
