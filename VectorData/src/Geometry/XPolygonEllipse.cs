using System;
using System.Collections.Generic;
using VectorData.Tools;

namespace VectorData.Geometry
{
    /// <summary>
    /// Ellipse given by its Center and the ends of its two semi axes. RadiusPointH sets the
    /// direction and length of the first axis; only the distance of RadiusPointV from the centre
    /// counts, the second axis is always perpendicular to the first.
    /// </summary>
    [Serializable]
    public class XPolygonEllipse : AbstractRegionGeometry
    {
        /// <summary>
        /// Number of points of the polygon the ellipse is split into.
        /// </summary>
        private const int PolygonPointCount = 72;

        #region Constructors

        public XPolygonEllipse()
        {
        }

        /// <summary>
        /// The given points are kept, not copied.
        /// </summary>
        public XPolygonEllipse(XCoordinate center, XCoordinate radiusPointH, XCoordinate radiusPointV)
        {
            Center = center;
            RadiusPointH = radiusPointH;
            RadiusPointV = radiusPointV;
        }

        #endregion Constructors

        #region Properties

        public override EGeometryType GeometryType
        {
            get { return EGeometryType.PolygonEllipse; }
        }

        public XCoordinate Center { get; set; }

        /// <summary>
        /// End of the first semi axis.
        /// </summary>
        public XCoordinate RadiusPointH { get; set; }

        /// <summary>
        /// End of the second semi axis.
        /// </summary>
        public XCoordinate RadiusPointV { get; set; }

        private double RadiusH
        {
            get { return Center.Distance(RadiusPointH); }
        }

        private double RadiusV
        {
            get { return Center.Distance(RadiusPointV); }
        }

        /// <summary>
        /// Angle of the first axis in degrees as seen on the screen (Y down), that is clockwise
        /// from +X: an axis pointing to world (0,1) gives -90. Renderers rotate the axis-aligned
        /// ellipse by this angle.
        /// </summary>
        public double RotationAxe
        {
            get { return -AxisAngle; }
        }

        /// <summary>
        /// Counterclockwise angle of the first axis in world degrees.
        /// </summary>
        private double AxisAngle
        {
            get
            {
                double dx = RadiusPointH.X - Center.X;
                double dy = RadiusPointH.Y - Center.Y;
                if (dx == 0 && dy == 0)
                    return 0;
                return Math.Atan2(dy, dx) * 180.0 / Math.PI;
            }
        }

        public override double Area
        {
            get
            {
                if (!IsValid())
                    return 0;
                return Math.PI * RadiusH * RadiusV;
            }
        }

        /// <summary>
        /// Ramanujan's approximation; exact for a circle.
        /// </summary>
        public override double Perimeter
        {
            get
            {
                if (!IsValid())
                    return 0;
                double a = RadiusH;
                double b = RadiusV;
                return Math.PI * (3 * (a + b) - Math.Sqrt((3 * a + b) * (a + 3 * b)));
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Places RadiusPointV on the axis perpendicular to the first one, as far from the centre
        /// as point is from the first axis. A new coordinate is made, so a RadiusPointV object
        /// shared with Center is not moved.
        /// </summary>
        public void InitPointV(XCoordinate point)
        {
            double dx = RadiusPointH.X - Center.X;
            double dy = RadiusPointH.Y - Center.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
            {
                RadiusPointV = new XCoordinate(point);
                return;
            }
            // Unit vector of the second axis: the first axis turned by 90 degrees.
            double ux = -dy / length;
            double uy = dx / length;
            double distance = (point.X - Center.X) * ux + (point.Y - Center.Y) * uy;
            RadiusPointV = new XCoordinate(Center.X + ux * distance, Center.Y + uy * distance, Center.Z);
        }

        public override bool IsValid()
        {
            return Center != null && RadiusPointH != null && RadiusPointV != null && RadiusH > 0 && RadiusV > 0;
        }

        /// <summary>
        /// The point is turned into the ellipse's own axes; the border counts as inside.
        /// </summary>
        public override bool IsPointWithin(XCoordinate p)
        {
            if (!IsValid())
                return false;
            XCoordinate local = new XCoordinate(p);
            local.Rotate(Center, -AxisAngle);
            double x = (local.X - Center.X) / RadiusH;
            double y = (local.Y - Center.Y) / RadiusV;
            return x * x + y * y <= 1;
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            // Handle indices: 0 centre, 1 first axis, 2 second axis.
            return new[] { Center, RadiusPointH, RadiusPointV };
        }

        public override XBox GetBoundingBox()
        {
            if (!IsValid())
                return null;
            double a = RadiusH;
            double b = RadiusV;
            double rad = AxisAngle * Math.PI / 180.0;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);
            double halfWidth = Math.Sqrt(a * a * cos * cos + b * b * sin * sin);
            double halfHeight = Math.Sqrt(a * a * sin * sin + b * b * cos * cos);
            return new XBox(Center.X - halfWidth, Center.Y - halfHeight, Center.X + halfWidth, Center.Y + halfHeight);
        }

        public override XCoordinate GetCentroid()
        {
            return Center;
        }

        /// <summary>
        /// A closed ring of points on the ellipse (the last point repeats the first).
        /// </summary>
        public override XPolygon ToLineStringPolygon()
        {
            XPolygon polygon = new XPolygon();
            IList<XCoordinate> points = Ellipse.EllipsePoints(Center, RadiusH, RadiusV, PolygonPointCount + 1);
            double angle = AxisAngle;
            foreach (XCoordinate p in points)
            {
                if (angle != 0)
                    p.Rotate(Center, angle);
                polygon.ExteriorRing.Vertices.Add(p);
            }
            return polygon;
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return ToLineStringPolygon().ExteriorRing.LineIntersection(start, end);
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return ToLineStringPolygon().IntersectionList(geometry);
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            return ToLineStringPolygon().Intersect(geometry);
        }

        public override AbstractGeometry CloneInner()
        {
            XPolygonEllipse copy = new XPolygonEllipse(
                new XCoordinate(Center), new XCoordinate(RadiusPointH), new XCoordinate(RadiusPointV));
            copy.PenWrapper.LoadFrom(this.PenWrapper);
            copy.BrushWrapper.LoadFrom(this.BrushWrapper);
            copy.TextData.LoadFrom(this.TextData);
            copy.ZIndex = this.ZIndex;
            return copy;
        }

        #endregion Methods
    }
}
