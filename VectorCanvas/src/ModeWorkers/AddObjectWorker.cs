/*
 * Handles the add-object mode while the selected map layer is a vector layer. The base creation
 * worker drives the drawing, and the shape being drawn sits in ObjectDataHolder. When creation
 * finishes, this worker takes that geometry and adapts it for rotated-point or group modes. It
 * adds the geometry to the canvas, then clears the creation state and the selection and redraws
 * the selected layer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VectorData.Geometry;
using VectorCanvas.ModeWorkers.ObjectCreator;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public class AddObjectWorker : AbstractCreateObjectWorker
    {
        /// <summary>
        /// A new list is built on each read. It holds only ModeAddObject.
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> list = new List<Mode>();
                list.Add(Mode.ModeAddObject);
                return list;
            }
        }

        /// <summary>
        /// Two conditions must hold: the base mode check passes, and the selected layer is a
        /// VectorLayer. Any other layer type, or no layer, makes the worker inactive.
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            return base.IsAcceptableModeInner() && (Canvas.Map.SelectedLayer is VectorLayer);
        }

        /// <summary>
        /// Runs when the user completes a shape. The geometry comes from GetMeasureGeometry, which
        /// picks the holder field that matches the canvas's current adding mode.
        /// </summary>
        protected override void CreationFinished()
        {
            if (Canvas.Map.SelectedLayer != null)
            {
                AbstractGeometry geom = ObjectDataHolder.GetMeasureGeometry();
                if (geom != null)
                {
                    object obj = null;
                    // In PointWithRotation mode, the angle collected by the creator is passed to
                    // AddGeometry as the extra object. In every other mode that argument stays
                    // null.
                    if (Canvas.ModeAddingEx == ModeAdding.PointWithRotation)
                    {
                        obj = ObjectDataHolder.Rotation;
                    }

                    // In Group mode, GetMeasureGeometry returns the clicked point. That point's
                    // coordinate becomes the centre of a new group geometry built from the
                    // canvas's active group, and that group replaces the point.
                    if (Canvas.ModeAddingEx == ModeAdding.Group)
                    {
                        XGeometryGroup g = new XGeometryGroup();
                        g.GroupDefinition = this.Canvas.ActiveGroup;
                        g.GroupCenter = (geom as XPoint).Coordinate;
                        geom = g;
                    }

                    Canvas.AddGeometry(geom,obj);
                }
            }
            // These resets run even when there was no selected layer or no geometry, so an
            // abandoned creation still leaves a clean state.
            Reset();
            Canvas.Selection.Reset();
            Canvas.RefreshSelectedLayerMapAndWait();
        }

        public override bool Editable
        {
            get
            {
                // Editing requires a selected layer that reports itself as editable.
                return Canvas.Map.SelectedLayer !=null && Canvas.Map.SelectedLayer.Editable;
            }
        }

        protected override bool SnapToPoint
        {
            get
            {
                // Point snapping follows the canvas-wide snapping setting.
                return Canvas.Snapping.SnapToPoint;
            }
        }

        protected override Cursor DefaultCursor
        {
            get
            {
                return Cursors.Cross;
            }
        }

        /// <summary>
        /// The shape in progress is drawn on the selection layer, not on the target layer.
        /// </summary>
        protected override ILayer DrawingLayer
        {
            get
            {
                return Canvas.Selection.Layer;
            }
        }
    }
}
