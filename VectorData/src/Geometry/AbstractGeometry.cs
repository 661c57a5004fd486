using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using VectorData.Enums;

namespace VectorData.Geometry
{
    /// <summary>
    /// Base of every geometry. Editing (moving, rotating, scaling) works on the live coordinates
    /// returned by GetListOfPointsForMoving, so a subclass only has to say which points define it.
    /// </summary>
    [Serializable]
    public abstract class AbstractGeometry : IGeometry, ICloneable
    {
        /// <summary>
        /// Geometry kind. The number is persisted (GDF files, project files), so values must not
        /// change. Aliases used by different files share one value. The OGC numbers are kept for
        /// the simple types, the 2.5D types use the 0x80000000 flag.
        /// </summary>
        public enum EGeometryType : uint
        {
            Unknown = 0,
            Point = 1,
            Vertex = Point,
            XPoint = Point,
            Point2 = Point,
            Line = 2,
            Polygon = 3,
            MultiPoint = 4,
            MultiPolygon = 6,
            GeometryCollection = 7,
            LineRing = 101,
            LinearRing = LineRing,
            Spline = 102,
            LineCenter = Spline,
            PolygonGeneral = 103,
            Circle = 104,
            PolygonCircle = Circle,
            PolygonEllipse = 105,
            Box = 106,
            Polygon25d = 0x80000003,
            MultiPolygon25d = 0x80000006,
            GeometryCollection25d = 0x80000007,
        }

        #region Fields

        private TextWrapperData m_TextData;

        #endregion Fields

        #region Properties

        public abstract EGeometryType GeometryType { get; }

        /// <summary>
        /// Id of the feature that holds the geometry.
        /// </summary>
        public long Id { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// The feature row that holds the geometry (set by the row).
        /// </summary>
        public object Feature { get; set; }

        public int ZIndex { get; set; }

        /// <summary>
        /// Computed on every read from GetBoundingBox.
        /// </summary>
        public XBox BoundingBox
        {
            get { return GetBoundingBox(); }
        }

        /// <summary>
        /// Per-feature text style. Created on first use, so plain vertices do not carry one.
        /// </summary>
        public TextWrapperData TextData
        {
            get
            {
                if (m_TextData == null)
                    m_TextData = new TextWrapperData();
                return m_TextData;
            }
        }

        public virtual bool CanAddExtraPoint
        {
            get { return true; }
        }

        public virtual bool CanRemovePoint
        {
            get { return true; }
        }

        /// <summary>
        /// 0 unless the geometry encloses an area.
        /// </summary>
        public virtual double Area
        {
            get { return 0; }
        }

        public abstract double Perimeter { get; }

        #endregion Properties

        #region Abstract methods

        public abstract IEnumerable<XCoordinate> GetListOfVisualControlPoints();

        public abstract IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end);

        public abstract IList<XCoordinate> IntersectionList(AbstractGeometry geometry);

        public abstract bool Intersect(AbstractGeometry geometry);

        public abstract bool IsValid();

        public abstract XBox GetBoundingBox();

        /// <summary>
        /// Copies the shape and its style; Clone adds the identity (Id, Tag).
        /// </summary>
        public abstract AbstractGeometry CloneInner();

        #endregion Abstract methods

        #region Virtual methods

        /// <summary>
        /// The live coordinates that MoveBy, Rotate and Scale change. By default the visual
        /// control points.
        /// </summary>
        public virtual IEnumerable<XCoordinate> GetListOfPointsForMoving()
        {
            return GetListOfVisualControlPoints();
        }

        /// <summary>
        /// The first visual control point in list order that lies strictly within tolerance (not
        /// necessarily the closest); Index is its position in that list.
        /// </summary>
        public virtual NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            int index = 0;
            foreach (XCoordinate p in GetListOfVisualControlPoints())
            {
                if (p.Distance(point) < absoluteTolerance)
                    return new NearestPointData(p, index);
                index++;
            }
            return null;
        }

        /// <summary>
        /// The visual control point at index; null when out of range.
        /// </summary>
        public virtual XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            int i = 0;
            foreach (XCoordinate p in GetListOfVisualControlPoints())
            {
                if (i == index)
                    return p;
                i++;
            }
            return null;
        }

        /// <summary>
        /// The live coordinates that Rotate turns; by default those for moving. Callers may also
        /// change them directly (coordinate arithmetic).
        /// </summary>
        public virtual IEnumerable<XCoordinate> GetListOfPointsForRotation()
        {
            return GetListOfPointsForMoving();
        }

        /// <summary>
        /// Inserts point into the geometry when it lies within tolerance of it. The default
        /// geometry cannot take extra points.
        /// </summary>
        public virtual bool ExtraPointAdd(XCoordinate point, double absoluteTolerance, out int insertIndex, out int insertAdditionalIndex)
        {
            insertIndex = -1;
            insertAdditionalIndex = -1;
            return false;
        }

        public virtual bool ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            return false;
        }

        /// <summary>
        /// Moves the point GetNearestPointByIndex returns for the indices.
        /// </summary>
        public virtual void SetNearestPointLocation(int index, int additionalIndex, double x, double y, double z)
        {
            XCoordinate p = GetNearestPointByIndex(index, additionalIndex);
            if (p == null)
                return;
            p.X = x;
            p.Y = y;
            p.Z = z;
            GeometryUpdatedCallback();
        }

        /// <summary>
        /// Centre of the bounding box; null when there is no box.
        /// </summary>
        public virtual XCoordinate GetCentroid()
        {
            XBox box = GetBoundingBox();
            return box != null ? box.GetCentroid() : null;
        }

        public virtual void MoveBy(double dx, double dy, double dz)
        {
            foreach (XCoordinate p in Distinct(GetListOfPointsForMoving()))
            {
                p.X += dx;
                p.Y += dy;
                p.Z += dz;
            }
            GeometryUpdatedCallback();
        }

        /// <summary>
        /// Rotates around center; a positive angle in degrees turns counterclockwise.
        /// </summary>
        public virtual void Rotate(XCoordinate center, double angle)
        {
            foreach (XCoordinate p in Distinct(GetListOfPointsForRotation()))
            {
                p.Rotate(center, angle);
            }
            GeometryUpdatedCallback();
        }

        /// <summary>
        /// Scales around the origin (multiplies the coordinates).
        /// </summary>
        public virtual void Scale(double dx, double dy, double dz)
        {
            foreach (XCoordinate p in Distinct(GetListOfPointsForMoving()))
            {
                ScalePoint(p, dx, dy, dz);
            }
            GeometryUpdatedCallback();
        }

        public virtual void Scale(XCoordinate center, double dx, double dy, double dz)
        {
            foreach (XCoordinate p in Distinct(GetListOfPointsForMoving()))
            {
                ScalePoint(p, center, dx, dy, dz);
            }
            GeometryUpdatedCallback();
        }

        /// <summary>
        /// Called after the shape changed, so cached values can be dropped.
        /// </summary>
        public virtual void GeometryUpdatedCallback()
        {
        }

        #endregion Virtual methods

        #region Methods

        /// <summary>
        /// CloneInner plus Id and Tag.
        /// </summary>
        public object Clone()
        {
            AbstractGeometry copy = CloneInner();
            copy.Id = Id;
            copy.Tag = Tag;
            return copy;
        }

        protected static void ScalePoint(XCoordinate p, double dx, double dy, double dz)
        {
            p.X *= dx;
            p.Y *= dy;
            p.Z *= dz;
        }

        protected static void ScalePoint(XCoordinate p, XCoordinate center, double dx, double dy, double dz)
        {
            p.X = center.X + (p.X - center.X) * dx;
            p.Y = center.Y + (p.Y - center.Y) * dy;
            p.Z = center.Z + (p.Z - center.Z) * dz;
        }

        /// <summary>
        /// Each object once, so a vertex object shared by two positions is not moved twice. Equal
        /// but distinct vertices (a closed ring) stay.
        /// </summary>
        private static List<XCoordinate> Distinct(IEnumerable<XCoordinate> points)
        {
            List<XCoordinate> list = new List<XCoordinate>();
            HashSet<object> seen = new HashSet<object>(ReferenceComparer.Instance);
            foreach (XCoordinate p in points)
            {
                if (p != null && seen.Add(p))
                    list.Add(p);
            }
            return list;
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        #endregion Methods

        /// <summary>
        /// Text drawn with the geometry when UseTextData is set; it overrides the layer style.
        /// </summary>
        [Serializable]
        public class TextWrapperData
        {
            public TextWrapperData()
            {
                // The defaults are black text measured in pixels.
                this.TextColor = Color.Black;
                this.TextHeightType = WidthTypes.Pixel;
            }

            public bool UseTextData { get; set; }
            public string Text { get; set; }
            public string UseTextFromColumn { get; set; }
            public Font TextFont { get; set; }
            public float TextHeight { get; set; }
            public WidthTypes TextHeightType { get; set; }
            public Color TextColor { get; set; }
            public int TextAlignment { get; set; }
            public float TextAngle { get; set; }
            public bool ShowOnlyText { get; set; }
            /// <summary>
            /// Shift of the text from its anchor in world units; null means none.
            /// </summary>
            public XPoint Offset { get; set; }
            public bool Border { get; set; }
            public Color BorderColor { get; set; }
            public Color BackgroundColor { get; set; }
            public bool BorderShadow { get; set; }

            /// <summary>
            /// Copies field by field; the font is shared, the offset is copied.
            /// </summary>
            public void LoadFrom(TextWrapperData data)
            {
                this.UseTextData = data.UseTextData;
                this.Text = data.Text;
                this.UseTextFromColumn = data.UseTextFromColumn;
                this.TextFont = data.TextFont;
                this.TextHeight = data.TextHeight;
                this.TextHeightType = data.TextHeightType;
                this.TextColor = data.TextColor;
                this.TextAlignment = data.TextAlignment;
                this.TextAngle = data.TextAngle;
                this.ShowOnlyText = data.ShowOnlyText;
                this.Offset = data.Offset != null ? new XPoint(data.Offset) : null;
                this.Border = data.Border;
                this.BorderColor = data.BorderColor;
                this.BackgroundColor = data.BackgroundColor;
                this.BorderShadow = data.BorderShadow;
            }
        }
    }
}
