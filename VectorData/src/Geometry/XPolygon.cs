using System;
using System.Collections.Generic;

namespace VectorData.Geometry
{
    /// <summary>
    /// Simple polygon: an exterior XLineRing and XLineRing holes. Every region converts to it.
    /// Ring index -1 means the exterior; 0 to n-1 are the holes.
    /// </summary>
    [Serializable]
    public class XPolygon : AbstractRegionGeometry
    {
        #region Constructors

        public XPolygon()
            : this(new XLineRing())
        {
        }

        /// <summary>
        /// The ring is kept, not copied.
        /// </summary>
        public XPolygon(XLineRing exteriorRing)
        {
            ExteriorRing = exteriorRing;
            InteriorRings = new List<XLineRing>();
        }

        #endregion Constructors

        #region Properties

        public override EGeometryType GeometryType
        {
            get { return EGeometryType.Polygon; }
        }

        public XLineRing ExteriorRing { get; set; }

        public IList<XLineRing> InteriorRings { get; private set; }

        /// <summary>
        /// Exterior area minus the holes. A 10x10 square with a 2x2 hole gives 96.
        /// </summary>
        public override double Area
        {
            get
            {
                if (ExteriorRing == null)
                    return 0;
                double area = ExteriorRing.Area;
                foreach (XLineRing hole in InteriorRings)
                    area -= hole.Area;
                return area;
            }
        }

        /// <summary>
        /// Length of the exterior boundary; as in XPolygonGeneral, hole boundaries are not added.
        /// </summary>
        public override double Perimeter
        {
            get { return ExteriorRing != null ? ExteriorRing.Perimeter : 0; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Orients the exterior ring counterclockwise and the holes clockwise (Y up).
        /// </summary>
        public void FixCCW()
        {
            if (ExteriorRing != null && ExteriorRing.Vertices.Count > 2 && !ExteriorRing.IsCCW())
                ExteriorRing.Vertices.Reverse();
            foreach (XLineRing hole in InteriorRings)
            {
                if (hole.Vertices.Count > 2 && hole.IsCCW())
                    hole.Vertices.Reverse();
            }
        }

        /// <summary>
        /// Tests the exterior ring only; a point inside a hole still counts as within.
        /// </summary>
        public override bool IsPointWithin(XCoordinate p)
        {
            return ExteriorRing != null && ExteriorRing.IsPointWithin(p);
        }

        public override bool IsValid()
        {
            return ExteriorRing != null && ExteriorRing.IsValid();
        }

        public XLineRing InteriorRing(int n)
        {
            // Throws for an invalid n, unlike GetRing, which returns null.
            return InteriorRings[n];
        }

        private XLineRing GetRing(int index)
        {
            if (index == -1)
                return ExteriorRing;
            if (index >= 0 && index < InteriorRings.Count)
                return InteriorRings[index];
            return null;
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            List<XCoordinate> list = new List<XCoordinate>(ExteriorRing.Vertices);
            foreach (XLineRing hole in InteriorRings)
                list.AddRange(hole.Vertices);
            return list;
        }

        /// <summary>
        /// The exterior is searched first. AdditionalIndex is -1 for the exterior and i for hole
        /// i; AdditionalGeometry is the ring that holds the vertex.
        /// </summary>
        public override NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            for (int i = -1; i < InteriorRings.Count; i++)
            {
                XLineRing ring = GetRing(i);
                NearestPointData nearest = ring.GetNearestPoint(point, absoluteTolerance);
                if (nearest != null)
                {
                    nearest.AdditionalIndex = i;
                    nearest.AdditionalGeometry = ring;
                    return nearest;
                }
            }
            return null;
        }

        public override XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            XLineRing ring = GetRing(additionalIndex);
            return ring != null ? ring.GetPoint(index) : null;
        }

        /// <summary>
        /// The exterior is tried first, then each hole; insertAdditionalIndex tells the ring.
        /// </summary>
        public override bool ExtraPointAdd(XCoordinate point, double absoluteTolerance, out int insertIndex, out int insertAdditionalIndex)
        {
            insertIndex = -1;
            insertAdditionalIndex = -1;
            for (int i = -1; i < InteriorRings.Count; i++)
            {
                int additional;
                if (GetRing(i).ExtraPointAdd(point, absoluteTolerance, out insertIndex, out additional))
                {
                    insertAdditionalIndex = i;
                    GeometryUpdatedCallback();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// additionalGeometry is the ring GetNearestPoint reported; without it the exterior ring.
        /// </summary>
        public override bool ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            XLineRing ring = additionalGeometry as XLineRing ?? ExteriorRing;
            bool removed = ring.ExtraPointDelete(point, null);
            if (removed)
                GeometryUpdatedCallback();
            return removed;
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return ExteriorRing.LineIntersection(start, end);
        }

        /// <summary>
        /// Only the exterior ring is intersected; holes are skipped.
        /// </summary>
        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return ExteriorRing.IntersectionList(geometry);
        }

        /// <summary>
        /// True when the boundaries cross, or when one shape lies inside the other (tested with
        /// a first vertex). Points are tested for lying within. Holes are not taken into account.
        /// </summary>
        public override bool Intersect(AbstractGeometry geometry)
        {
            if (!IsValid() || geometry == null)
                return false;

            XPoint point = geometry as XPoint;
            if (point != null)
                return IsPointWithin(point.Coordinate);
            XCoordinate coordinate = geometry as XCoordinate;
            if (coordinate != null)
                return IsPointWithin(coordinate);
            if (geometry is XGeometryGroup)
                return geometry.Intersect(this);

            XLineString other;
            XPolygon otherPolygon = null;
            if (geometry is AbstractRegionGeometry)
            {
                otherPolygon = (geometry as AbstractRegionGeometry).ToLineStringPolygon();
                if (otherPolygon == null || !otherPolygon.IsValid())
                    return false;
                other = otherPolygon.ExteriorRing.ToClosedLineString();
            }
            else if (geometry is AbstractLineGeometry)
            {
                other = (geometry as AbstractLineGeometry).ToLineString();
            }
            else
            {
                return false;
            }
            if (other == null || other.Vertices.Count == 0)
                return false;

            if (ExteriorRing.ToClosedLineString().IntersectionList(other).Count > 0)
                return true;
            if (IsPointWithin(other.Vertices[0]))
                return true;
            return otherPolygon != null && otherPolygon.IsPointWithin(ExteriorRing.Vertices[0]);
        }

        public override XBox GetBoundingBox()
        {
            return ExteriorRing != null ? ExteriorRing.GetBoundingBox() : null;
        }

        /// <summary>
        /// Every ring is copied, so the copy shares no vertex with the original.
        /// </summary>
        public override AbstractGeometry CloneInner()
        {
            XPolygon copy = new XPolygon(ExteriorRing.CloneInner() as XLineRing);
            foreach (XLineRing hole in InteriorRings)
                copy.InteriorRings.Add(hole.CloneInner() as XLineRing);
            copy.PenWrapper.LoadFrom(this.PenWrapper);
            copy.BrushWrapper.LoadFrom(this.BrushWrapper);
            copy.TextData.LoadFrom(this.TextData);
            copy.ZIndex = this.ZIndex;
            return copy;
        }

        /// <summary>
        /// Returns this same instance.
        /// </summary>
        public override XPolygon ToLineStringPolygon()
        {
            return this;
        }

        #endregion Methods
    }
}
