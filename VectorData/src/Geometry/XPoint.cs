/*
 * A single point geometry that wraps one XCoordinate and forwards X, Y and Z to it, with symbol
 * styling held in a nested PointWrapperData. A point has no segments, so its editing flags are
 * false, its intersection methods report nothing, and Area and Perimeter are 0. Editing works
 * through GetNearestPoint and GetNearestPointByIndex, which both hand back the wrapped coordinate
 * itself. CloneInner uses the nested class's LoadFrom to copy symbol settings between instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VectorData.Geometry
{
    public class XPoint : AbstractGeometry, IEquatable<XPoint>
    {
        #region Fields
        /// <summary>
        /// SymbolWrapper exposes this same instance, so symbol settings are changed through it or
        /// through LoadFrom.
        /// </summary>
        private PointWrapperData m_SymbolWrapper = new PointWrapperData();
        #endregion Fields

        #region Properties

        public XCoordinate Coordinate { get; set; }

        public override bool CanAddExtraPoint
        {
            get { return false; }
        }

        public override bool CanRemovePoint
        {
            get { return false; }
        }

        public override AbstractGeometry.EGeometryType GeometryType
        {
            get { return EGeometryType.Point; }
        }

        #endregion Properties

        #region Constructors
        public XPoint()
        {
            Coordinate = new XCoordinate();
        }

        public XPoint(long id, double x, double y) : this(x, y)
        {
            this.Id = id;
        }

        public XPoint(long id, double x, double y, double z) : this(x, y, z)
        {
            this.Id = id;
        }

        public XPoint(double x, double y)
        {
            Coordinate = new XCoordinate(x, y);
        }

        public XPoint(double x, double y, double z)
        {
            Coordinate = new XCoordinate(x, y, z);
        }

        public XPoint(XPoint point)
        {
            // Builds a new coordinate from the source's X, Y and Z, so the two points do not share
            // one coordinate object.
            Coordinate = new XCoordinate(point.X, point.Y, point.Z);
        }

        public XPoint(XCoordinate point)
        {
            Coordinate = new XCoordinate(point.X, point.Y, point.Z);
        }

        #endregion Constructors

        #region Methods
        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            // A point never reports crossings. LineIntersection and IntersectionList return null
            // rather than an empty list, and Intersect returns false.
            return null;
        }

   
        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return null;
        }

        public override NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            // Within the tolerance the wrapped coordinate is returned with no index, since a point
            // has only one. The comparison is strict.
            if (Coordinate.Distance(point) < absoluteTolerance)
                return new NearestPointData(Coordinate);
            return null;
        }

        public override XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            // Both indexes are ignored. The caller receives the wrapped coordinate itself, so
            // moving it moves this point.
            return Coordinate;
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return new[] { Coordinate };
        }

        public override AbstractGeometry CloneInner()
        {
            // The default constructor gives the copy its own coordinate, and the values are then
            // copied in, so the copy moves independently.
            var copy = new XPoint();
            copy.X = this.X;
            copy.Y = this.Y;
            copy.Z = this.Z;
            copy.IsEmpty = this.IsEmpty;
            // LoadFrom copies the symbol settings field by field. The Bitmap is a reference type,
            // so both points share one bitmap object.
            copy.SymbolWrapper.LoadFrom(this.SymbolWrapper );
            copy.TextData.LoadFrom(this.TextData);
            copy.ZIndex = this.ZIndex;            
            return copy;
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            return false;
        }

        public override bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Compute the distance to another Point.
        /// </summary>
        /// <param name="p">The point to compute the distance to.</param>
        /// <returns>The distance to other point.</returns>
        public double Distance(XPoint p)
        {
            // Only X and Y are used, so (0,0,0) and (3,4,9) are 5 apart.
            return Math.Sqrt(Math.Pow(p.X - X, 2) + Math.Pow(p.Y - Y, 2));
        }

        #endregion Methods

        public double X
        {
            get { return Coordinate.X; }
            set { Coordinate.X = value; }
        }

        public double Y
        {
            get { return Coordinate.Y; }
            set { Coordinate.Y = value; }
        }

        public double Z
        {
            get { return Coordinate.Z; }
            set { Coordinate.Z = value; }
        }

        public override XBox GetBoundingBox()
        {
            // Returns a zero-size box with both corners at (X, Y).
            return new XBox(X, Y, X, Y);
        }

        public override XCoordinate GetCentroid()
        {
            return Coordinate;
        }

        public bool IsEmpty { get; private set; }

        /// <summary>
        /// Gets point value at the specified axis.
        /// </summary>
        /// <param name="index">Axis index (X = 0, Y = 1, Z = 2) </param>
        public virtual double this[uint index]
        {
            get
            {
                // Reading fails on an empty point, and any index other than 0, 1 or 2 throws.
                if (IsEmpty)
                {
                    throw new ApplicationException("Point is empty");
                }

                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;

                    default: throw new Exception("Point index out of bounds");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new Exception("Point index out of bounds");
                }
                // Writing any valid axis marks the point as non-empty. An invalid index throws
                // before this line, so IsEmpty keeps its value.
                IsEmpty = false;
            }
        }

        /// <summary>
        /// This method gets the area of the geometry.
        /// </summary>
        public override double Area
        {
            get { return 0; }
        }

        /// <summary>
        /// This method gets the perimeter of the geometry.
        /// </summary>
        public override double Perimeter
        {
            get { return 0; }
        }

        #region Overloaded Operators
        public static XPoint operator +(XPoint v1, XPoint v2)
        {
            // The operators use only X and Y and build the result with the two-argument
            // constructor, so the operands' Z is not carried over. (1,2) + (3,5) gives (4,7), and
            // (2,3) * 1.5 gives (3,4.5).
            return new XPoint(v1.X + v2.X, v1.Y + v2.Y);
        }

        public static XPoint operator -(XPoint v1, XPoint v2)
        {
            return new XPoint(v1.X - v2.X, v1.Y - v2.Y);
        }

        public static XPoint operator *(XPoint m, double d)
        {
            return new XPoint(m.X * d, m.Y * d);
        }
        #endregion

        /// <summary>
        /// Checks if 2 XPoints are equal
        /// </summary>
        public bool Equals(XPoint other)
        {
            if (other == null)
                return false;

            // All three axes are compared exactly, so values that differ only by rounding compare
            // unequal. EqualsWithTolerance covers that case.
            return (X == other.X && Y == other.Y && Z == other.Z);
        }

        /// <summary>
        /// Checks if 2 XPoints are equal within the given tolerance on each axis
        /// </summary>
        public bool EqualsWithTolerance(XPoint other, double tolerance)
        {
            if (other == null)
                return false;

            // Each axis is checked on its own and the bound is inclusive. With tolerance 0.1,
            // (1,1,0) and (1.05,0.95,0) are equal, while (1,1,0) and (1.2,1,0) are not.
            return (Math.Abs(X - other.X) <= tolerance && Math.Abs(Y - other.Y) <= tolerance && Math.Abs(Z - other.Z) <= tolerance);
        }

        /// <summary>
        /// Methods that returns a midpoint between 2 points
        /// </summary>
        public static XPoint GetCenter(XPoint a, XPoint b)
        {
            // Averages X and Y only, so (0,0) and (4,2) give (2,1).
            return new XPoint((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        /// <summary>
        /// Rotate around center by angle
        /// </summary>
        public void Rotate(XCoordinate center, double angle)
        {
            // Rotates the wrapped coordinate in place rather than returning a new point.
            Coordinate.Rotate(center, angle);
        }

        public PointWrapperData SymbolWrapper { get { return this.m_SymbolWrapper; } }

        public class PointWrapperData : IDisposable
        {
            public bool UsePointData { get; set; }

            public PointWrapperData()
            {
                // New wrappers start at scale 1 with sizes in pixels, and the other properties
                // keep their type defaults.
                this.PointSymbolScale = 1;
                this.SymbolSizeType = Enums.WidthTypes.Px;
            }
            public void Dispose()
            {
                //nic ma nealokuje
            }

            //Symbol field:
            public Enums.WidthTypes SymbolSizeType { get; set; }
            public Bitmap PointSymbol { get; set; }
            public string PointSymbolFromFile { get; set; }
            public float PointSymbolPxMScale { get; set; }
            public float PointSymbolScale { get; set; }
            public float PointSymbolRotation { get; set; }

            public void LoadFrom(PointWrapperData data)
            {
                // Copies all seven settings. PointSymbol is copied as a reference, so the two
                // wrappers share the same Bitmap.
                this.UsePointData = data.UsePointData;
                this.SymbolSizeType = data.SymbolSizeType;
                this.PointSymbol = data.PointSymbol;
                this.PointSymbolFromFile = data.PointSymbolFromFile;
                this.PointSymbolPxMScale = data.PointSymbolPxMScale;
                this.PointSymbolScale = data.PointSymbolScale;
                this.PointSymbolRotation = data.PointSymbolRotation;
            }
        }
    }
}
