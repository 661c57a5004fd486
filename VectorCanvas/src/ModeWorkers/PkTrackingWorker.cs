/*
 * Collects pairs of existing points picked by the user and turns them into a band polygon and a
 * center line on two target layers. Entering the mode asks the canvas, through
 * CallbackTrackingModeStart, to fill a LayersData object. The mode switch is cancelled unless that
 * object ends up active with both layers set. Each completed pair becomes a two-vertex segment in
 * m_lines, while m_activeLine holds the segment being drawn. DrawInner previews the segments, the
 * polygon and the center line, and the Return key writes the polygon and line to the layers and
 * clears the state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using VectorData.Geometry;
using VectorData.Tools;
using System;
using GisRenderer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public class PkTrackingWorker : AbstractWorker
    {
        private GisRenderer.Layer.ILayer m_layer;
        private XLineString m_activeLine = null;
        private LayersData m_layersData = new LayersData();
        private IList<XLineString> m_lines = new List<XLineString>();
        /// <summary>
        /// Settings exchanged with the canvas callback: the two target layers, an Active flag the
        /// callback has to set, and the cardinal-spline settings Interpolate uses when
        /// Interpolation is true.
        /// </summary>
        public class LayersData
        {
            public GisRenderer.Layer.ILayer VectorLayer;
            public GisRenderer.Layer.ILayer PolygonLayer;
            public bool Active = false;
            /// <summary>
            /// The mode can run only when Active was set and both layers were supplied.
            /// </summary>
            public bool IsActive
            {
                get
                {
                    return Active && VectorLayer != null && PolygonLayer != null;
                }
            }
            public double InterpolatorTense = 0.8;
            public int InterpolatorSegments = 3;
            public bool Interpolation = true;            
        }

        private Brush m_boxFillBrush = new SolidBrush(Color.FromArgb(50, Color.RoyalBlue));

        public PkTrackingWorker()
        {
            m_layer = new GisRenderer.Layer.VectorLayer();
            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).FillBrushColor = Color.FromArgb(180, Color.Red);
            (m_layer.DefaultStyle as GisRenderer.Style.PolygonStyle).ForePenColor = Color.FromArgb(180, Color.Blue);
        }

        protected override IList<Mode> AcceptableModes
        {
            get
            {
                var result = new List<Mode>();
                result.Add(Mode.ModePkTracking);
                return result;
            }
        }

        protected override bool IsAcceptableMode()
        {
            // Besides the mode itself, the selected layer must exist, be a point layer and be
            // editable.
            return base.IsAcceptableModeInner() && Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.LayerType == GisRenderer.Layer.LayerType.Point && Canvas.Map.SelectedLayer.Editable;
        }
        protected override void ActiveModeChanged(ActiveModeEventArgs data)
        {
            base.ActiveModeChanged(data);
            if (IsAcceptableMode())
            {
                // Active is cleared first, so a callback that does not set it again leaves the
                // data inactive and the mode switch is cancelled.
                m_layersData.Active = false;                
                Canvas.CallbackTrackingModeStart(m_layersData);
                if (!m_layersData.IsActive)
                    data.Cancel = true;
            }
        }
        #region Events

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IFeatureDataRow dr;
                AbstractGeometry geom;
                GisRenderer.Layer.ILayer layer;
                int rotationColumnIndex;
                int pointIndex;
                // The AllLayers comparison lets the nearest-point search cover every layer when
                // the snap mode asks for it.
                XCoordinate snap = Canvas.GetNearestPoint(e.WorldPoint, null, null, null, out dr, out geom, out layer, false,
                                                            Canvas.Snapping.SnapToPointMode == SnappingData.SnapMode.AllLayers,
                                                            out rotationColumnIndex, out pointIndex);
                // Clicks away from any existing point are ignored. The stored vertex is the
                // snapped position of the existing point.
                if (snap != null)
                {
                    // The first snapped click opens a segment with its start point; the second
                    // snapped click closes it and moves it into m_lines.
                    if (m_activeLine == null)
                    {
                        m_activeLine = new XLineString();
                        m_activeLine.Vertices.Add(new XCoordinate(snap));
                    }
                    else
                    {
                        // Index 1 holds the rubber-band vertex from mouse move; it is replaced by
                        // the snapped end point.
                        if (m_activeLine.Vertices.Count > 1)
                            m_activeLine.Vertices.RemoveAt(1);
                        m_activeLine.Vertices.Add(new XCoordinate(snap));
                        m_lines.Add(m_activeLine);
                        m_activeLine = null;
                    }
                    Canvas.Refresh();
                }
            }
            // Right click undoes one step. It drops an unfinished segment; when none is open, it
            // reopens the last completed segment, whose end vertex the next mouse move replaces
            // with the cursor.
            if (e.Button == MouseButtons.Right)
            {
                if (m_activeLine != null)
                {
                    m_activeLine = null;
                }
                else
                {
                    if (m_lines.Count > 0)
                    {
                        m_activeLine = m_lines[m_lines.Count - 1];
                        m_lines.RemoveAt(m_lines.Count - 1);
                    }
                }
                Canvas.Refresh();
            }
        }

        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                if (m_activeLine != null)
                {
                    // Vertex 0 is the fixed start, and index 1 is replaced on every move, so the
                    // active segment never holds more than two vertices.
                    if (m_activeLine.Vertices.Count > 1)
                        m_activeLine.Vertices.RemoveAt(1);
                    m_activeLine.Vertices.Add(new XCoordinate(e.WorldPoint));
                    Canvas.Refresh();
                }
                SetCursor();
            }
            if (e.Button == MouseButtons.Left)
            {
                Canvas.Refresh();
            }
        }
        #endregion

        private void SetCursor()
        {
            Point screenPos = Canvas.PointToClient(Cursor.Position);
            XCoordinate worldPoint = Canvas.GetWorldPoint(screenPos.X, screenPos.Y, ActiveLayer);
            bool exists = Canvas.CheckPointSelection(worldPoint, false, null, null); 
            SetCursor(exists ? CustomCursor.CursorCrossPoint : Cursors.Cross);
        }

        protected override void DrawInner(Graphics graphics)
        {
            foreach (XLineString line in m_lines)
            {
                GisRenderer.Renderer.GeometryRenderer.This.Draw(Canvas.Map, null, line, graphics, Canvas.Map.Spatial, m_layer);                
            }
            if (m_activeLine != null)            
                GisRenderer.Renderer.GeometryRenderer.This.Draw(Canvas.Map, null, m_activeLine, graphics, Canvas.Map.Spatial, m_layer);

            // Both previews are rebuilt from m_lines on every paint and appear only once at least
            // two segments are complete.
            XPolygon polygon = CreatePolygon();
            if (polygon != null)
            {
                GisRenderer.Renderer.GeometryRenderer.This.Draw(Canvas.Map, null, polygon, graphics, Canvas.Map.Spatial, m_layer);
            }
            XLineString line2 = CreateLine();
            if (line2 != null)
            {
                GisRenderer.Renderer.GeometryRenderer.This.Draw(Canvas.Map, null, line2, graphics, Canvas.Map.Spatial, m_layer);
            }
        }

        /// <summary>
        /// Builds a ring from the start points of all segments in click order, followed by their
        /// end points in reverse order, so the two sides join into one outline. Each side passes
        /// through Interpolate before it is added, and FixCCW is applied to the finished polygon.
        /// Returns null when fewer than two segments exist.
        /// </summary>
        protected XPolygon CreatePolygon()
        {
            if (m_lines.Count <= 1)
                return null;
            IList<XCoordinate> points1 = new List<XCoordinate>();
            IList<XCoordinate> points2 = new List<XCoordinate>();
            for (int i = 0; i < m_lines.Count; i++)
            {
                XLineString line = m_lines[i];
                points1.Add(new XCoordinate( line.StartPoint));
                points2.Add(new XCoordinate(line.EndPoint));
            }
            XPolygon pol = new XPolygon();
            IList<XCoordinate> points3 = Interpolate(points1);
            foreach (var point in points3)
            {
                pol.ExteriorRing.Vertices.Add(new XCoordinate(point));
            }
            points3 = Interpolate(points2);
            (points3 as List<XCoordinate>).Reverse();
            foreach (var point in points3)
            {
                pol.ExteriorRing.Vertices.Add(new XCoordinate (point));
            }
            pol.FixCCW();
            return pol;
        }

        /// <summary>
        /// With Interpolation off, the input list itself is returned. Otherwise a cardinal spline
        /// is fitted through the points, using the tension (0.8 by default) and segment count (3 by
        /// default) from m_layersData.
        /// </summary>
        IList<XCoordinate> Interpolate(IList<XCoordinate> list)
        {
            if (m_layersData.Interpolation)
                return CardinalSpline.InterpolateCardinalSpline(list, m_layersData.InterpolatorTense, m_layersData.InterpolatorSegments);           
            return list;
        }

        /// <summary>
        /// Returns a line through the midpoint of each segment, in click order and smoothed by
        /// Interpolate, or null when fewer than two segments exist.
        /// </summary>
        protected XLineString CreateLine()
        {

            if (m_lines.Count <= 1)
                return null;
            IList<XCoordinate> points2 = new List<XCoordinate>();
            for (int i = 0; i < m_lines.Count; i++)
            {
                XLineString line = m_lines[i];
                // The minimum plus half the absolute difference is the average of the two ends.
                // Example: X values 10 and 4 give 6 / 2 + 4 = 7, and Y is computed the same way.
                double x = (Math.Abs(line.StartPoint.X - line.EndPoint.X) / 2) + Math.Min(line.StartPoint.X, line.EndPoint.X);
                double y = Math.Abs(line.StartPoint.Y - line.EndPoint.Y) / 2 + Math.Min(line.StartPoint.Y, line.EndPoint.Y);
                points2.Add(new XCoordinate(x, y));                
            }
            XLineString line2 = new XLineString();
            line2.Vertices.AddRange(Interpolate(points2));
            return line2;
        }

        protected override void Reset()
        {
            m_lines.Clear();
            m_activeLine = null;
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
            // Escape discards every segment, including an unfinished one, without writing
            // anything.
            if (e.KeyCode == Keys.Escape)
            {
                
                Reset();
                Canvas.Refresh();
            }
            // Return commits the work: the polygon goes to PolygonLayer and the center line to
            // VectorLayer, each layer is marked Dirty, then the state is cleared and the whole map
            // is redrawn. With fewer than two segments, both builders return null and nothing is
            // added.
            if (e.KeyCode == Keys.Return)
            {
                XPolygon pol = CreatePolygon();
                if (pol != null && m_layersData.PolygonLayer != null)
                {
                    Canvas.Map.AddGeometry(this, m_layersData.PolygonLayer, pol, null, null, false);
                    m_layersData.PolygonLayer.Dirty = true;
                }
                XLineString lin = CreateLine();
                if (lin != null && m_layersData.VectorLayer != null)
                {
                    Canvas.Map.AddGeometry(this, m_layersData.VectorLayer, lin, null, null, false);
                    m_layersData.VectorLayer.Dirty = true;
                }
                Reset();
                Canvas.RefreshMap();
            }
            
        }        
    }
}
