/*
 * Holds the object the user is drawing, with one field per shape kind, a rotation angle, and flags
 * for creation in progress. Creators fill these fields. Draw renders the shape that matches the
 * adding mode, transformed through the layer's coordinate transformations. GetMeasureGeometry
 * picks the field for the canvas's current adding mode, and the length and area helpers and the
 * add-object worker read through it. Reset clears the state between objects.
 */
using System.Drawing;
using VectorData.Geometry;
using GisRenderer;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas
{
    public class ObjectCreationHolder
    {
        private VectorCanvas m_canvas;

        #region Variables
        /// <summary>
        /// Angle in degrees, set by the rotation creator. It is 0 after Reset.
        /// </summary>
        public float Rotation = 0;
        public XPolygon Polygon;
        public XPolygonGeneral PolygonGeneral;
        public XPolygonCircle Circle;
        public XPolygonEllipse Ellipse;
        public XLineString Line;
        public XLineSpline Spline;
        private XPoint m_point;
        private bool m_isLastTmpPoint = false;
        private bool m_adding = false;
        /// <summary>
        /// World position of the rotation handle. The preview line is drawn from the point to here.
        /// </summary>
        public XPoint PointRotation = null;
        #endregion

        #region Properties
        /// <summary>
        /// Read from the canvas each time it is used, so it always reflects the current adding
        /// mode.
        /// </summary>
        internal ModeAdding ModeAdding { get { return m_canvas.ModeAddingEx; } }
        #endregion

        public ObjectCreationHolder(VectorCanvas canvas)
        {
            m_canvas = canvas;
        }

        public XPoint Point
        {
            get { return m_point; }
            set { m_point = value; }
        }

        public bool IsLastTmpPoint
        {
            get { return m_isLastTmpPoint; }
            set { m_isLastTmpPoint = value; }
        }

        public bool Adding
        {
            get { return m_adding; }
            set { m_adding = value; }
        }

        /// <summary>
        /// Clears the shapes, the rotation and the flags before a new object starts.
        /// </summary>
        public void Reset()
        {
            Polygon = null;
            Circle = null;
            Line = null;
            PointRotation = null;
            Spline = null;
            Ellipse = null;
            Rotation = 0;
            m_adding = false;
            m_point = null;
            m_isLastTmpPoint = false;
        }

        /// <summary>
        /// At most one branch runs, chosen by the mode argument and by whether that mode's field is
        /// set. In each shape branch the geometry is passed through the layer's forward and inverse
        /// transformations and then drawn by the shared geometry renderer. In the polygon modes,
        /// Polygon wins over PolygonGeneral.
        /// </summary>
        public void Draw(Graphics g, ILayer layer, ModeAdding modeAdding)
        {
            if ((modeAdding == ModeAdding.Spline) && (Spline != null))
            {
                XLineSpline drawing = CoordinatesTransformer.TransformGeneric<XLineSpline>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,Spline,false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if ((modeAdding == ModeAdding.Line) && (Line != null))
            {
                XLineString drawing = CoordinatesTransformer.TransformGeneric<XLineString>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,Line,false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if (((modeAdding == ModeAdding.Polygon) || (modeAdding == ModeAdding.PolygonRectangle) || (modeAdding == ModeAdding.PolygonSquare)) && (Polygon != null))
            {
                XPolygon drawing = CoordinatesTransformer.TransformGeneric<XPolygon>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,Polygon,false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if (((modeAdding == ModeAdding.Polygon) || (modeAdding == ModeAdding.PolygonRectangle) || (modeAdding == ModeAdding.PolygonSquare)) && (PolygonGeneral != null))
            {
                XPolygonGeneral drawing = CoordinatesTransformer.TransformGeneric<XPolygonGeneral>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,PolygonGeneral,false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if ((modeAdding == ModeAdding.PolygonCircle) && (Circle != null))
            {
                XPolygonCircle drawing = CoordinatesTransformer.Transform(layer.CoordinateTransformation, layer.InverseCoordinateTransformation, Circle, false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if ((modeAdding == ModeAdding.PolygonEllipse) && (Ellipse != null))
            {
                XPolygonEllipse drawing = CoordinatesTransformer.Transform(layer.CoordinateTransformation, layer.InverseCoordinateTransformation, Ellipse, false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if ((modeAdding == ModeAdding.Point) && (Point != null))
            {
                XPoint drawing = CoordinatesTransformer.TransformGeneric<XPoint>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,Point,false);
                GisRenderer.Renderer.GeometryRenderer.This.Draw(m_canvas.Map, null, drawing, g, m_canvas.Map.Spatial, layer);
            }
            else if ((modeAdding == ModeAdding.PointWithRotation) || (m_canvas.SelectionMode == Mode.ModeEditPointRotationOnce))
            {
                if (Point != null)
                {
                    XPoint orig = CoordinatesTransformer.TransformGeneric<XPoint>(layer.CoordinateTransformation, layer.InverseCoordinateTransformation,Point,false);
                    XPoint orig2 = m_canvas.WorldToMap(orig);
                    // The marker is a circle of radius 40 pixels, centred on the point in screen
                    // coordinates.
                    g.DrawEllipse(Pens.Brown, (float)orig2.X - 40, (float)orig2.Y - 40, 80, 80);
                    if (PointRotation != null)
                    {
                        XPoint p2 = m_canvas.WorldToMap(PointRotation);
                        g.DrawLine(Pens.Brown, (float)orig2.X, (float)orig2.Y, (float)p2.X, (float)p2.Y);
                    }
                    // The angle is cut to an integer and reduced modulo 360. A value of 359.7
                    // shows as 359°, and 360 shows as 0°.
                    g.DrawString((((int)Rotation) % 360).ToString() + "°",
                        new Font(FontFamily.GenericSansSerif, 8), Brushes.Black, (float)orig2.X, (float)orig2.Y);
                }
            }
        }

        /// <summary>
        /// Maps the canvas's current adding mode to the field that holds its shape. Rectangle and
        /// square share Polygon, and both point modes and Group share Point. Any other mode returns
        /// null.
        /// </summary>
        public AbstractGeometry GetMeasureGeometry()
        {
            if (ModeAdding == ModeAdding.Line)
            {
                return Line;
            }
            if (ModeAdding == ModeAdding.Polygon)
            {
                return Polygon;
            }
            if (ModeAdding == ModeAdding.PolygonCircle)
            {
                return Circle;
            }
            if (ModeAdding == ModeAdding.PolygonEllipse)
            {
                return Ellipse;
            }
            if (ModeAdding == ModeAdding.PolygonRectangle || ModeAdding == ModeAdding.PolygonSquare)
            {
                return Polygon;
            }
            if (ModeAdding == ModeAdding.Point || ModeAdding == ModeAdding.PointWithRotation || ModeAdding == ModeAdding.Group)
            {
                return Point;
            }
            if (ModeAdding == ModeAdding.Spline)
            {
                return Spline;
            }
            return null;
        }
        /// <summary>
        /// Returns the perimeter of the current shape, or 0 when no shape exists for the current
        /// mode.
        /// </summary>
        public double GetLength()
        {
            AbstractGeometry geom = GetMeasureGeometry();
            if (geom == null)
            {
                return 0;
            }
            return geom.Perimeter;
        }
        /// <summary>
        /// Returns the area of the current shape, or 0 when no shape exists for the current mode.
        /// </summary>
        public double GetArea()
        {
            AbstractGeometry geom = GetMeasureGeometry();
            if (geom == null)
            {
                return 0;
            }
            return geom.Area;
        }
    }
}
