using System;
using System.Collections.Generic;

namespace VectorData.Geometry
{
    /// <summary>
    /// A single vertex. It is the building block of every other geometry and is itself a point
    /// geometry (renderers and transformers pass it where an AbstractGeometry is expected).
    /// Equality is by value, so coordinates can key a dictionary.
    /// </summary>
    [Serializable]
    public class XCoordinate : AbstractGeometry
    {
        #region Constructors

        public XCoordinate()
        {
        }

        public XCoordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        public XCoordinate(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Copies X, Y and Z only.
        /// </summary>
        public XCoordinate(XCoordinate coordinate)
            : this(coordinate.X, coordinate.Y, coordinate.Z)
        {
        }

        #endregion Constructors

        #region Properties

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        /// <summary>
        /// Gets or sets the value at the axis (X = 0, Y = 1, Z = 2).
        /// </summary>
        public double this[uint index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new ArgumentOutOfRangeException("index", "Coordinate index out of bounds");
                }
            }
            set
            {
                switch (index)
                {
                    case 0: X = value; break;
                    case 1: Y = value; break;
                    case 2: Z = value; break;
                    default: throw new ArgumentOutOfRangeException("index", "Coordinate index out of bounds");
                }
            }
        }

        public override EGeometryType GeometryType
        {
            get { return EGeometryType.Vertex; }
        }

        public override double Perimeter
        {
            get { return 0; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Planar distance in X and Y; Z is ignored. (0,0) to (3,4) gives 5.
        /// </summary>
        public double Distance(XCoordinate p)
        {
            double dx = p.X - X;
            double dy = p.Y - Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public bool EqualsXY(XCoordinate other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return X == other.X && Y == other.Y;
        }

        /// <summary>
        /// Each axis is compared separately (a box test, not a distance test).
        /// </summary>
        public bool EqualsWithTolerance(XCoordinate other, double tolerance)
        {
            if (ReferenceEquals(other, null))
                return false;
            return Math.Abs(X - other.X) <= tolerance && Math.Abs(Y - other.Y) <= tolerance && Math.Abs(Z - other.Z) <= tolerance;
        }

        public override bool Equals(object obj)
        {
            XCoordinate other = obj as XCoordinate;
            if (ReferenceEquals(other, null))
                return false;
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = X.GetHashCode();
                hash = hash * 397 ^ Y.GetHashCode();
                hash = hash * 397 ^ Z.GetHashCode();
                return hash;
            }
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", X, Y, Z);
        }

        /// <summary>
        /// X and Y must be finite numbers.
        /// </summary>
        public override bool IsValid()
        {
            return !double.IsNaN(X) && !double.IsInfinity(X) && !double.IsNaN(Y) && !double.IsInfinity(Y);
        }

        /// <summary>
        /// Rotates this coordinate in place around center; a positive angle in degrees turns
        /// counterclockwise (Y up). Z is kept.
        /// </summary>
        public override void Rotate(XCoordinate center, double angle)
        {
            double rad = angle * Math.PI / 180.0;
            double cos = Math.Cos(rad);
            double sin = Math.Sin(rad);
            double dx = X - center.X;
            double dy = Y - center.Y;
            X = center.X + dx * cos - dy * sin;
            Y = center.Y + dx * sin + dy * cos;
            GeometryUpdatedCallback();
        }

        /// <summary>
        /// Midpoint in X and Y. (0,0) and (4,2) give (2,1).
        /// </summary>
        public static XCoordinate GetCenter(XCoordinate a, XCoordinate b)
        {
            return new XCoordinate((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        public override AbstractGeometry CloneInner()
        {
            return new XCoordinate(X, Y, Z);
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return new[] { this };
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return null;
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return null;
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            return false;
        }

        public override XBox GetBoundingBox()
        {
            return new XBox(X, Y, X, Y);
        }

        public override XCoordinate GetCentroid()
        {
            return this;
        }

        #endregion Methods

        #region Overloaded Operators

        public static XCoordinate operator +(XCoordinate a, XCoordinate b)
        {
            return new XCoordinate(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static XCoordinate operator -(XCoordinate a, XCoordinate b)
        {
            return new XCoordinate(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static XCoordinate operator *(XCoordinate a, double d)
        {
            return new XCoordinate(a.X * d, a.Y * d, a.Z * d);
        }

        #endregion Overloaded Operators
    }
}
