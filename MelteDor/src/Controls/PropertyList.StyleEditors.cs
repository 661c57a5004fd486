/*
 * Edits the selected map feature from a property grid and a set of style panels, then redraws the
 * canvas. UpdateValue takes an edited grid row and its new value and writes it into the feature's
 * z-index, a picked vertex, an attribute column or a geometry part named by the row's WhatUpdate
 * tag. Ribbon handlers run the layer connector, open the theme editor, delete the feature or open
 * its hot links. The renderer region has Load methods that copy pen, point, brush and text
 * settings from the geometry into controls, and Set methods that write the controls back. The
 * CheckedChanged handlers enable only the controls that apply. All of this code shares m_feature,
 * Layer, Canvas and m_project, and each write ends by updating the map or selection and refreshing
 * the canvas.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraBars;
using System.Runtime.Serialization.Formatters.Binary;
using VectorData.Geometry;
using VectorCanvas;
namespace MelteDor.Controls
{
    public partial class PropertyList : UserControl
    {
        /// <summary>
        /// Rows are matched first by identity: the z-index row and the X/Y/Z coordinate rows return
        /// early once handled. Other rows are handled through their WhatUpdate tag. Each branch
        /// converts the value with Convert to the target's numeric type, then calls
        /// UpdateFeatureWithSelection and redraws. A row that matches nothing and has no WhatUpdate
        /// tag changes nothing.
        /// </summary>
        private void UpdateValue(BaseRow row, object value)
        {
            if (row == this.vgridRowZIndex)
            {
                // Convert.ToInt32 turns "3" or 3.0 into 3, but a non-numeric string throws. This
                // branch redraws the whole canvas, while the coordinate branches refresh only the
                // selected layer's map.
                m_feature.Geometry.ZIndex = System.Convert.ToInt32(value);
                Canvas.UpdateFeatureWithSelection(this, m_feature);
                Canvas.Refresh();
                return;
            }
            else if (row == this.vgridRowCoordinatesX ||
                     row == this.vgridRowCoordinatesY ||
                     row == this.vgridRowCoordinatesZ
                )
            {
                // The edited vertex is the selection's picked point on this feature. When none is
                // picked (null), the coordinate block does nothing and control falls through to
                // the WhatUpdate check below.
                XCoordinate xMasterCoordinate = Canvas.Selection.PickedPoint.GetPoint(m_feature);
                if (xMasterCoordinate != null)
                {
                    if (row == this.vgridRowCoordinatesX)
                    {
                        // A single XPoint takes the value directly. For other geometries, the
                        // picked vertex is moved through the selection, and the other two
                        // components are kept from xMasterCoordinate. For example, setting X to 5
                        // on a vertex at (1,2,3) calls SetSelectedPointLocation(5,2,3).
                        if (m_feature.Geometry is XPoint)
                        {
                            (m_feature.Geometry as XPoint).X = Convert.ToDouble(value);
                        }
                        else
                        {
                            Canvas.Selection.PickedPoint.SetSelectedPointLocation(Convert.ToDouble(value), xMasterCoordinate.Y, xMasterCoordinate.Z);
                        }
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                        return;
                    }
                    else if (row == this.vgridRowCoordinatesY)
                    {
                        // Same pattern for Y: a vertex at (1,2,3) edited to Y=7 becomes (1,7,3).
                        if (m_feature.Geometry is XPoint)
                        {
                            (m_feature.Geometry as XPoint).Y = Convert.ToDouble(value);
                        }
                        else
                        {
                            Canvas.Selection.PickedPoint.SetSelectedPointLocation(xMasterCoordinate.X, Convert.ToDouble(value), xMasterCoordinate.Z);
                        }
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                        return;
                    }
                    else if (row == this.vgridRowCoordinatesZ)
                    {
                        // Same pattern for Z: only the third argument takes the new value.
                        if (m_feature.Geometry is XPoint)
                        {
                            (m_feature.Geometry as XPoint).Z = Convert.ToDouble(value);
                        }
                        else
                        {
                            Canvas.Selection.PickedPoint.SetSelectedPointLocation(xMasterCoordinate.X, xMasterCoordinate.Y, Convert.ToDouble(value));
                        }
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                        return;
                    }
                }
            }
            // The WhatUpdate tag's Update field selects the branch. Its Geometry, Index and
            // PointCoord fields locate the part of the geometry that receives the value.
            if (row.Tag is WhatUpdate)
            {
                WhatUpdate what = row.Tag as WhatUpdate;
                if (what.Update == WhatUpdate.UpdateField.Attribute)
                {
                    if (what.AttributeColumn != null)
                    {
                        // Combo values arrive as CbItemValue. The cell is set to show the item's
                        // Text, while the item's Value is what gets stored in the column.
                        if (value is ValvaTo.Tools.DataTypes.CbItemValue)
                        {
                            row.Properties.Value = (value as ValvaTo.Tools.DataTypes.CbItemValue).Text;
                            value = (value as ValvaTo.Tools.DataTypes.CbItemValue).Value;
                        }
                        // Colors are stored as their ARGB integer, so opaque red is saved as
                        // -65536 (0xFFFF0000). Any other value is stored as given.
                        if (value is Color)
                        {
                            m_feature.SetColumnValue(what.AttributeColumn.ColumnName, ((Color)value).ToArgb());
                        }
                        else
                        {
                            m_feature.SetColumnValue(what.AttributeColumn.ColumnName, value);
                        }
                        Canvas.UpdateFeatureWithSelection(this, m_feature);

                        // The selected layer's map is redrawn only for columns the layer reports
                        // as important. Other attribute edits update only the feature and
                        // selection.
                        if (Canvas.Map.SelectedLayer.IsImportantColumn(what.AttributeColumn.ColumnName))
                            Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.SplineTense)
                {
                    // The as-cast yields null for any geometry other than XLineSpline, and the
                    // edit is then ignored without a redraw. The branches for circles, ellipses
                    // and groups below follow the same guard.
                    XLineSpline xSpline = what.Geometry as XLineSpline;
                    if (xSpline != null)
                    {
                        // Tense is a float, so the grid value is narrowed with Convert.ToSingle.
                        xSpline.Tense = Convert.ToSingle(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.CircleCenter)
                {
                    XPolygonCircle xPolCircle = what.Geometry as XPolygonCircle;
                    if (xPolCircle != null)
                    {
                        // PointCoord, cast to uint, is the index into the center coordinate and
                        // selects which component receives the value.
                        xPolCircle.Center[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.CircleRadius)
                {
                    XPolygonCircle xPolCircle = what.Geometry as XPolygonCircle;
                    if (xPolCircle != null)
                    {
                        // The circle radius is stored as a float, so the value is narrowed with
                        // Convert.ToSingle.
                        xPolCircle.Radius = Convert.ToSingle(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.EllipseCenter)
                {
                    XPolygonEllipse xPolEllipse = what.Geometry as XPolygonEllipse;
                    if (xPolEllipse != null)
                    {
                        xPolEllipse.Center[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.EllipseRadiusPointH)
                {
                    XPolygonEllipse xPolEllipse = what.Geometry as XPolygonEllipse;
                    if (xPolEllipse != null)
                    {
                        // The horizontal radius point is edited one component at a time through
                        // the same PointCoord indexer as the center.
                        xPolEllipse.RadiusPointH[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.EllipseRadiusPointV)
                {
                    XPolygonEllipse xPolEllipse = what.Geometry as XPolygonEllipse;
                    if (xPolEllipse != null)
                    {
                        // The vertical radius point is edited one component at a time through the
                        // same PointCoord indexer as the center.
                        xPolEllipse.RadiusPointV[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.Point)
                {
                    // Only geometries that expose IGeometryLinePointsEnumerator have vertices
                    // addressable by what.Index. For any other geometry the value is dropped, but
                    // the feature is still updated and the map refreshed.
                    if (what.Geometry is IGeometryLinePointsEnumerator)
                    {
                        XCoordinate point = (what.Geometry as IGeometryLinePointsEnumerator).Vertices[what.Index];

                        // PointCoord picks the component of vertex what.Index, so Index 2 with the
                        // first component selected edits the third vertex's first coordinate.
                        point[(uint)what.PointCoord] = Convert.ToDouble(value);
                    }
                    Canvas.UpdateFeatureWithSelection(this, m_feature);
                    Canvas.RefreshSelectedLayerMap();
                }
                else if (what.Update == WhatUpdate.UpdateField.GroupRotation)
                {
                    XGeometryGroup grp = what.Geometry as XGeometryGroup;
                    if (grp != null)
                    {
                        // Group rotation is a float, so the value is narrowed with
                        // Convert.ToSingle.
                        grp.GroupRotation = Convert.ToSingle(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.GroupCenter)
                {
                    XGeometryGroup grp = what.Geometry as XGeometryGroup;
                    if (grp != null)
                    {
                        // The group center is edited per component, indexed by PointCoord.
                        grp.GroupCenter[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
                else if (what.Update == WhatUpdate.UpdateField.GroupScale)
                {
                    XGeometryGroup grp = what.Geometry as XGeometryGroup;
                    if (grp != null)
                    {
                        // The group scale is also edited per component through PointCoord, so each
                        // axis can be scaled on its own.
                        grp.GroupScale[(uint)what.PointCoord] = Convert.ToDouble(value);
                        Canvas.UpdateFeatureWithSelection(this, m_feature);
                        Canvas.RefreshSelectedLayerMap();
                    }
                }
            }
        }



        /// <summary>
        /// Passes the current feature to the layer's connector. Nothing happens unless a layer, a
        /// feature and a connector are all present.
        /// </summary>
        private void rbtnInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Layer != null && m_feature != null && Layer.Connector != null)
            {
                Layer.Connector.Execute(m_feature);
            }
        }
        /// <summary>
        /// Opens the theme object editor for the current feature. It requires the layer to have a
        /// theme.
        /// </summary>
        private void rbtnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Layer != null && Layer.Theme != null && m_feature != null)
            {
                FactoryLayer.This.EditThemeObject(Canvas, this, Layer, m_feature, false);
            }
        }
        /// <summary>
        /// Deletion is allowed only on an editable layer. The feature is removed from the map and
        /// then from the selection. InitAttributes(null) then empties the grid so it no longer
        /// shows the removed feature, and only after that is the map redrawn.
        /// </summary>
        private void rbtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_feature != null && Layer != null && Layer.Editable)
            {
                Canvas.Map.RemoveFeature(this, m_feature);
                Canvas.RemoveFromSelection(m_feature);
                InitAttributes(null);
                Canvas.RefreshMap();
            }
        }

        /// <summary>
        /// Opens a file chooser that starts from the cell's current text, or "" when the cell is
        /// empty, and is tied to the layer's hot-link relative path. An empty or null result leaves
        /// the cell unchanged.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit edit = sender as DevExpress.XtraEditors.ButtonEdit;
            string file = MelteDor.Tools.HotLink.This.SelectFile(this.ParentForm, m_project, Layer.HotLinkRelativePath, edit.EditValue == null ? "" : edit.EditValue.ToString());
            if (!String.IsNullOrEmpty(file))
            {
                // A MaxLength of 0 or less means no limit here. When the limit is positive, a
                // longer path is cut down; for example, a 14-character path with a limit of 10
                // keeps its first 10 characters.
                int maxLength = edit.Properties.MaxLength;
                if (maxLength > 0)
                {
                    if (file.Length > maxLength)
                    {
                        file = file.Substring(0, repositoryItemButtonEdit1.MaxLength);
                    }
                }
                // The chosen path is written into the grid's focused row and focused record cell.
                vgrdProperties.SetCellValue(vgrdProperties.FocusedRow, vgrdProperties.FocusedRecordCellIndex, file);
            }
        }
        /// <summary>
        /// Requires a layer with at least one hot-link column and a current feature.
        /// </summary>
        private void rbtnHotlink_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Layer != null && Layer.HotLinkColumns.Count > 0)
            {
                if (m_feature != null)
                {
                    // The loop breaks after its first pass, so only the first listed hot-link
                    // column is opened.
                    foreach (string sHotLinkColumn in Layer.HotLinkColumns)
                    {
                        MelteDor.Tools.HotLink.This.Open(this.ParentForm, m_project, m_feature, sHotLinkColumn);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Each hot-link menu item carries its column name in Tag, and that name is converted to a
        /// string and opened for the current feature.
        /// </summary>
        private void HotLinkItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ( Layer != null && Layer.HotLinkColumns.Count > 0)
            {
                string sHotLinkColumn = e.Item.Tag.ToString();
                MelteDor.Tools.HotLink.This.Open(this.ParentForm, m_project, m_feature, sHotLinkColumn);
            }
        }

      

        #region RENDERER
        /// <summary>
        /// Every brush control follows the custom-brush checkbox. When it is checked, the radio
        /// handler is rerun so that only the controls for the chosen symbol mode stay enabled;
        /// without that call, all of them would stay enabled together.
        /// </summary>
        private void chbBrushCustomUse_CheckedChanged(object sender, EventArgs e)
        {
            colBrushBackground.Enabled = this.chbBrushCustomUse.Checked;
            colBrushFill.Enabled = this.chbBrushCustomUse.Checked;
            cbBrushStyle.Enabled = this.chbBrushCustomUse.Checked;
            rbBrushSymbolPre.Enabled = this.chbBrushCustomUse.Checked;
            rbBrushSymbolStat.Enabled = this.chbBrushCustomUse.Checked;
            icbBrushImage.Enabled = this.chbBrushCustomUse.Checked;
            if (this.chbBrushCustomUse.Checked)
                rbBrushSymbol_CheckedChanged(null, null);

        }
        /// <summary>
        /// The static radio enables the two colors and the fill style. The predefined radio enables
        /// only the image combo.
        /// </summary>
        private void rbBrushSymbol_CheckedChanged(object sender, EventArgs e)
        {
            colBrushBackground.Enabled = rbBrushSymbolStat.Checked;
            colBrushFill.Enabled = rbBrushSymbolStat.Checked;
            cbBrushStyle.Enabled = rbBrushSymbolStat.Checked;
            icbBrushImage.Enabled = rbBrushSymbolPre.Checked;
        }
        /// <summary>
        /// Every pen control and label follows the custom-pen checkbox. When it is checked, the
        /// symbol radio handler then narrows the set to the chosen mode.
        /// </summary>
        private void chbPenCustomUse_CheckedChanged(object sender, EventArgs e)
        {
            colOutlineColor.Enabled = chbPenCustomUse.Checked;
            cbOutlineCapEnd.Enabled = chbPenCustomUse.Checked;
            cbOutlineCapStart.Enabled = chbPenCustomUse.Checked;
            cbOutlineJoin.Enabled = chbPenCustomUse.Checked;
            cbOutlineStyle.Enabled = chbPenCustomUse.Checked;
            icbOutlineSymbol.Enabled = chbPenCustomUse.Checked;
            ctrlOutlineWidth.Enabled = chbPenCustomUse.Checked;
            rbOutlineSymbolNo.Enabled = chbPenCustomUse.Checked;
            rbOutlineSymbolSpec.Enabled = chbPenCustomUse.Checked;
            lblOutlineColor.Enabled = chbPenCustomUse.Checked;
            lblOutlineEndCap.Enabled = chbPenCustomUse.Checked;
            lblOutlineLineJoin.Enabled = chbPenCustomUse.Checked;
            lblOutlineStartCap.Enabled = chbPenCustomUse.Checked;
            lblOutlineWidth.Enabled = chbPenCustomUse.Checked;
            chbPenBitmapWidth.Enabled = chbPenCustomUse.Checked;
            sePenBitmapWidth.Enabled = chbPenCustomUse.Checked;
            if (chbPenCustomUse.Checked)
                rbOutlineSymbol_CheckedChanged(null, null);
        }
        /// <summary>
        /// With a specific symbol, the symbol combo and the bitmap width controls are enabled. With
        /// no symbol, only the dash style combo is enabled.
        /// </summary>
        private void rbOutlineSymbol_CheckedChanged(object sender, EventArgs e)
        {
            icbOutlineSymbol.Enabled = rbOutlineSymbolSpec.Checked;
            cbOutlineStyle.Enabled = rbOutlineSymbolNo.Checked;
            chbPenBitmapWidth.Enabled = rbOutlineSymbolSpec.Checked;
            sePenBitmapWidth.Enabled = rbOutlineSymbolSpec.Checked;
        }
        /// <summary>
        /// The checkbox and save button are enabled only for an editable layer, and stay disabled
        /// when there is no layer. Values are copied only when the geometry is an
        /// AbstractLineGeometry; otherwise the controls keep what they held before.
        /// </summary>
        private void LoadPen()
        {
            this.chbPenCustomUse.Enabled = Layer != null ? Layer.Editable : false;
            this.btnPenSave.Enabled = Layer != null ? Layer.Editable : false;
            if (m_feature != null)
            {
                AbstractLineGeometry line = m_feature.Geometry as AbstractLineGeometry;
                if (line != null)
                {
                    this.chbPenCustomUse.Checked = line.PenWrapper.UsePen;
                    MelteDor.Tools.LineCapTools.SelectValue(cbOutlineCapStart, line.PenWrapper.StartCap);
                    MelteDor.Tools.LineCapTools.SelectValue(cbOutlineCapEnd, line.PenWrapper.EndCap);
                    MelteDor.Tools.LineJoinTools.SelectValue(cbOutlineJoin, line.PenWrapper.LineJoin);
                    MelteDor.Tools.LineStylesTools.SelectValue(cbOutlineStyle, line.PenWrapper.DashType);
                    this.colOutlineColor.Color = line.PenWrapper.Color;
                    this.ctrlOutlineWidth.LineWidth = line.PenWrapper.Width;
                    this.ctrlOutlineWidth.LineWidthType = (VectorData.Enums.WidthTypes)line.PenWrapper.LineWidthType;
                    this.sePenBitmapWidth.Value = Convert.ToDecimal(line.PenWrapper.BitmapWidth);
                    // A BitmapWidth of 0 leaves the width checkbox off. A width of 2.5 checks it
                    // and shows 2.5 in the spin edit.
                    chbPenBitmapWidth.Checked = line.PenWrapper.BitmapWidth > 0;
                    // The symbol radio is chosen only when both the bitmap and its file name are
                    // present. If either is missing, the "no symbol" radio is chosen.
                    if (line.PenWrapper.Bitmap != null && !String.IsNullOrEmpty(line.PenWrapper.BitmapFromFile))
                    {
                        FactoryLayer.This.SelectSymbolComboValue(icbOutlineSymbol, line.PenWrapper.BitmapFromFile);
                        this.rbOutlineSymbolSpec.Checked = true;
                    }
                    else
                    {
                        this.rbOutlineSymbolNo.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Fills the point panel from an XPoint's SymbolWrapper. The checkbox and save button
        /// depend on the layer being editable.
        /// </summary>
        private void LoadPoint()
        {
            chbPointCustomUse.Enabled = Layer != null ? Layer.Editable : false;
            this.btnSavePoint.Enabled = Layer != null ? Layer.Editable : false;
            if (m_feature != null)
            {
                XPoint point = m_feature.Geometry as XPoint;
                if (point != null)
                {
                    this.chbPointCustomUse.Checked = point.SymbolWrapper.UsePointData;
                    this.spPointRotation.EditValue = point.SymbolWrapper.PointSymbolRotation;
                    // The stored scale goes to the spin edit that matches the size type.
                    // WidthInMeter uses sePointSymbolPxSize and WidthInMeterAbs uses
                    // sePointSymbolSizeM. Pixel sizing fills neither, and SetPoint reads them back
                    // in the same pairing.
                    if (point.SymbolWrapper.SymbolSizeType == VectorData.Enums.WidthTypes.WidthInMeter) //WidthInMeter
                    {
                        this.sePointSymbolPxSize.Value = Convert.ToDecimal(point.SymbolWrapper.PointSymbolPxMScale);
                    }
                    else if (point.SymbolWrapper.SymbolSizeType == VectorData.Enums.WidthTypes.WidthInMeterAbs) //WidthAbsFixedinMeter
                    {
                        this.sePointSymbolSizeM.Value = Convert.ToDecimal(point.SymbolWrapper.PointSymbolPxMScale);
                    }
                    // Each of the three size radios is set from a comparison, so at most one ends
                    // up checked for a given size type.
                    this.rbPointSymbolSizeM.Checked = point.SymbolWrapper.SymbolSizeType == VectorData.Enums.WidthTypes.WidthInMeter;//WidthInMeter
                    this.rbPointSymbolSizePx.Checked = point.SymbolWrapper.SymbolSizeType == VectorData.Enums.WidthTypes.WidthInPixels;//WidthInPixels
                    this.rbPointSymbolSizeAbsM.Checked = point.SymbolWrapper.SymbolSizeType == VectorData.Enums.WidthTypes.WidthInMeterAbs;//WidthInMeterAbs
                    
                    if (point.SymbolWrapper.PointSymbol != null && !String.IsNullOrEmpty(point.SymbolWrapper.PointSymbolFromFile))
                    {
                        FactoryLayer.This.SelectSymbolComboValue(icbPointSymbol, point.SymbolWrapper.PointSymbolFromFile);
                        this.rbPointSymbolPre.Checked = true;
                    }
                    else
                    {
                        this.rbPointSymbolNo.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the point panel back into the XPoint's SymbolWrapper and redraws. Pixel sizing
        /// leaves PointSymbolPxMScale as it was. The final else also covers the case where no size
        /// radio is checked, and it then stores absolute meters.
        /// </summary>
        private void SetPoint()
        {
            if (m_feature != null)
            {
                XPoint point = m_feature.Geometry as XPoint;
                if (point != null)
                {
                    point.SymbolWrapper.UsePointData = this.chbPointCustomUse.Checked;
                    point.SymbolWrapper.PointSymbolRotation = Convert.ToSingle(this.spPointRotation.EditValue);
                    if (this.rbPointSymbolSizeM.Checked)
                    {
                        point.SymbolWrapper.SymbolSizeType = VectorData.Enums.WidthTypes.WidthInMeter;
                        point.SymbolWrapper.PointSymbolPxMScale = Convert.ToSingle(this.sePointSymbolPxSize.Value);
                    }
                    else if (this.rbPointSymbolSizePx.Checked)
                    {
                        point.SymbolWrapper.SymbolSizeType = VectorData.Enums.WidthTypes.WidthInPixels;
                    }
                    else
                    {
                        point.SymbolWrapper.SymbolSizeType = VectorData.Enums.WidthTypes.WidthInMeterAbs;
                        point.SymbolWrapper.PointSymbolPxMScale = Convert.ToSingle(this.sePointSymbolSizeM.Value);
                    }
                    // The symbol and its file name are cleared first. This way, choosing "no
                    // symbol", or an empty or non-image selection, leaves the point without one,
                    // and only a valid predefined pick sets them again.
                    point.SymbolWrapper.PointSymbol = null;
                    point.SymbolWrapper.PointSymbolFromFile = null;

                    if (rbPointSymbolPre.Checked)
                    {
                        if (icbPointSymbol.SelectedItem != null)
                        {
                            ImageComboBoxItem imageItem = icbPointSymbol.SelectedItem as ImageComboBoxItem;
                            if (imageItem != null)
                            {
                                string sFileName = imageItem.Value.ToString(); ;
                                if (!string.IsNullOrEmpty(sFileName))
                                {
                                    // The symbol is loaded from the selected item's file name.
                                    // That name is kept in PointSymbolFromFile so LoadPoint can
                                    // reselect it in the combo.
                                    point.SymbolWrapper.PointSymbol = FactoryLayer.This.GetSymbol(sFileName);
                                    if (point.SymbolWrapper != null)
                                    {
                                        point.SymbolWrapper.PointSymbolFromFile = sFileName;
                                        
                                    }
                                }
                            }
                        }
                    }
                    // The map feature is updated first, then the selection copy, then the canvas
                    // is redrawn. SetText and SetPen end the same way.
                    Canvas.Map.UpdateFeature(this, m_feature);
                    Canvas.UpdateSelection(m_feature);
                    this.Canvas.Refresh();
                }
            }
        }
        /// <summary>
        /// Fills the brush panel from a region geometry's BrushWrapper. The predefined-image radio
        /// is chosen only when both the bitmap and its file name exist; otherwise the static color
        /// radio is chosen.
        /// </summary>
        private void LoadBrush()
        {
            this.chbBrushCustomUse.Enabled = Layer != null ? Layer.Editable : false;
            this.btnSaveBrush.Enabled = Layer != null ? Layer.Editable : false;
            if (m_feature != null)
            {
                AbstractRegionGeometry region = m_feature.Geometry as AbstractRegionGeometry;
                if (region != null)
                {
                    this.chbBrushCustomUse.Checked = region.BrushWrapper.UseBrush;
                    this.colBrushFill.Color = region.BrushWrapper.FillBrushColor;
                    this.colBrushBackground.Color = region.BrushWrapper.BackgroundBrushColor;
                    MelteDor.Tools.BrushStylesTools.SelectValue(cbBrushStyle, region.BrushWrapper.FillBrushStyle);
                    if (region.BrushWrapper.Bitmap != null && !String.IsNullOrEmpty(region.BrushWrapper.BitmapFromFile))
                    {
                        FactoryLayer.This.SelectSymbolComboValue(icbBrushImage, region.BrushWrapper.BitmapFromFile);
                        this.rbBrushSymbolPre.Checked = true;
                    }
                    else
                    {
                        this.rbBrushSymbolStat.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// The column combo is first initialised with no selected column, so it is usable even when
        /// there is no feature or geometry. It is initialised again below with the stored column.
        /// </summary>
        private void LoadText()
        {
            this.chbTextCustomUse.Enabled = Layer != null ? Layer.Editable : false;
            this.btnSetText.Enabled = Layer != null ? Layer.Editable : false;
            this.cbcTextColumn.Init(m_project, Layer, "", (Type[])null, typeof(string), 255, false, true);
            if (m_feature != null)
            {
                AbstractGeometry geom = m_feature.Geometry;
                if (geom != null)
                {
                    this.chbTextCustomUse.Checked = geom.TextData.UseTextData;
                    this.chbTextOnlyText.Checked = geom.TextData.ShowOnlyText;

                    // A non-empty static text selects the static radio. Otherwise the text is
                    // taken to come from an attribute column, which mirrors SetText storing only
                    // one of the two.
                    if (!String.IsNullOrEmpty(geom.TextData.Text))
                    {
                        this.rbTextStatic.Checked = true;
                        this.elText.Text = geom.TextData.Text;
                    }
                    else
                    {
                        this.rbTextFromAttribute.Checked = true;
                    }
                    // A null offset is shown as 0 in both spin edits.
                    this.seTextOffsetX.Value = Convert.ToDecimal(geom.TextData.Offset == null ? 0 : geom.TextData.Offset.X);
                    this.seTextOffsetY.Value = Convert.ToDecimal(geom.TextData.Offset == null ? 0 : geom.TextData.Offset.Y);
                    this.chbTextBorder.Checked = geom.TextData.Border;
                    this.colTextBorder.Color = geom.TextData.BorderColor;
                    this.colTextBackground.Color = geom.TextData.BackgroundColor;
                    this.chbTextBorderShadow.Checked = geom.TextData.BorderShadow;
                    SetFont(geom.TextData.TextFont, geom.TextData.TextHeight, geom.TextData.TextHeightType);
                    this.colTextColor.Color = geom.TextData.TextColor;
                    this.cbcTextColumn.Init(m_project, Layer, geom.TextData.UseTextFromColumn, (Type[])null, typeof(string), 255, false, true);
                    MelteDor.Tools.TextAlignTools.SelectComboItem(this.cbTextAlignment, geom.TextData.TextAlignment);
                }
            }
        }
        /// <summary>
        /// All text controls follow the custom-text checkbox. When it is checked, the source radio
        /// handler is rerun to apply the chosen text source.
        /// </summary>
        private void chbTextCustomUse_CheckedChanged(object sender, EventArgs e)
        {
            rbTextStatic.Enabled = chbTextCustomUse.Checked;
            rbTextFromAttribute.Enabled = chbTextCustomUse.Checked;
            cbcTextColumn.Enabled = chbTextCustomUse.Checked;
            elText.Enabled = chbTextCustomUse.Checked;

            colTextColor.Enabled = chbTextCustomUse.Checked;
            ctrlTextHeight.Enabled = chbTextCustomUse.Checked;

            ctrlTextHeight.Enabled = chbTextCustomUse.Checked;
            cbTextAlignment.Enabled = chbTextCustomUse.Checked;
            btnTextFont.Enabled = chbTextCustomUse.Checked;
            chbTextOnlyText.Enabled = chbTextCustomUse.Checked;
            seTextOffsetX.Enabled = chbTextCustomUse.Checked;
            seTextOffsetY.Enabled = chbTextCustomUse.Checked;
            chbTextBorder.Enabled = chbTextCustomUse.Checked;
            if(chbTextCustomUse.Checked)
                rbTextFromAttribute_CheckedChanged(null,null);
            // The border handler runs every time because its result depends on
            // chbTextBorder.Enabled, which was changed just above.
            chbTextBorder_CheckedChanged(null, null);
            
        }
        /// <summary>
        /// The border color, background and shadow are enabled only when the border checkbox is
        /// both checked and enabled. Turning off custom text therefore disables them even if the
        /// border stays checked.
        /// </summary>
        private void chbTextBorder_CheckedChanged(object sender, EventArgs e)
        {
            colTextBorder.Enabled = chbTextBorder.Checked && chbTextBorder.Enabled;
            colTextBackground.Enabled = chbTextBorder.Checked && chbTextBorder.Enabled;
            chbTextBorderShadow.Enabled = chbTextBorder.Checked && chbTextBorder.Enabled;
        }
        /// <summary>
        /// Writes the text panel into the geometry's TextData and redraws. It needs a feature with
        /// a non-null geometry.
        /// </summary>
        private void SetText()
        {
            if (m_feature != null)
            {
                AbstractGeometry geom = m_feature.Geometry;
                if (geom != null)
                {
                    geom.TextData.UseTextData = this.chbTextCustomUse.Checked;
                    // The text and the column are both cleared first, so only the source chosen by
                    // the radio is stored.
                    geom.TextData.Text = "";
                    geom.TextData.UseTextFromColumn = "";
                    if (rbTextStatic.Checked)
                    {
                        geom.TextData.Text = this.elText.Text;
                    }
                    else
                    {
                        geom.TextData.UseTextFromColumn = this.cbcTextColumn.SelectedColumn;
                    }

                    // The font is the one kept in btnTextFont.Tag, or null when the Tag holds no
                    // Font.
                    geom.TextData.TextFont = this.btnTextFont.Tag as Font;
                    geom.TextData.TextColor = this.colTextColor.Color;
                    geom.TextData.TextHeight = ctrlTextHeight.LineWidth;
                    geom.TextData.TextHeightType = ctrlTextHeight.LineWidthType;
                    geom.TextData.TextAlignment = MelteDor.Tools.TextAlignTools.GetSelectedValue(cbTextAlignment);
                    geom.TextData.ShowOnlyText = chbTextOnlyText.Checked;

                    geom.TextData.Border=chbTextBorder.Checked;
                    geom.TextData.BorderColor=colTextBorder.Color;
                    geom.TextData.BackgroundColor=colTextBackground.Color;
                    geom.TextData.BorderShadow = chbTextBorderShadow.Checked;

                    double dOffsetX = Convert.ToDouble(seTextOffsetX.Value);
                    double dOffsetY = Convert.ToDouble(seTextOffsetY.Value);


                    // A zero offset is stored as null, so (0,0) becomes null and (0,5) becomes
                    // XPoint(0,5). LoadText reads null back as zeros.
                    if(dOffsetX==0 && dOffsetY==0) 
                       geom.TextData.Offset = null;
                    else
                        geom.TextData.Offset = new XPoint(dOffsetX, dOffsetY);
                    Canvas.Map.UpdateFeature(this, m_feature);
                    Canvas.UpdateSelection(m_feature);
                    this.Canvas.Refresh();
                }
            }
        }
        /// <summary>
        /// Writes the pen panel into a line geometry's PenWrapper and redraws. Caps, join, color
        /// and width are always written. DashType is written only when no bitmap symbol is used.
        /// </summary>
        private void SetPen()
        {
            if (m_feature != null)
            {
                AbstractLineGeometry line = m_feature.Geometry as AbstractLineGeometry;
                if (line != null)
                {
                    line.PenWrapper.UsePen = this.chbPenCustomUse.Checked;
                    line.PenWrapper.StartCap = MelteDor.Tools.LineCapTools.GetValue(cbOutlineCapStart);
                    line.PenWrapper.EndCap = MelteDor.Tools.LineCapTools.GetValue(cbOutlineCapEnd);
                    line.PenWrapper.LineJoin = MelteDor.Tools.LineJoinTools.GetValue(cbOutlineJoin);
                    line.PenWrapper.Color = this.colOutlineColor.Color;
                    line.PenWrapper.Width = this.ctrlOutlineWidth.LineWidth;
                    line.PenWrapper.LineWidthType = (int)this.ctrlOutlineWidth.LineWidthType;

                    // The bitmap branch runs only when the specific-symbol radio is checked and
                    // the combo has a selection. If there is no image item or no file name, the
                    // existing bitmap is left in place.
                    if (this.rbOutlineSymbolSpec.Checked && icbOutlineSymbol.SelectedItem != null)
                    {
                        ImageComboBoxItem imageItem = icbOutlineSymbol.SelectedItem as ImageComboBoxItem;
                        if (imageItem != null)
                        {
                            string sFileName = imageItem.Value.ToString(); ;
                            if (!string.IsNullOrEmpty(sFileName))
                            {
                                // The file name is recorded only when a symbol was loaded. LoadPen
                                // later chooses the symbol radio only when both the bitmap and the
                                // name are present.
                                line.PenWrapper.Bitmap = FactoryLayer.This.GetLineSymbol(sFileName);
                                if (line.PenWrapper.Bitmap != null)
                                {
                                    line.PenWrapper.BitmapFromFile = sFileName;
                                }
                            }
                        }
                        // An unchecked width box stores 0, which LoadPen reads back as an
                        // unchecked box.
                        line.PenWrapper.BitmapWidth = chbPenBitmapWidth.Checked ? Convert.ToSingle(this.sePenBitmapWidth.Value) : 0; 
                    }
                    else
                    {
                        // Without a symbol, the bitmap, its file name and its width are cleared,
                        // and the dash style is taken from the selected LineStyleItem.
                        line.PenWrapper.BitmapWidth = 0;
                        line.PenWrapper.Bitmap = null;
                        line.PenWrapper.BitmapFromFile = null;
                        line.PenWrapper.DashType = ((MelteDor.Tools.LineStylesTools.LineStyleItem)this.cbOutlineStyle.SelectedItem).DashStyle;
                    }
                    Canvas.Map.UpdateFeature(this, m_feature);
                    Canvas.UpdateSelection(m_feature);
                    this.Canvas.Refresh();
                }
            }
        }
        /// <summary>
        /// Applies the pen panel to the current feature through SetPen.
        /// </summary>
        private void btnPenSave_Click(object sender, EventArgs e)
        {
            SetPen();
        }
        #endregion RENDERER
    }
}
