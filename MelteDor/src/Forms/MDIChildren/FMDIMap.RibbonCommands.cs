/*
 * Ribbon, menu and keyboard handlers for the map child window turn user commands into calls on the
 * vector canvas vCnv, the layersHolder and the project's map. Most edit and selection buttons set
 * a pair of canvas values, SelectionMode and the ModeAddingEx sub-mode. When the canvas reports a
 * mode change, vCnv_ActiveModeChanged mirrors that mode back into the ribbon toggles and, in add
 * mode, fits the sub-mode to the selected layer. Selection, clipboard and undo-buffer change
 * events recompute which edit buttons are enabled and what their hints say. View buttons and dock
 * panels update each other's checked and visible state in both directions, and printing and
 * resizing pause canvas redrawing and start it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

using VeldaZa.Logger;

using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using GisRenderer;
using static GisRenderer.ClipBoard;
using GisRenderer.Style;
using GisRenderer.Layer;
using static GisRenderer.UndoBuffer;
using MelteDor.Connector;
using MelteDor.Forms.Dlgs;
using MelteDor.Properties;
using MelteDor.Tools;
using VectorCanvas;
using VectorData.Geometry;

namespace MelteDor.Forms.MDIChildren
{
    public partial class FMDIMap :FMDIBase
    {
        #region Event handlers
        #region Edit menu
        private void rbtnEditAddVector_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        /// <summary>
        /// Puts the canvas into object-adding mode with the Point sub-mode. The two values together
        /// tell the canvas which kind of object to add.
        /// </summary>
        private void rbtnEditAddPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Point;
        }
        /// <summary>
        /// Same add mode as the point button, but with the Group sub-mode. vCnv_ActiveModeChanged
        /// tests exactly this combination for the group button's toggle.
        /// </summary>
        private void rbtnEditAddGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Group;
        }
        /// <summary>
        /// Raster editing needs no sub-mode, so ModeAddingEx is left as it was.
        /// </summary>
        private void rbtnEditRasterLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeEditRaster;
        }


        /// <summary>
        /// Runs the join at once on the current selection instead of entering a mode.
        /// SelectionMenuStatus enables this button only for two selected lines, or for two selected
        /// polygons that intersect.
        /// </summary>
        private void rbtnEditJoin_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.JoinObjects();
        }



        /// <summary>
        /// Enters the interactive cut mode on the canvas. The clipboard cut is a separate command,
        /// rbtnEditCut2.
        /// </summary>
        private void rbtnEditCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeCutObjects;
        }


        #endregion
        #region Query menu
        /// <summary>
        /// Enters WMS query mode only when the selected layer is a WMS layer. Otherwise the click
        /// does nothing and the current mode stays.
        /// </summary>
        private void rbtnWmsQuery_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_project.Map.SelectedLayer != null && m_project.Map.SelectedLayer.LayerType == LayerType.Wms)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeWmsQuery;
            }
        }

        #endregion
        #region Vector canvas event handlers
        /// <summary>
        /// Every toggle is recomputed from the current mode rather than flipping the clicked
        /// button, so a mode change from any source leaves the ribbon consistent. Several add
        /// buttons all test ModeAddObject and are down together. The group button also requires the
        /// Group sub-mode.
        /// </summary>
        private void vCnv_ActiveModeChanged(object sender, VectorCanvas.ActiveModeEventArgs e)
        {
            rbtnEditRasterLayer.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeEditRaster;
            rbtnSelectModeObjects.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeObjects;
            rbtnSelectModePoints.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModePoints;
            rbtnWmsQuery.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeWmsQuery;
            
            rbtnSelectBox.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            
            rbtnEditAddVector.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnEditAddPoint.Down  = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnEditAddGroup.Down  = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Group;

            rbtnEditAddPointItem.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnEditAddPointTracking.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModePkTracking;
            rbtnEditAddPolygon.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnEditAddPolygonHole.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole;
            
            rbtnNavigZoomBox.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;
            rbtnNavigPan.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModePan;

            rbtnEditCut.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeCutObjects;
            rbtnEditJoin.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeJoinObjects;
            rbtnMeasurement.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            rbtnEditMove.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMoveByLine;
            rbtnEditRotation.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeRotateByLine;
            // In add mode the sub-mode is then adjusted to the type of the selected layer.
            if (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject)
            {
                InitAddModeEx();
                
            }
        }

        /// <summary>
        /// Does nothing without a selected layer or outside add mode. Point layers get
        /// PointWithRotation or Point, line layers get Line, and every other layer type keeps a
        /// polygon shape or falls back to Polygon.
        /// </summary>
        private void InitAddModeEx()
        {
            if (vCnv.Map.SelectedLayer != null && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject)
            {
                if (vCnv.Map.SelectedLayer.LayerType == LayerType.Point)
                {
                    // The style used for point geometry decides, together with the layer theme,
                    // whether new points take a rotation.
                    PointStyle pointStyle = vCnv.Map.SelectedLayer.GetStyleForObject(VectorData.Geometry.AbstractGeometry.EGeometryType.Point) as PointStyle;
                    // Rotation is used when the theme asks for the special adding mode, or when
                    // the point style has a symbol and names a column to read rotation from.
                    // Either condition alone is enough.
                    if ((vCnv.Map.SelectedLayer.Theme != null && vCnv.Map.SelectedLayer.Theme.UseSpecialAddingMode)
                        || (pointStyle.PointSymbol!=null && !string.IsNullOrEmpty(pointStyle.UseSymbolRotationFromColumn)))
                    {
                        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PointWithRotation;
                    }
                    else
                    {
                        vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Point;
                    }
                }
                else if (vCnv.Map.SelectedLayer.LayerType == LayerType.Line)
                {
                    vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
                }
                else
                {
                    //Добавление полигонов
                    if (vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.Polygon &&
                        vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle &&
                        vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle)
                    {
                        // PolygonSquare also counts as a valid polygon shape. Returning here
                        // leaves it unchanged, just like Polygon, PolygonCircle and
                        // PolygonRectangle above.
                        if (vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare)
                        {
                            return;
                        }
                        else
                        {
                            // Any other sub-mode falls back to plain Polygon. For example,
                            // selecting a polygon layer after a line layer turns a leftover Line
                            // into Polygon.
                            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
                        }
                    }
                }
            }
        }
        #endregion
        #region Layer menu
        private void rbtnLayerNewLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.NewLayer();
        }

        /// <summary>
        /// A second ribbon entry for the same action as rbtnLayerNewLayer.
        /// </summary>
        private void rbsLayerNew2_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.NewLayer();
        }

        private void rbtnLayerNewGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.NewGroupLayer();
        }

        /// <summary>
        /// Both this entry and rbtnLayerOpen2Vector open a vector layer through layersHolder.
        /// </summary>
        private void rbtnLayerOpen3_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenVectorLayer();
        }

        private void rbtnLayerOpen2Raster_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenRasterLayer();
        }

        private void rbtnLayerOpenDatabase_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenDatabaseLayer();
        }

        private void rbtnLayerOpen2Vector_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenVectorLayer();
        }




        #endregion
        #region View menu
        /// <summary>
        /// Panel-to-button direction: closing the dock panel through its own controls unchecks the
        /// ribbon button. rbtnViewLayers_CheckedChanged handles the opposite direction.
        /// </summary>
        private void panLayers_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            rbtnViewLayers.Checked = panLayers.Visibility == DockVisibility.Visible;
        }

        /// <summary>
        /// Keeps the properties button in step with the attributes panel, the counterpart of
        /// rbtnViewProperties_CheckedChanged.
        /// </summary>
        private void panAttributes_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            rbtnViewProperties.Checked = panAttributes.Visibility == DockVisibility.Visible;
        }



        /// <summary>
        /// Button-to-panel direction. The button's checked state decides between Visible and
        /// Hidden, and panLegend_VisibilityChanged feeds panel changes back to the button.
        /// </summary>
        private void rbtnViewLegend2_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panLegend.Visibility = rbtnViewLegend2.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }


        private void rbtnViewPreview_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panPreview.Visibility = rbtnViewPreview.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }


        private void rbtnViewLayers_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panLayers.Visibility = rbtnViewLayers.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        private void rbtnViewProperties_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panAttributes.Visibility = rbtnViewProperties.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }





        private void rbtnViewData_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }


        /// <summary>
        /// Shows or hides the viewports panel. panViewPorts_VisibilityChanged keeps the button in
        /// step when the panel changes on its own.
        /// </summary>
        private void rbtnViewViewPorts_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panViewPorts.Visibility = rbtnViewViewPorts.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }


        /// <summary>
        /// Shows or hides the filter panel according to the button's checked state.
        /// </summary>
        private void rbtnViewFilters_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            panFilter.Visibility = rbtnViewFilters.Checked ? DockVisibility.Visible : DockVisibility.Hidden;
        }



        private void panViewPorts_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            rbtnViewViewPorts.Checked = panViewPorts.Visibility == DockVisibility.Visible;
        }

        private void panLegend_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            rbtnViewLegend2.Checked = panLegend.Visibility == DockVisibility.Visible;
        }

        private void panData_VisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
        }
        #endregion
        #endregion
        #region Layers handling
        private void layersHolder_ProjectSettingsChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #region Project settings
        /// <summary>
        /// The window title shows the project name with " *" while there are unsaved changes, for
        /// example "Roads *", and the bare name after saving.
        /// </summary>
        private void m_project_DirtyChanged(object sender, EventArgs e)
        {            
            this.Text = m_project.Name +( m_project.Dirty?" *":"");
        }
        #endregion
        #region Open project rutine
        private void OpenProjectRunner()
        {
        }
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// Redrawing is paused and the current view, as pixel size and centre, is remembered. The
        /// print dialog then works on this same canvas and map, and the view is set back to the
        /// remembered values afterwards.
        /// </summary>
        private void rbtnPrintPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                vCnv.StopRedrawing();

                double pixelSize= this.vCnv.Map.Spatial.PixelSize;
                XCoordinate centerPoint = new XCoordinate(this.vCnv.Map.Spatial.Center);

                using (FPrintEx dlg = new FPrintEx(m_project))
                {
                    // The dialog gets the live canvas and map, not copies, which is why the
                    // viewport is restored afterwards.
                    dlg.InitMapBox(this.vCnv,this.vCnv.Map);
                    dlg.ShowDialog(this);
                }

                // Only reached when the dialog closed without an exception. After an error the
                // view is left as the dialog left it.
                this.vCnv.Map.Spatial.SetViewPort(centerPoint,pixelSize);
                
            }
            catch (Exception ex)
            {
                // Failures are logged with the exception and shown to the user, and the finally
                // block still runs.
                Log.Logger.Error("Cannot open print dialog.", ex);
                Messages.ShowError(this, ex.Message);
            }
            finally
            {
                // Always restarts redrawing and refreshes the map, so the canvas does not stay
                // frozen after an error.
                vCnv.StartRedrawing();
                vCnv.RefreshMap();
            }

        }

        private void rbtnZoomDefineView_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FView dlg = new FView())
            {
                // The view dialog is bound to the canvas before it is shown modally.
                dlg.Init(vCnv);
                dlg.ShowDialog(this);
            }
        }

        private void pmOpen_Popup(object sender, EventArgs e)
        {
            // The database entry is only visible while the database provider factory is active,
            // and it is checked each time the menu opens.
            rbtnLayerOpenDatabase.Visibility = DbDataProviderFactory.This.Active ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        #region Export layer to file or db
        /// <summary>
        /// Both export entries hand the currently selected layer to layersHolder for export to a
        /// file.
        /// </summary>
        private void rbsLayerExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.ExportLayer(vCnv.Map.SelectedLayer);
        }
        private void rbtnExportToFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.ExportLayer(vCnv.Map.SelectedLayer);
        }
        private void rbtnExportToDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.ExportLayerToDb(vCnv.Map.SelectedLayer);
        }
        /// <summary>
        /// Database export is hidden while the database provider factory is inactive. It is enabled
        /// only for line, point or polygon layers, so a raster or WMS layer leaves it disabled.
        /// </summary>
        private void pmExport_Popup(object sender, EventArgs e)
        {
            rbtnExportToDb.Visibility = DbDataProviderFactory.This.Active?BarItemVisibility.Always:BarItemVisibility.Never;
            rbtnExportToDb.Enabled = Map.SelectedLayer != null && (Map.SelectedLayer.LayerType == LayerType.Line || Map.SelectedLayer.LayerType == LayerType.Point || Map.SelectedLayer.LayerType == LayerType.Polygon);
        }
        #endregion

        private void rlblScale_ItemClick(object sender, ItemClickEventArgs e)
        {
        }


        private void rlblText_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
        private void rbtnLayerOpenWms_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenWmsLayer();
        }
        private void rbtnLayerOpenWfs_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.OpenWfsLayer();
        }
        /// <summary>
        /// Undo only acts when the buffer holds an action to revert. Afterwards the selection is
        /// refreshed and the map redrawn so both show the reverted state.
        /// </summary>
        private void rbtnEditUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_project.Map.UndoBuffer.RevertAction != null)
            {
                m_project.Map.UndoBuffer.DoRevertAction();
                m_project.Canvas.Selection.Refresh();
                m_project.Canvas.RefreshMap();
            }
        }

        /// <summary>
        /// Mirror of undo, guarded by RedoAction instead.
        /// </summary>
        private void rbtnEditRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_project.Map.UndoBuffer.RedoAction != null)
            {
                m_project.Map.UndoBuffer.DoRedoAction();
                m_project.Canvas.Selection.Refresh();
                m_project.Canvas.RefreshMap();
            }
        }

        /// <summary>
        /// Hints are cleared first so a button with nothing to do keeps no stale text. Each button
        /// is enabled exactly when its buffer item exists.
        /// </summary>
        private void UndoBuffer_UndoBufferChanged(object sender, EventArgs e)
        {
            BufferItem revert = m_project.Map.UndoBuffer.RevertAction;
            BufferItem redo = m_project.Map.UndoBuffer.RedoAction;

            rbtnEditRedo.Hint = "";
            rbtnEditUndo.Hint = "";

            rbtnEditRedo.Enabled = redo != null;
            rbtnEditUndo.Enabled = revert != null;

            if (redo != null)
            {
                // The undo_action_desc resource is filled with the layer name, the action word,
                // the object id and the geometry type text, in that order.
                rbtnEditRedo.Hint = string.Format(ResourceTexts.undo_action_desc,
                    redo.Layer.Name, GetActionString(redo.Action), redo.Id, LangTools.GetGeometryTypeString(redo.Geometry));
            }
            if (revert != null)
            {
                rbtnEditUndo.Hint = string.Format(ResourceTexts.undo_action_desc,
                    revert.Layer.Name, GetActionString(revert.Action), revert.Id, LangTools.GetGeometryTypeString(revert.Geometry));
            }
        }

        /// <summary>
        /// Maps an undo action to its localized word. Any value other than Add, Delete or Edit
        /// gives an empty string.
        /// </summary>
        internal static string GetActionString(GisRenderer.UndoBuffer.Action action)
        {
            if (action == GisRenderer.UndoBuffer.Action.Add)
            {
                return ResourceTexts.undo_action_create;
            }
            else if (action == GisRenderer.UndoBuffer.Action.Delete)
            {
                return ResourceTexts.undo_action_remove;
            }
            else if (action == GisRenderer.UndoBuffer.Action.Edit)
            {
                return ResourceTexts.undo_action_update;
            }
            return "";
        }

        /// <summary>
        /// First sets the base rules: copy needs a selection, cut and delete also need an editable
        /// selected layer, and attributes need any selected layer. Rotation, move, join and
        /// interpolation are reset to disabled and enabled again only below, for an editable layer.
        /// </summary>
        private void SelectionMenuStatus()
        {
            rbtnEditCopy.Enabled = vCnv.Selection.Count > 0;
            rbtnEditCut2.Enabled = vCnv.Selection.Count > 0 && vCnv.Map.SelectedLayer!=null &&  vCnv.Map.SelectedLayer.Editable;
            rbtnEditDelete.Enabled = vCnv.Selection.Count > 0 && vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable;
            rbtnEditAttributes.Enabled = vCnv.Selection.Count > 0 && vCnv.Map.SelectedLayer != null;
            rbtnEditRotation.Enabled = false;
            rbtnEditMove.Enabled = false;
            rbtnEditJoin.Enabled = false;
            rbtnEditInterpolation.Enabled = false;

            if (Map.SelectedLayer != null && Map.SelectedLayer.Editable)
            {
                // Interpolation needs at least one selected object on a line or polygon layer.
                if (vCnv.Selection.Count >= 1)
                {
                    if (Map.SelectedLayer.LayerType == LayerType.Line
                        || Map.SelectedLayer.LayerType == LayerType.Polygon)
                    {
                        rbtnEditInterpolation.Enabled = true;
                    }
                }

                // Rotation and move need at least one selected object, on a layer of any type.
                if (vCnv.Selection.Count >= 1)
                {
                    rbtnEditRotation.Enabled = true;
                    rbtnEditMove.Enabled = true;
                }

                // Join needs exactly two objects. For example, three selected lines leave it
                // disabled.
                if (vCnv.Selection.Count == 2)
                {

                    if (Map.SelectedLayer.LayerType == LayerType.Line)
                    {
                        rbtnEditJoin.Enabled = true;
                    }

                    if (Map.SelectedLayer.LayerType == LayerType.Polygon)
                    {
                        // For polygons the two geometries are read from the selection's provider,
                        // and join is allowed only when they intersect. The row count is checked
                        // again here, independently of Selection.Count.
                        IList<IFeatureDataRow> rows = vCnv.Selection.DataProvider.GetFeatures();

                        if (rows.Count == 2)
                        {
                            AbstractGeometry g1 = rows[0].Geometry;
                            AbstractGeometry g2 = rows[1].Geometry;
                            rbtnEditJoin.Enabled = g1.Intersect(g2);
                        }
                    }
                }

            }
        }

        private void Selection_SelectionChanged(object sender, VectorCanvas.SelectionEventArgs e)
        {
            SelectionMenuStatus();
        }

        /// <summary>
        /// The paste menu opens whenever the clipboard holds items, because paste as new layer
        /// creates its own target. Plain paste also needs an editable selected layer.
        /// </summary>
        private void ClipBoardMenuStatus()
        {
            rbtnEditPasteMenu.Enabled = vCnv.Map.ClipBoard.Count > 0;
            rbtnEditPaste.Enabled = vCnv.Map.ClipBoard.Count > 0 && vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable;
        }

        private void ClipBoard_ClipBoardChanged(object sender, EventArgs e)
        {
            ClipBoardMenuStatus();
        }

        private void rbtnEditCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardCopy();
        }

        private void rbtnEditCut2_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardCut();
        }

        private void rbtnEditDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.DeleteSelection();
        }

        private void rbtnEditPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardPaste();
        }

        /// <summary>
        /// Shortcut to the canvas map. Code in this class uses Map and vCnv.Map interchangeably.
        /// </summary>
        private Map Map
        {
            get
            {
                return vCnv.Map;
            }
        }

        private void rbtnEditPasteAsNewLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            ClipBoardPasteAsNewLayer();
        }

        /// <summary>
        /// Runs only with clipboard content while the program allows editing. It creates a layer of
        /// the clipboard's geometry type and continues only if that layer became the selected one,
        /// since the paste goes into the selected layer.
        /// </summary>
        internal void ClipBoardPasteAsNewLayer()
        {
            if (vCnv.Map.ClipBoard.Count > 0 && ProgramCore.This.IsEditable)
            {
                ILayer layer = layersHolder.NewLayer(Map.ClipBoard.ClipboardType);
                if (layer != null && layer == Map.SelectedLayer)
                {
                    bool hasNewColumns = false;
                    ClipBoardItem item = Map.ClipBoard.ClipBoardData[0];

                    FeatureDataColumn c1;
                    // Only the first clipboard item's columns are examined. Columns are matched by
                    // name, and one missing from the new layer is added with the source type and
                    // maximum length.
                    foreach (FeatureDataColumn c in item.Data.Keys)
                    {
                        c1 = (layer.EditableDataProvider as FeatureMemoryProvider).GetColumn(c.ColumnName);
                        if (c1 == null)
                        {
                            (layer.EditableDataProvider as FeatureMemoryProvider).AddColumn(c.ColumnName, c.DataType, c.MaxLength);
                            hasNewColumns = true;
                        }
                    }

                    var sourceLayer = Map.ClipBoard.SourceLayer;

                    // The feature data panel is rebuilt only when the column set changed.
                    if (hasNewColumns)
                    {
                        RefreshFeatureDataPanel(Map.SelectedLayer);
                    }

                    // The paste goes into the new layer because it is now the selected one.
                    vCnv.ClipBoardPaste();
                }
            }

        }

        /// <summary>
        /// Escape clears the selection only in selection mode. Delete, Ctrl+C and Ctrl+X map to the
        /// matching canvas commands.
        /// </summary>
        private void vCnv_MapKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection)
                {
                    vCnv.ClearSelection();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                vCnv.DeleteSelection();
            }
            else if (e.KeyCode == Keys.C && e.Control)
            {
                vCnv.ClipBoardCopy();
            }
            else if (e.KeyCode == Keys.X && e.Control)
            {
                vCnv.ClipBoardCut();
            }
            else if (e.KeyCode == Keys.V && e.Control && e.Shift)
            {
                ClipBoardPasteAsNewLayer();
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                vCnv.ClipBoardPaste();
            }            
        }

        private void scrollLegendPanel_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the grid state from the checked button and marks the project dirty, since grid
        /// visibility counts as a project change.
        /// </summary>
        private void rbtnGridVisible_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            vCnv.Grid.Enabled = rbtnGridVisible.Checked;
            vCnv.Refresh();
            m_project.Dirty = true;
        }

        private void rbtnGridSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            mapWrapper.OnGridSettings();
        }

        /// <summary>
        /// Syncs the check mark with the real grid state each time the menu opens.
        /// </summary>
        private void pmGrid_BeforePopup(object sender, CancelEventArgs e)
        {
            rbtnGridVisible.Checked = vCnv.Grid.Enabled;
        }

        /// <summary>
        /// Flips the grid regardless of any button state, unlike rbtnGridVisible_CheckedChanged. It
        /// also marks the project dirty.
        /// </summary>
        private void GridToggle_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Grid.Enabled = !vCnv.Grid.Enabled;
            vCnv.Refresh();
            m_project.Dirty = true;
        }

        private void Grid_GridVisibilityChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Pairs with ResizeEndEx: redrawing stays paused until the end call restarts it and
        /// refreshes the map.
        /// </summary>
        internal void ResizeBeginEx()
        {
            vCnv.StopRedrawing();
        }
        internal void ResizeEndEx()
        {
            vCnv.StartRedrawing();
            vCnv.RefreshMap();
        }
        private void rbtnEditSnapPoints_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void pmExport_BeforePopup(object sender, CancelEventArgs e)
        {
        }

        private void rbtnLayerNewNotes_ItemClick(object sender, ItemClickEventArgs e)
        {
            layersHolder.AddLayerNotes();
        }

        /// <summary>
        /// Only one notes layer is allowed per project, so the entry is disabled once NoteLayer
        /// exists.
        /// </summary>
        private void pmLayerNew_BeforePopup(object sender, CancelEventArgs e)
        {
            rbtnLayerNewNotes.Enabled = m_project.NoteLayer == null;
        }

        private void vCnv_PopupContextMenu(object sender, MouseEventArgs e)
        {
            // The mouse position is in canvas coordinates and is converted to screen coordinates
            // for the popup.
            pmContext.ShowPopup(vCnv.PointToScreen(new Point(e.X,e.Y)));
        }

        /// <summary>
        /// With a KU connector on the selected layer and a non-empty selection, the connector runs
        /// on the first selected feature only. Otherwise the info dialog is shown instead.
        /// </summary>
        private void rbtnToolsKU_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Map.SelectedLayer != null &&
                Map.SelectedLayer.Connector != null &&
                Map.SelectedLayer.Connector is KUConnector &&
                vCnv.Selection.Count > 0)
            {
                Map.SelectedLayer.Connector.Execute(vCnv.Selection.DataProvider.GetFeatures()[0]);
            }
            else
            {
                using (FKuInfo dlg = new FKuInfo())
                {
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Selection tools reuse the adding sub-modes as the selection shape. The box button gives
        /// the same rectangle selection as rbtnSelectionRectangle.
        /// </summary>
        private void rbtnSelectBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
        }

        private void rbtnSelectionRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
        }

        /// <summary>
        /// Square selection, one of the polygon shapes that InitAddModeEx also keeps.
        /// </summary>
        private void rbtnSelectionSquare_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
        }

        /// <summary>
        /// The Point shape selects with a single click position.
        /// </summary>
        private void rbtnSelectionPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Point;
        }

        /// <summary>
        /// Free polygon as the selection outline.
        /// </summary>
        private void rbtnSelectionPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
        }

        /// <summary>
        /// Circle shape as the selection outline.
        /// </summary>
        private void rbtnSelectionCircle_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
        }

        /// <summary>
        /// The Line shape selects along a drawn line.
        /// </summary>
        private void rbtnSelectionLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
        }

    }
}
