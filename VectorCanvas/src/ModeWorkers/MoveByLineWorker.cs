/*
 * Lets the user translate the current selection by drawing a two-point vector on the canvas. The
 * first left click starts a line in the ObjectCreationHolder. Mouse moves keep a temporary
 * rubber-band vertex at the end of that line, and the second click takes its place and calls
 * ObjectCreationFinished. That method shifts every selected feature by the vector and resets the
 * holder. Clicked points can snap to existing points, and DrawInner paints the vector as an arrow
 * together with the selection's move box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using GisRenderer.Layer;
using GisRenderer.Renderer;
using GisRenderer.Style;
using VectorData.Geometry;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public class MoveByLineWorker : AbstractWorker
    {
        private ObjectCreationHolder m_objectDataHolder;
        private ILayer m_layer;

        public MoveByLineWorker()
        {
            // Private preview layer whose style draws the vector as a semi-transparent blue,
            // 3-pixel line with an arrow at its end, so the direction of the move is visible.
            m_layer = new VectorLayer();
            ((m_layer.DefaultStyle as VectorStyle).ForePenColor) = Color.FromArgb(180, Color.Blue);
            (m_layer.DefaultStyle as VectorStyle).ForePenWidth = 3f;
            (m_layer.DefaultStyle as VectorStyle).LineCapEnd = LineCap.ArrowAnchor;
        }

        public override void Register(VectorCanvas canvas)
        {
            base.Register(canvas);
            // The holder needs Canvas, so it is created only after base.Register has run; until
            // then ObjectDataHolder is null.
            m_objectDataHolder = new ObjectCreationHolder(Canvas);
        }

        public ObjectCreationHolder ObjectDataHolder
        {
            get { return m_objectDataHolder; }
        }

        protected override IList<Mode> AcceptableModes
        {
            get
            {
                var result = new List<Mode>();
                result.Add(Mode.ModeMoveByLine);
                return result;
            }
        }

        protected override bool IsAcceptableMode()
        {
            return base.IsAcceptableModeInner();
        }

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A null line means no move is in progress, so this click supplies the start
                // point.
                if (ObjectDataHolder.Line == null)
                {
                    ObjectDataHolder.Line = new XLineString();
                    ObjectDataHolder.Adding = true;
                }
                else
                {
                    // Removes the rubber-band vertex added by OnMouseMove so the clicked point
                    // replaces it. Without this, the line would reach two vertices holding the
                    // cursor position rather than the click.
                    if (ObjectDataHolder.IsLastTmpPoint && ObjectDataHolder.Line.Vertices.Count > 0)
                    {
                        ObjectDataHolder.IsLastTmpPoint = false;
                        ObjectDataHolder.Line.Vertices.RemoveAt(ObjectDataHolder.Line.Vertices.Count - 1);
                    }
                }
                XCoordinate point = e.WorldPoint;

                //выбор опорной точки для объекта
                if (SnapToPoint)
                {
                    IFeatureDataRow dr;
                    AbstractGeometry geom;
                    ILayer layer;
                    int rotationColumnIndex;
                    int pointIndex;
                    // With snapping on, the nearest existing point replaces the raw click, and a
                    // null result keeps the click position. The AllLayers check widens the search
                    // beyond the selected layer.
                    XCoordinate snap = Canvas.GetNearestPoint(e.WorldPoint, null, null, null, out dr, out geom, out layer, false,
                                                                Canvas.Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers,
                                                                out rotationColumnIndex, out pointIndex);
                    if (snap != null)
                        point = snap;
                }

                ObjectDataHolder.Line.Vertices.Add(point);
                
                // The second real vertex ends the gesture immediately; no mouse-up step is
                // involved.
                if (ObjectDataHolder.Line.Vertices.Count == 2)
                    ObjectCreationFinished();
            }
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
                SetCursor(null,false);

            if (ObjectDataHolder.Line != null)
            {
                // At most one temporary vertex is kept at the end: the previous one is removed
                // before the current cursor position is appended and flagged.
                if (ObjectDataHolder.IsLastTmpPoint)
                {
                    ObjectDataHolder.Line.Vertices.RemoveAt(ObjectDataHolder.Line.Vertices.Count - 1);
                }
                ObjectDataHolder.Line.Vertices.Add(e.WorldPoint);
                ObjectDataHolder.IsLastTmpPoint = true;
                Canvas.Refresh();
            }
        }

        protected void ObjectCreationFinished()
        {
            if (ObjectDataHolder.Line.Vertices.Count == 2)
            {
                // The delta is start minus end, and features move by its negation, which is end
                // minus start. Example: start (10, 5) and end (13, 9) give a delta of (-3, -4) and
                // a move of (3, 4).
                var deltaX = ObjectDataHolder.Line.Vertices[0].X - ObjectDataHolder.Line.Vertices[1].X;
                var deltaY = ObjectDataHolder.Line.Vertices[0].Y - ObjectDataHolder.Line.Vertices[1].Y;
                if (deltaX != 0.0 || deltaY != 0.0)
                {
                    // Features move only when the selected layer exists and is editable. Each row
                    // of the selection is shifted and then passed back through
                    // UpdateFeatureWithSelection.
                    if (Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.Editable)
                    {
                        foreach (IFeatureDataRow row in Canvas.Selection.DataProvider.GetFeatures())
                        {
                            row.Geometry.MoveBy(-deltaX, -deltaY, 0);
                            Canvas.UpdateFeatureWithSelection(this, row);
                        }
                    }
                }
            }
            // Reset runs whether or not anything moved, including for a zero-length vector, so the
            // next click starts a fresh line. The layer's AfterEditingRefreshAll setting decides
            // whether the whole map or only the selected layer is redrawn.
            Reset();
            if (Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.AfterEditingRefreshAll)                
                Canvas.RefreshMap();
            else
                Canvas.RefreshSelectedLayerMap();
        }

        protected override void DrawInner(Graphics graphics)
        {
            ObjectDataHolder.Draw(graphics, DrawingLayer, ModeAdding.Line);

            if (Canvas.Selection.DataProvider != null && Canvas.Selection.DataProvider.Count > 0)
            {
                // The move box is held in world coordinates, so each corner is converted with
                // WorldToMap before drawing.
                var box = new XBox(Canvas.WorldToMap(Canvas.Selection.MoveBox.Min), Canvas.WorldToMap(Canvas.Selection.MoveBox.Max));
                MoveBox.Draw(graphics, box);
            }
        }

        protected virtual ILayer DrawingLayer
        {
            get { return m_layer; }
        }

        protected override void Reset()
        {
            ObjectDataHolder.Reset();
        }

        protected override Cursor DefaultCursor
        {
            get
            {
                return Cursors.Cross;
            }
        }

        protected override void OnKeyDown(object sender, KeyEventArgs e)
        {
            SetCursor(null,false);
        }

        protected override void OnKeyUp(object sender, KeyEventArgs e)
        {
            SetCursor(null,false);
        }

        /// <summary>
        /// Reads the mouse position itself rather than taking it from an event, which lets the key
        /// handlers call it too. The cross-point cursor appears only when snapping is on, the
        /// selected layer allows point moving, and CheckPointSelection finds a point that is not
        /// skipGeometry.
        /// </summary>
        void SetCursor(AbstractGeometry skipGeometry, bool onlySelection)
        {
            AbstractGeometry[] except = skipGeometry != null ? new AbstractGeometry[] { skipGeometry } : null;
            Point screenPos = Canvas.PointToClient(Cursor.Position);
            XCoordinate worldPoint = Canvas.GetWorldPoint(screenPos.X, screenPos.Y, ActiveLayer);
            if (SnapToPoint && Canvas.Map.SelectedLayer != null)
            {
                bool exists = Canvas.Map.SelectedLayer.IsAllowPointMoving && Canvas.CheckPointSelection(worldPoint, onlySelection, null, except);
                SetCursor(exists ? CustomCursor.CursorCrossPoint : Cursors.Cross);
            }
            else
            {
                SetCursor(Cursors.Cross);
            }
        }
    }
}
