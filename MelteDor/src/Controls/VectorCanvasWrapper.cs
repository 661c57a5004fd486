/*
 * Wraps a vector map canvas in DevExpress toolbars and keeps both sides in step. A toolbar click
 * either sets the canvas's main mode (SelectionMode) and its shape sub-mode (ModeAddingEx),
 * toggles a snapping flag, or runs a one-shot action such as zoom, copy, undo or interpolation.
 * The canvas, its map, selection, clipboard, undo buffer, grid and snapping object raise events,
 * and the handlers recompute the buttons' Down, Checked and Enabled states from the canvas's
 * current state rather than from the button that was clicked. The canvas field vCnv is the only
 * shared state. Snapping and select-in-all-layers choices are mirrored into ProgramSettings, and
 * the toolbar layout is restored from an XML file on construction and saved when the parent form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using System.IO;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using MelteDor.Forms.Dlgs;
using VectorData.Geometry;
using GisRenderer;
using GisRenderer.Style;
using VectorData.Tools;
using DataProvider.Features;
using static GisRenderer.UndoBuffer;
using DataProvider;
using VectorCanvas;
using System.Windows.Forms;

using MelteDor.Project;
using MelteDor.Forms.MDIChildren;
using System.Drawing;
using GisRenderer.Tools;
using DevExpress.XtraTreeList.Nodes;
using MelteDor;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;
using DevExpress.XtraBars.Docking;
using Layer = GisRenderer.Layer;



namespace MelteDor.Controls
{
    public partial class VectorCanvasWrapper : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because it creates vCnv and every bar item; the event
        /// subscriptions come next so that the later setup steps already reach the handlers.
        /// </summary>
        public VectorCanvasWrapper()
        {
            InitializeComponent();


            // Any change of main mode or sub-mode is routed through these two handlers, which are
            // the only places that set the mode buttons' Down and Checked states.
            vCnv.ActiveModeChanged += new EventHandler<VectorCanvas.ActiveModeEventArgs>(vCnv_ActiveModeChanged);
            vCnv.ActiveModeAddChanged += new EventHandler<EventArgs>(vCnv_ActiveModeAddChanged);

            vCnv.Map.UndoBuffer.UndoBufferChanged += new EventHandler<EventArgs>(UndoBuffer_UndoBufferChanged);
            vCnv.Map.ClipBoard.ClipBoardChanged += new EventHandler<EventArgs>(ClipBoard_ClipBoardChanged);

            vCnv.Selection.SelectionChanged += new EventHandler<SelectionEventArgs>(Selection_SelectionChanged);
            vCnv.Grid.GridVisibilityChanged += new EventHandler<EventArgs>(Grid_GridVisibilityChanged);
            vCnv.SelectionFindInAllLayersChanged += new EventHandler<EventArgs>(vCnv_SelectionFindInAllLayersChanged);

            vCnv.Map.SelectedLayerChanged += new EventHandler<EventArgs>(Map_SelectedLayerChanged);
            vCnv.Map.LayerEditableChanged += new EventHandler<GisRenderer.Map.LayerEventArgs>(Map_LayerEditableChanged);

            vCnv.Snapping.SnappingSettingsChanged += new EventHandler<EventArgs>(Snapping_SnappingSettingsChanged);
            // A missing or unreadable layout file leaves the bar layout built by
            // InitializeComponent in place; any exception from the restore is discarded.
            if(File.Exists(LayoutFileXml))
            {
                try
                {
                    barManager1.RestoreLayoutFromXml(LayoutFileXml);
                }
                catch { }
            }
            // The handlers are called directly with null arguments to set the initial Enabled
            // states; none of them reads sender or e, so the nulls are never dereferenced.
            ClipBoard_ClipBoardChanged(null, null);
            Selection_SelectionChanged(null, null);
            UndoBuffer_UndoBufferChanged(null, null);

            // In a read-only program the object creation, edit and tools bars are removed, but the
            // handlers still set Enabled on their items afterwards.
            if(!ProgramCore.This.IsEditable)
            {
                Tools.BarTools.RemoveBar(barManager1, barCreateObject);
                Tools.BarTools.RemoveBar(barManager1, barEditation);
                Tools.BarTools.RemoveBar(barManager1, barTools);
            }

            vCnv.SelectionFindAllLayers = ProgramSettings.This.SelectInAllLayers;

            // Snapping_SnappingSettingsChanged copies every snapping value back into
            // ProgramSettings, so a change event raised after only the first assignment would
            // overwrite the settings not yet read with the values from InitializeComponent; the
            // ten assignments are therefore placed between BeginInitialization and
            // EndInitialization.
            vCnv.Snapping.BeginInitialization();
            vCnv.Snapping.SnapToPoint = ProgramSettings.This.SnapPoints;
            // The stored boolean maps to a snap mode: true gives AllLayers, false gives
            // CurrentLayer; Snapping_SnappingSettingsChanged applies the inverse mapping when
            // saving.
            vCnv.Snapping.SnapToPointMode = ProgramSettings.This.SnapPointsInAllLayers ? VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers : VectorCanvas.VectorCanvas.SnappingData.SnapMode.CurrentLayer;
            vCnv.Snapping.SnapToVerticalLines = ProgramSettings.This.SnapToVerticalLines;
            vCnv.Snapping.SnapToHorizontalLines = ProgramSettings.This.SnapToHorizontalLines;
            vCnv.Snapping.SnapToRightAngle = ProgramSettings.This.SnapToRightAngle;
            vCnv.Snapping.SnapToControlPoints = ProgramSettings.This.SnapToControlPoints;
            vCnv.Snapping.SnapToObjects = ProgramSettings.This.SnapToObjects;
            // The stored tolerance is assigned as is; the 1 to 20 limits belong only to the
            // toolbar spin editor.
            vCnv.Snapping.SnappingTolerancePx = ProgramSettings.This.SnapTolerance;
            vCnv.Snapping.SnapToObjectsIntersection = ProgramSettings.This.SnapToObjectIntersections;
            vCnv.Snapping.SnapToMiddleOfLine = ProgramSettings.This.SnapToMiddleOfLine;
            vCnv.Snapping.EndInitialization();
        }

        /// <summary>
        /// Editability decides which creation buttons, paste and editing tools are usable, so all
        /// three groups of button states are recomputed here.
        /// </summary>
        void Map_LayerEditableChanged(object sender, GisRenderer.Map.LayerEventArgs e)
        {
            vCnv_ActiveModeChanged(null, null);
            ClipBoard_ClipBoardChanged(null, null);
            Selection_SelectionChanged(null, null);
        }

        /// <summary>
        /// Same recomputation as for an editability change, because the new selected layer may
        /// differ in type and editability.
        /// </summary>
        void Map_SelectedLayerChanged(object sender, EventArgs e)
        {
            vCnv_ActiveModeChanged(null, null);
            ClipBoard_ClipBoardChanged(null, null);
            Selection_SelectionChanged(null, null);
        }

        /// <summary>
        /// All three helpers read both SelectionMode and ModeAddingEx, since one sub-mode such as
        /// Line means selection, creation or measurement depending on the main mode.
        /// </summary>
        void vCnv_ActiveModeAddChanged(object sender, EventArgs e)
        {
            ActiveModeAddChangedSelection();
            ActiveModeAddChangedCreateObject();
            ActiveModeAddChangedMeasurement();
        }

        private Map Map { get { return vCnv.Map; } }

        /// <summary>
        /// Pasting into the layer also needs an editable selected layer, while the paste menu and
        /// paste as new layer only need clipboard content. Example: three items on the clipboard
        /// and no selected layer enable the menu and paste as new layer but disable plain paste.
        /// </summary>
        void ClipBoard_ClipBoardChanged(object sender, EventArgs e)
        {
            rbtnEditMenuPaste.Enabled = vCnv.Map.ClipBoard.Count > 0;
            rbtnEditPaste.Enabled = vCnv.Map.ClipBoard.Count > 0 && vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable;
            rbtnEditPasteAsNewLayer.Enabled = vCnv.Map.ClipBoard.Count > 0;
        }

        /// <summary>
        /// Copy, cut and split need only a non-empty selection (split also an editable layer); the
        /// other four tools are first reset to disabled and re-enabled only by the checks below.
        /// </summary>
        void Selection_SelectionChanged(object sender, SelectionEventArgs e)
        {
            rbtnEditCopy.Enabled = vCnv.Selection.Count > 0;
            rbtnEditCut.Enabled = vCnv.Selection.Count > 0;
            rbtnToolsSplit.Enabled = vCnv.Selection.Count > 0 && vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable;
            rbtnToolsRotation.Enabled = false;
            rbtnToolsMove.Enabled = false;
            rbtnToolsJoint.Enabled = false;

            rbtnToolsInterpolation.Enabled = false;
            // Every tool enabled inside this block needs an editable selected layer.
            if(Map.SelectedLayer != null && Map.SelectedLayer.Editable)
            {
                if(vCnv.Selection.Count >= 1)
                {
                    // Interpolation applies only to line and polygon layers, matching the geometry
                    // types Interpolation handles.
                    if(Map.SelectedLayer.LayerType == Layer.LayerType.Line || Map.SelectedLayer.LayerType == Layer.LayerType.Polygon)
                    {
                        rbtnToolsInterpolation.Enabled = true;
                    }
                }
                
                if(vCnv.Selection.Count >= 1)
                {
                    rbtnToolsRotation.Enabled = true;
                    rbtnToolsMove.Enabled = true;
                }

                // Joining needs exactly two selected features: any two lines qualify, two polygons
                // only if their geometries intersect.
                if(vCnv.Selection.Count == 2)
                {
                    if(Map.SelectedLayer.LayerType == Layer.LayerType.Line)
                    {
                        rbtnToolsJoint.Enabled = true;
                    }
                    if(Map.SelectedLayer.LayerType == Layer.LayerType.Polygon)
                    {
                        // The features are read back from the selection's data provider, and the
                        // count is checked again so that indexing the two geometries can't go out
                        // of range. Example: two overlapping polygons enable join; two disjoint
                        // ones leave it disabled.
                        IList<IFeatureDataRow> fdrs = vCnv.Selection.DataProvider.GetFeatures();
                        if(fdrs.Count == 2)
                        {
                            AbstractGeometry geometry1 = fdrs[0].Geometry;
                            AbstractGeometry geometry2 = fdrs[1].Geometry;

                            rbtnToolsJoint.Enabled = geometry1.Intersect(geometry2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Project must be set by the owner before the grid is toggled or the grid dialog opened,
        /// since both use it without a null check.
        /// </summary>
        public MelteDor.Project.Project Project { get; set; }
        /// <summary>
        /// May be null; paste as new layer then does nothing.
        /// </summary>
        public FMDIMap MainForm { get; set; }

        /// <summary>
        /// Enables undo and redo from whether the buffer has an action to revert or redo, and puts
        /// a description of that action into the button hint.
        /// </summary>
        void UndoBuffer_UndoBufferChanged(object sender, EventArgs e)
        {
            BufferItem revertItem = Map.UndoBuffer.RevertAction;
            BufferItem redoItem = Map.UndoBuffer.RedoAction;

            // Both hints are cleared first so a button with no pending action never keeps the text
            // of an earlier one.
            rbtnEditRedo.Hint = rbtnEditUndo.Hint = "";
            rbtnEditRedo.Enabled = redoItem != null;
            rbtnEditUndo.Enabled = revertItem != null;
            // The hint text is built from the resource format with the layer name, the action
            // text, the feature id and the geometry type text, in that order.
            if(redoItem != null) rbtnEditRedo.Hint = string.Format(Properties.ResourceTexts.undo_action_desc, redoItem.Layer.Name,
                FMDIMap.GetActionString(redoItem.Action), redoItem.Id, Tools.LangTools.GetGeometryTypeString(redoItem.Geometry));
            if(revertItem != null) rbtnEditUndo.Hint = string.Format(Properties.ResourceTexts.undo_action_desc, revertItem.Layer.Name,
                FMDIMap.GetActionString(revertItem.Action), revertItem.Id, Tools.LangTools.GetGeometryTypeString(revertItem.Geometry));
        }

        /// <summary>
        /// The same path is used for restoring in the constructor and saving when the form closes,
        /// so both always address one file in the settings folder.
        /// </summary>
        private string LayoutFileXml
        {
            get { return Path.Combine(ProgramCore.SettingsFolder, "BmVcw2.xml"); }
        }

        /// <summary>
        /// Each check-style button is pressed only when SelectionMode equals its own mode, so at
        /// most one of these is down at a time; the sub-mode buttons are then refreshed because
        /// their checked state also depends on the main mode.
        /// </summary>
        void vCnv_ActiveModeChanged(object sender, VectorCanvas.ActiveModeEventArgs e)
        {
            rbtnNavigZoomToBox.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;
            rbtnNavigPan.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModePan;

            rbtnToolsSplit.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeCutObjects;
            rbtnToolsJoint.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeJoinObjects;
            rbtnToolsMove.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMoveByLine;
            rbtnToolsRotation.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeRotateByLine;
            rbtnToolsObjects.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeObjects;
            rbtnToolsPoints.Down = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModePoints;

            rbtnSelection.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;

            vCnv_ActiveModeAddChanged(null, null);
        }

        /// <summary>
        /// ParentForm is available only once the control sits on a form, so the closing handler is
        /// attached on Load instead of in the constructor.
        /// </summary>
        private void VectorCanvasWrapper_Load(object sender, EventArgs e)
        {
            ParentForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ParentForm_FormClosing);
        }

        /// <summary>
        /// Saving the layout must not block closing, so any exception from writing the file is
        /// discarded.
        /// </summary>
        void ParentForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                barManager1.SaveLayoutToXml(LayoutFileXml);
            }
            catch { }
        }

        /// <summary>
        /// Halving the pixel size around the same centre doubles the scale. Example: a pixel size
        /// of 2.0 map units becomes 1.0, and the visible area shrinks to half its width and height.
        /// The map is redrawn explicitly afterwards.
        /// </summary>
        private void rbtnNavigZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.SetViewPort(vCnv.Map.Spatial.Center, vCnv.Map.Spatial.PixelSize * 0.5);
            vCnv.RefreshMap();
        }

        /// <summary>
        /// Doubling the pixel size around the same centre halves the scale, the inverse of zoom in.
        /// </summary>
        private void rbtnNavigZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.SetViewPort(vCnv.Map.Spatial.Center, vCnv.Map.Spatial.PixelSize * 2.0);
            vCnv.RefreshMap();
        }

        private void rbtnNavigDefaultView_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Map.Spatial.ZoomToExtents();
            vCnv.RefreshMap();
        }

        /// <summary>
        /// Mode buttons only set the canvas mode; their pressed state follows through
        /// vCnv_ActiveModeChanged.
        /// </summary>
        private void rbtnNavigZoomToBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeZoomToBox;
        }

        private void rbtnNavigPan_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePan;
        }

        private void rbtnEditCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardCopy();
        }

        private void rbtnEditCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardCut();
        }

        private void rbtnEditPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClipBoardPaste();
        }

        /// <summary>
        /// Pasting as a new layer needs a new layer, so it is delegated to the hosting map form
        /// when one is set.
        /// </summary>
        private void rbtnEditPasteAsNewLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(MainForm != null)
            {
                MainForm.ClipBoardPasteAsNewLayer();
            }
        }

        /// <summary>
        /// After reverting, the selection is refreshed before the map is redrawn, because the
        /// reverted action may have changed or removed selected features. The buttons' state
        /// follows through UndoBuffer_UndoBufferChanged.
        /// </summary>
        private void rbtnEditUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.Map.UndoBuffer.RevertAction != null)
            {
                vCnv.Map.UndoBuffer.DoRevertAction();
                vCnv.Selection.Refresh();
                vCnv.RefreshMap();
            }
        }

        private void rbtnEditRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.Map.UndoBuffer.RedoAction != null)
            {
                vCnv.Map.UndoBuffer.DoRedoAction();
                vCnv.Selection.Refresh();
                vCnv.RefreshMap();
            }
        }

        /// <summary>
        /// Joining runs at once on the current selection, unlike split, move and rotation, which
        /// only switch the canvas into an interactive mode.
        /// </summary>
        private void rbtnToolsJoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.JoinObjects();
        }

        private void rbtnToolsSplit_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeCutObjects;
        }

        private void rbtnToolsInterpolation_ItemClick(object sender, ItemClickEventArgs e)
        {
            Interpolation();
        }

        private void rbtnToolsMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMoveByLine;
        }

        private void rbtnToolsRotation_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeRotateByLine;
        }

        private void rbtnToolsObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeObjects;
        }

        private void rbtnToolsPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModePoints;
        }
        

        /// <summary>
        /// Public so it can be called from outside the toolbar as well; the dialog is initialised
        /// with the current project and disposed after it closes.
        /// </summary>
        public void OnGridSettings()
        {
            using(FGrid form = new FGrid())
            {
                form.Init(this.Project);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows or hides the grid on the canvas and marks the project as changed.
        /// </summary>
        private void rbtnGrid_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            vCnv.Grid.Enabled = rbtnGrid.Checked;
            vCnv.Refresh();
            this.Project.Dirty = true;
        }

        private void rbtnGridSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnGridSettings();
        }

        /// <summary>
        /// Mirrors the canvas grid state into the check button when the grid is switched elsewhere.
        /// </summary>
        void Grid_GridVisibilityChanged(object sender, EventArgs e)
        {
            rbtnGrid.Checked = vCnv.Grid.Enabled;
        }

        /// <summary>
        /// A selection shape button is checked only in ModeSelection. Example: ModeMeasurement with
        /// Line leaves the line selection button unchecked while the line measurement button is
        /// checked.
        /// </summary>
        private void ActiveModeAddChangedSelection()
        {
            rbtnSelectionLine.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Line && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            rbtnSelectionPoint.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Point && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            rbtnSelectionPolygon.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            rbtnSelectionCircle2.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            rbtnSelectionSquare2.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
            rbtnSelectionRectangle.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeSelection;
        }

        /// <summary>
        /// Keeps the current sub-mode, so the previously used selection shape stays in force.
        /// </summary>
        private void rbtnSelection_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
        }

        /// <summary>
        /// The main mode is set before the sub-mode; each assignment may raise a canvas event, and
        /// the handlers then recompute all button states.
        /// </summary>
        private void rbtnSelectionPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Point;
        }

        private void rbtnSelectionLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
        }

        private void rbtnSelectionRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
        }

        private void rbtnSelectionSquare2_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
        }

        /// <summary>
        /// Only toggles the canvas flag; the check state and the saved setting follow through
        /// vCnv_SelectionFindInAllLayersChanged.
        /// </summary>
        private void rbtnSelectionInAllLayers2_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionFindAllLayers = !vCnv.SelectionFindAllLayers;
        }

        private void rbtnSelectionPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
        }

        private void rbtnSelectionCircle2_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeSelection;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
        }

        /// <summary>
        /// Persists the choice, so the constructor can restore it for the next canvas.
        /// </summary>
        void vCnv_SelectionFindInAllLayersChanged(object sender, EventArgs e)
        {
            rbtnSelectionInAllLayers2.Checked = vCnv.SelectionFindAllLayers;
            ProgramSettings.This.SelectInAllLayers = vCnv.SelectionFindAllLayers;
        }

        private void rbtnSelectionClear_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.ClearSelection();
        }
        
        /// <summary>
        /// True when the selected layer is editable and either has the given type or is a group
        /// layer. Example: an editable group layer enables every creation button, an editable line
        /// layer only line and spline.
        /// </summary>
        private bool IsSelectedLayerEditable(Layer.LayerType layerType)
        {
            return Map.SelectedLayer != null && Map.SelectedLayer.Editable && (Map.SelectedLayer.LayerType == layerType || Map.SelectedLayer.LayerType == Layer.LayerType.Group);
        }

        /// <summary>
        /// Enabled depends only on the selected layer; Checked depends on the main mode combined
        /// with the sub-mode.
        /// </summary>
        private void ActiveModeAddChangedCreateObject()
        {
            rbtnCreateObjectPoint.Enabled = IsSelectedLayerEditable(Layer.LayerType.Point);
            rbtnCreateObjectLine.Enabled = IsSelectedLayerEditable(Layer.LayerType.Line);
            rbtnCreateObjectSpline.Enabled = IsSelectedLayerEditable(Layer.LayerType.Line);
            rbtnCreateObjectPolygon.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectPolygonHole.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectPolygonPolygon.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectPolygonRectangle.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectPolygonSquare.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectPolygonCircle.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);
            rbtnCreateObjectEllipse.Enabled = IsSelectedLayerEditable(Layer.LayerType.Polygon);

            rbtnCreateObjectGroup.Enabled = IsSelectedLayerEditable(Layer.LayerType.Group);

            // The polygon and hole buttons share the five polygon-shaped sub-modes and differ only
            // in the main mode. Example: ModeAddPolygonHole with PolygonCircle checks the hole and
            // circle buttons but not the polygon button.
            rbtnCreateObjectPolygon.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject && (vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse
                );
            rbtnCreateObjectPolygonHole.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole && (vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle
                || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse
                );
            // The point button covers both point sub-modes, since rbtnCreateObjectPoint_ItemClick
            // may pick either.
            rbtnCreateObjectPoint.Checked = (vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Point || vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PointWithRotation)
                && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnCreateObjectLine.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Line && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            rbtnCreateObjectSpline.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Spline && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            // The shape buttons are checked in both creation modes, so the chosen shape stays
            // visible whether drawing polygons or holes.
            rbtnCreateObjectPolygonPolygon.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon && (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject || vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole);
            rbtnCreateObjectPolygonRectangle.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle && (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject || vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole);
            rbtnCreateObjectPolygonSquare.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare && (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject || vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole);
            rbtnCreateObjectPolygonCircle.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle && (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject || vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole);
            rbtnCreateObjectEllipse.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse && (vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject || vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole);
            rbtnCreateObjectGroup.Checked = vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Group && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            
        }

        /// <summary>
        /// Chooses PointWithRotation when the layer's theme asks for the special adding mode, or
        /// when its point style has a symbol and names a rotation column; otherwise plain Point.
        /// </summary>
        private void rbtnCreateObjectPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            if(vCnv.Map.SelectedLayer != null && vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.Map.SelectedLayer.LayerType == Layer.LayerType.Point)
            {
                var style = vCnv.Map.SelectedLayer.GetStyleForObject(AbstractGeometry.EGeometryType.Point) as GisRenderer.Style.PointStyle;
                // The && binds tighter than ||, so the style is consulted only when the theme
                // condition is false.
                if((vCnv.Map.SelectedLayer.Theme != null && vCnv.Map.SelectedLayer.Theme.UseSpecialAddingMode) || style.PointSymbol != null && !string.IsNullOrEmpty(style.UseSymbolRotationFromColumn))
                {
                    vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PointWithRotation;
                    // Returning here skips the plain Point assignment below.
                    return;
                }
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Point;
        }

        private void rbtnCreateObjectLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
        }

        private void rbtnCreateObjectSpline_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Spline;
        }

        /// <summary>
        /// A polygon shape already chosen is kept. Example: after drawing holes with PolygonCircle,
        /// clicking this button switches to ModeAddObject and keeps the circle; from Line or Point
        /// it falls back to Polygon.
        /// </summary>
        private void rbtnCreateObjectPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            if(vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.Polygon
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse
                )
            {
                vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
            }
        }

        /// <summary>
        /// Same shape rule as the polygon button, but switching to hole drawing.
        /// </summary>
        private void rbtnCreateObjectPolygonHole_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole;
            if(vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.Polygon
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle
                && vCnv.ModeAddingEx != VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse
                )
            {
                vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
            }
        }

        /// <summary>
        /// The shape buttons keep hole mode when it is active and switch to ModeAddObject from any
        /// other mode, so one shape set serves both polygons and holes; the square, rectangle,
        /// ellipse and circle handlers follow the same rule.
        /// </summary>
        private void rbtnCreateObjectPolygonPolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
        }

        private void rbtnCreateObjectPolygonSquare_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
        }

        private void rbtnCreateObjectPolygonRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
        }

        private void rbtnCreateObjectEllipse_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonEllipse;
        }

        private void rbtnCreateObjectPolygonCircle_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject && vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddPolygonHole)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
        }

        /// <summary>
        /// Groups can't be drawn as holes, so any mode other than ModeAddObject, hole mode
        /// included, is replaced.
        /// </summary>
        private void rbtnCreateObjectGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(vCnv.SelectionMode != VectorCanvas.VectorCanvas.Mode.ModeAddObject)
            {
                vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeAddObject;
            }
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Group;
        }

        /// <summary>
        /// Measurement shares the sub-mode values with selection and creation; only ModeMeasurement
        /// checks these buttons.
        /// </summary>
        private void ActiveModeAddChangedMeasurement()
        {
            rbtnMeasureLine.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Line;
            rbtnMeasurePolygon.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.Polygon;
            rbtnMeasureRect.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
            rbtnMeasureSquare.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
            rbtnMeasureCircle.Checked = vCnv.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement && vCnv.ModeAddingEx == VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
        }

        /// <summary>
        /// Each measurement button sets the measurement mode first and then the shape to measure
        /// with.
        /// </summary>
        private void rbtnMeasureLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Line;
        }

        private void rbtnMeasurePolygon_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.Polygon;
        }

        private void rbtnMeasureRect_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonRectangle;
        }

        private void rbtnMeasureSquare_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonSquare;
        }

        private void rbtnMeasureCircle_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.SelectionMode = VectorCanvas.VectorCanvas.Mode.ModeMeasurement;
            vCnv.ModeAddingEx = VectorCanvas.VectorCanvas.ModeAdding.PolygonCircle;
        }

        /// <summary>
        /// Only toggles the canvas flag; the button state and the saved setting follow through
        /// Snapping_SnappingSettingsChanged.
        /// </summary>
        private void rbtnSnapPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToPoint = !vCnv.Snapping.SnapToPoint;
        }

        /// <summary>
        /// Every snapping value is written back to ProgramSettings on each change, which is why the
        /// constructor brackets its assignments; of the toolbar, only the snap points button is
        /// updated here, the menu items at popup.
        /// </summary>
        void Snapping_SnappingSettingsChanged(object sender, EventArgs e)
        {
            rbtnSnapPoints.Checked = vCnv.Snapping.SnapToPoint;
            ProgramSettings.This.SnapPoints = vCnv.Snapping.SnapToPoint;
            ProgramSettings.This.SnapPointsInAllLayers = vCnv.Snapping.SnapToPointMode == VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers;
            ProgramSettings.This.SnapToVerticalLines = vCnv.Snapping.SnapToVerticalLines;
            ProgramSettings.This.SnapToHorizontalLines = vCnv.Snapping.SnapToHorizontalLines;
            ProgramSettings.This.SnapToRightAngle = vCnv.Snapping.SnapToRightAngle;
            ProgramSettings.This.SnapToControlPoints = vCnv.Snapping.SnapToControlPoints;
            ProgramSettings.This.SnapToObjects = vCnv.Snapping.SnapToObjects;
            ProgramSettings.This.SnapTolerance = vCnv.Snapping.SnappingTolerancePx;
            ProgramSettings.This.SnapToMiddleOfLine = vCnv.Snapping.SnapToMiddleOfLine;
            ProgramSettings.This.SnapToObjectIntersections = vCnv.Snapping.SnapToObjectsIntersection;
        }

        private void rbtnSnapToIntersections_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToObjectsIntersection = !vCnv.Snapping.SnapToObjectsIntersection;
        }

        private void rbtnSnapToMiddleOfLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToMiddleOfLine = !vCnv.Snapping.SnapToMiddleOfLine;
        }

        private void rbtnSnapToControlPoints_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToControlPoints = !vCnv.Snapping.SnapToControlPoints;
        }

        /// <summary>
        /// The Y coordinate button toggles horizontal-line snapping and the X coordinate button
        /// vertical-line snapping, matching the mapping used when the menu opens.
        /// </summary>
        private void rbtnSnapToYCoord_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToHorizontalLines = !vCnv.Snapping.SnapToHorizontalLines;
        }

        private void rbtnSnapToXCoord_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToVerticalLines = !vCnv.Snapping.SnapToVerticalLines;
        }

        private void rbtnSnapToRightAngles_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToRightAngle = !vCnv.Snapping.SnapToRightAngle;
        }

        private void rbtnSnapToObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToObjects = !vCnv.Snapping.SnapToObjects;
        }

        /// <summary>
        /// The menu items are synced from the canvas each time the menu opens instead of on every
        /// settings change.
        /// </summary>
        private void rbtnSnapToMenu_Popup(object sender, EventArgs e)
        {
            rbtnSnapToObjects.Checked = vCnv.Snapping.SnapToObjects;
            rbtnSnapToRightAngles.Checked = vCnv.Snapping.SnapToRightAngle;
            rbtnSnapToXCoord.Checked = vCnv.Snapping.SnapToVerticalLines;
            rbtnSnapToYCoord.Checked = vCnv.Snapping.SnapToHorizontalLines;
            rbtnSnapToControlPoints.Checked = vCnv.Snapping.SnapToControlPoints;
            rbtnSnapToIntersections.Checked = vCnv.Snapping.SnapToObjectsIntersection;
            rbtnSnapInAllLayers.Checked = vCnv.Snapping.SnapToPointMode == VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers;
            // Assigning EditValue may raise rbtnSnapTolerance_EditValueChanged, which would only
            // write the same tolerance back.
            rbtnSnapTolerance.EditValue = vCnv.Snapping.SnappingTolerancePx;
        }

        /// <summary>
        /// Toggles between the two modes: AllLayers becomes CurrentLayer, and any other value
        /// becomes AllLayers.
        /// </summary>
        private void rbtnSnapInAllLayers_ItemClick(object sender, ItemClickEventArgs e)
        {
            vCnv.Snapping.SnapToPointMode = vCnv.Snapping.SnapToPointMode == VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers ?
                VectorCanvas.VectorCanvas.SnappingData.SnapMode.CurrentLayer : VectorCanvas.VectorCanvas.SnappingData.SnapMode.AllLayers;
        }

        /// <summary>
        /// The spin editor holds whole numbers from 1 to 20; Convert.ToInt32 would turn a null
        /// value into 0.
        /// </summary>
        private void rbtnSnapTolerance_EditValueChanged(object sender, EventArgs e)
        {
            vCnv.Snapping.SnappingTolerancePx = Convert.ToInt32(rbtnSnapTolerance.EditValue);
        }

        #region Interpolation

        /// <summary>
        /// Smooths every selected line and polygon with a cardinal spline, using the tension and
        /// segment count from the dialog. The editable-layer check is repeated because this method
        /// is internal and can be called without the toolbar button.
        /// </summary>
        internal void Interpolation()
        {
            if(vCnv.Map.SelectedLayer != null && vCnv.Map.SelectedLayer.Editable)
            {
                using(FInterpolation f = new FInterpolation())
                {
                    f.Init();
                    if(f.ShowDialog(this) == DialogResult.OK)
                    {
                        CardinalSpline spline = new CardinalSpline();

                        // Each feature is changed in place and then handed to the map, so
                        // cancelling the dialog leaves all geometries untouched.
                        IList<IFeatureDataRow> fdrs = vCnv.Selection.DataProvider.GetFeatures();
                        foreach(IFeatureDataRow fdr in fdrs)
                        {
                            // The vertices are copied first because the same vertex list is
                            // cleared before the interpolated points are written back.
                            IList<XCoordinate> coords = new List<XCoordinate>();

                            // Only the exterior ring of a polygon is interpolated, and interior
                            // rings stay as they are; features that are neither polygons nor line
                            // strings are skipped and not updated.
                            if(fdr.Geometry is XPolygon)
                            {
                                foreach(XCoordinate coord in (fdr.Geometry as XPolygon).ExteriorRing.Vertices)
                                {
                                    coords.Add(new XCoordinate(coord));
                                }
                            }
                            else if(fdr.Geometry is XLineString)
                            {
                                foreach(XCoordinate coord in (fdr.Geometry as XLineString).Vertices)
                                {
                                    coords.Add(new XCoordinate(coord));
                                }
                            }
                            else
                                continue;

                            // The spline result becomes the new vertex list, normally longer than
                            // the input as segments are inserted between vertices.
                            IList<XCoordinate> srcPoints = CardinalSpline.InterpolateCardinalSpline(coords, f.InterpolationTense, f.InterpolationSegments);

                            // The geometry type is tested again to write the points back into the
                            // same vertex list they were read from.
                            if(fdr.Geometry is XPolygon)
                            {
                                (fdr.Geometry as XPolygon).ExteriorRing.Vertices.Clear();

                                foreach(XCoordinate coord in srcPoints)
                                {
                                    (fdr.Geometry as XPolygon).ExteriorRing.Vertices.Add(new XCoordinate(coord));
                                }
                            }
                            else if(fdr.Geometry is XLineString)
                            {
                                (fdr.Geometry as XLineString).Vertices.Clear();

                                foreach(XCoordinate coord in srcPoints)
                                {
                                    (fdr.Geometry as XLineString).Vertices.Add(new XCoordinate(coord));
                                }
                            }
                            // Each changed feature is passed to the map separately, with this
                            // control as the sender.
                            vCnv.Map.UpdateFeature(this, fdr);
                        }
                        // The canvas is redrawn once, after all features are updated.
                        vCnv.Refresh();
                    }
                }
            }
        }

        #endregion

        private void rbtnSelection_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }
    }
}
