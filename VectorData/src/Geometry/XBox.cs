/*
 * Axis-aligned rectangle held as two corner coordinates, kept ordered so m_min has the smaller X
 * and Y and m_max the larger. Every derived box (Grow, Join, Intersection, CloneInner) goes
 * through the four-double constructor, which copies the values into new coordinates and then runs
 * CheckMinMax. Polygon-based queries such as IntersectionList and Intersect build a four-vertex
 * XPolygon from the corners and hand the work to it. Containment, overlap and measures are
 * computed directly from the corners.
 */
using System;
using System.Collections.Generic;

namespace VectorData.Geometry
{
    public class XBox : AbstractRegionGeometry
    {
        public override EGeometryType GeometryType
        {
            get { return EGeometryType.Box; }
        }

        /// <summary>
        /// This box owns both corners. Min and Max return these same objects, so writes through
        /// them change the box without CheckMinMax running again.
        /// </summary>
        private XCoordinate m_min, m_max;

        public XBox(double minX, double minY, double maxX, double maxY)
        {
            m_min = new XCoordinate(minX, minY);
            m_max = new XCoordinate(maxX, maxY);
            CheckMinMax();
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return null;
        }

        /// <summary>
        /// Only the X and Y values are taken, so the new box never shares the caller's coordinate
        /// objects.
        /// </summary>
        public XBox(XCoordinate min, XCoordinate max)
            : this(min.X, min.Y, max.X, max.Y)
        {
        }

        public XCoordinate Min { get { return m_min; } }

        /// <summary>
        /// A negative amount shrinks the box, and shrinking past the centre is undone by the
        /// constructor's swap. For example, Grow(-3) on (0,0)-(4,4) gives (3,3)-(1,1), which is
        /// stored as (1,1)-(3,3).
        /// </summary>
        public XBox Grow(double by)
        {
            return new XBox(m_min.X - by, m_min.Y - by, m_max.X + by, m_max.Y + by);
        }

        public XBox GrowX(double by)
        {
            return new XBox(m_min.X - by, m_min.Y, m_max.X + by, m_max.Y);
        }

        public XBox GrowY(double by)
        {
            return new XBox(m_min.X, m_min.Y - by, m_max.X, m_max.Y + by);
        }

        public XCoordinate Max { get { return m_max; } }

        /// <summary>
        /// The corners are added as new coordinates, so editing the polygon leaves this box
        /// unchanged. FixCCW is then called on the result.
        /// </summary>
        public XPolygon ToPolygon()
        {
            XPolygon toRet = new XPolygon();

            toRet.ExteriorRing.Vertices.Add(new XCoordinate(Min));
            toRet.ExteriorRing.Vertices.Add(new XCoordinate(Min.X, Max.Y));
            toRet.ExteriorRing.Vertices.Add(new XCoordinate(Max));
            toRet.ExteriorRing.Vertices.Add(new XCoordinate(Max.X, Min.Y));

            toRet.FixCCW();

            return toRet;
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return ToPolygon().IntersectionList(geometry);
        }

        public override XPolygon ToLineStringPolygon()
        {
            return ToPolygon();
        }

        /// <summary>
        /// Swaps each axis separately and returns true if either swap happened. For example, inputs
        /// (5,0,1,2) become min (1,0) and max (5,2), with result true. The constructors ignore this
        /// result.
        /// </summary>
        public bool CheckMinMax()
        {
            bool toRet = false;

            if (m_min.X > m_max.X)
            {
                var temp = m_min.X;
                m_min.X = m_max.X;
                m_max.X = temp;
                toRet = true;
            }
            if (m_min.Y > m_max.Y)
            {
                var temp = m_min.Y;
                m_min.Y = m_max.Y;
                m_max.Y = temp;
                toRet = true;
            }

            return toRet;
        }

        /// <summary>
        /// if passed box is confined in this one
        /// </summary>
        public bool Contains(XBox box)
        {
            // The edges are compared inclusively, so an equal box, or one sharing an edge, counts
            // as contained. Top is the larger Y.
            if (box.Left < Left) { return false; }
            if (box.Right > Right) { return false; }
            if (box.Top > Top) { return false; }
            if (box.Bottom < Bottom) { return false; }
            return true;
        }

        public override bool IsPointWithin(XCoordinate p)
        {
            if (Max.X < p.X) { return false; }
            if (Min.X > p.X) { return false; }
            if (Max.Y < p.Y) { return false; }
            if (Min.Y > p.Y) { return false; }
            return true;
        }

        public XBox Join(XBox box)
        {
            // A null argument returns this same instance, not a copy.
            if (box == null)
            {
                return this;
            }

            double x1 = Math.Min(Min.X, box.Min.X);
            double y1 = Math.Min(Min.Y, box.Min.Y);
            double x2 = Math.Max(Max.X, box.Max.X);
            double y2 = Math.Max(Max.Y, box.Max.Y);

            return new XBox(x1, y1, x2, y2);
        }

        public bool Intersects(XBox box)
        {
            // Strict comparisons make boxes that touch only along an edge or at a corner count as
            // intersecting.
            return !((box.Min.X > Max.X) || (box.Max.X < Min.X) || (box.Min.Y > Max.Y) || (box.Max.Y < Min.Y));
        }

        public XBox Intersection(XBox box)
        {
            // Disjoint boxes give null. Boxes that only touch give a result with zero width or
            // height.
            if (!Intersects(box))
            {
                return null;
            }

            double x1 = Math.Max(box.Min.X, Min.X);
            double y1 = Math.Max(box.Min.Y, Min.Y);
            double x2 = Math.Min(box.Max.X, Max.X);
            double y2 = Math.Min(box.Max.Y, Max.Y);

            return new XBox(x1, y1, x2, y2);
        }

        public double Left { get { return Min.X; } }

        public double Right { get { return Max.X; } }

        public double Top { get { return Max.Y; } }

        public double Bottom { get { return Min.Y; } }

        public override XCoordinate GetCentroid()
        {
            return (Min + Max) * 0.5;
        }

        public double Width
        {
            get { return Math.Abs(Max.X - Min.X); }
        }

        public double Height
        {
            get { return Math.Abs(Max.Y - Min.Y); }
        }

        public override AbstractGeometry CloneInner()
        {
            return new XBox(Min, Max);
        }

        public override XBox GetBoundingBox()
        {
            // Returns this instance itself, so changes to the result change this box.
            return this;
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return new XCoordinate[] { Min, Max };
        }

        public override IEnumerable<XCoordinate> GetListOfPointsForMoving()
        {
            return new XCoordinate[] { Min, Max };
        }

        public uint LongestAxis
        {
            get
            {
                // Max - Min holds the extent on each axis. The loop keeps the index with the
                // strictly largest extent, so a tie keeps the lower index and a box with no
                // positive extent returns 0. For example, extents (3,5) give 1.
                XCoordinate max = Max - Min;
                uint retAxis = 0;
                double maxValue = 0;
                for (uint i = 0; i < 2; i++)
                {
                    if (max[i] > maxValue)
                    {
                        retAxis = i;
                        maxValue = max[i];
                    }
                }
                return retAxis;
            }
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            XPolygon polyFromBox = new XPolygon();
            // Unlike ToPolygon, this polygon holds Min and Max themselves rather than copies, and
            // it lists the corners in the opposite order.
            polyFromBox.ExteriorRing.Vertices.Add(Min);
            polyFromBox.ExteriorRing.Vertices.Add(new XCoordinate(Max.X, Min.Y));
            polyFromBox.ExteriorRing.Vertices.Add(Max);
            polyFromBox.ExteriorRing.Vertices.Add(new XCoordinate(Min.X, Max.Y));
            return polyFromBox.Intersect(geometry);
        }

        public override bool IsValid()
        {
            return m_max.IsValid() && m_min.IsValid();
        }

        public override double Area
        {
            get
            {
                // Area and Perimeter fall back to 0 when either corner reports itself invalid.
                if (!IsValid())
                {
                    return 0;
                }
                return Width * Height;
            }
        }

        public override double Perimeter
        {
            get
            {
                if (!IsValid())
                {
                    return 0;
                }
                return 2.0 * Width + 2.0 * Height;
            }
        }
    }
}
