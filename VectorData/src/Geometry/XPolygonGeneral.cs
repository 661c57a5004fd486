/*
 * A polygon whose outline and holes can each be any region geometry, kept as one exterior ring
 * plus a list of interior rings. Ring index -1 stands for the exterior ring, and 0 upwards for the
 * holes. GetNearestPoint records that index and the ring in NearestPointData, so that
 * GetNearestPointByIndex, SetNearestPointLocation and ExtraPointDelete can later send the edit to
 * the same ring. Area subtracts the holes, while perimeter, bounding box and intersections use
 * only the exterior ring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorData.Tools;

namespace VectorData.Geometry
{
    public class XPolygonGeneral : AbstractRegionGeometry
    {
        public XPolygonGeneral(AbstractRegionGeometry exteriorRing) :
            this(exteriorRing, new List<AbstractRegionGeometry>())
        {
        }

        /// <summary>
        /// Leaves ExteriorRing null until it is assigned. Perimeter, GetBoundingBox, IsValid and
        /// GetNearestPoint check for null; the other members read it directly.
        /// </summary>
        public XPolygonGeneral() :
            this(null, new List<AbstractRegionGeometry>())
        {
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            return ExteriorRing.LineIntersection(start, end);
        }

        public XPolygonGeneral(AbstractRegionGeometry exteriorRing, IList<AbstractRegionGeometry> interiorRings)
        {
            this.ExteriorRing = exteriorRing;
            // The list passed in is stored as given, so later changes made by the caller show up
            // here.
            this.InteriorRings = interiorRings; 
        }

        #region Properties

        public override AbstractGeometry.EGeometryType GeometryType
        {
            get { return EGeometryType.PolygonGeneral; }
        }

        public AbstractRegionGeometry ExteriorRing { get; set; }

        public IList<AbstractRegionGeometry> InteriorRings { get; private set; }

        #endregion Properties
        #region Methods

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            // The exterior ring's points come first, then each hole's points in list order.
            List<XCoordinate> list = new List<XCoordinate>();
            list.AddRange(ExteriorRing.GetListOfVisualControlPoints());
            foreach(var r in InteriorRings)
            {
                list.AddRange(r.GetListOfVisualControlPoints());
            }
            return list;
        }

        public override NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            NearestPointData nearest = null;
            // The exterior ring is searched first and its first hit wins, so a hole's vertex is
            // found only when no exterior vertex is within tolerance.
            if (ExteriorRing != null)
            {
                nearest = ExteriorRing.GetNearestPoint(point, absoluteTolerance);
                if (nearest != null)
                {
                    // -1 marks the exterior ring, matching the index that GetRing and
                    // SetNearestPointLocation use for it.
                    nearest.AdditionalIndex = -1;
                    nearest.AdditionalGeometry = this.ExteriorRing;
                    return nearest;
                }
            }

            for(int i = 0; i < InteriorRings.Count; i++)
            {
                var r = InteriorRings[i];
                var nearestInHole = r.GetNearestPoint(point, absoluteTolerance);
                if(nearestInHole != null)
                {
                    // A hole is identified by its position in InteriorRings, so reordering the
                    // list after this call would make the index point at another ring.
                    nearestInHole.AdditionalIndex = i;
                    nearestInHole.AdditionalGeometry = r;
                    return nearestInHole;
                }
            }

            return null;
        }

        public override XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            // index is passed on unchanged, with -1 so the ring treats it as its own vertex index.
            // GetRing yields null for an unknown additionalIndex.
            var g = GetRing(additionalIndex);
            return g.GetNearestPointByIndex(index, -1);
        }

        public override void SetNearestPointLocation(int index, int additionalIndex, double x, double y, double z)
        {
             if (additionalIndex == -1)
             {
                 ExteriorRing.SetNearestPointLocation(index, additionalIndex, x, y, z);
                 return;
             }
             var g = GetRing(additionalIndex);
             g.SetNearestPointLocation(index, -1, x, y, z);
        }

        public override bool ExtraPointAdd(XCoordinate point, double absoluteTolerance, out int insertIndex, out int insertAdditionalIndex)
        {
            insertIndex = -1;
            insertAdditionalIndex = -1;
            // Each attempt overwrites the out values of the one before. The exterior ring keeps
            // the insertAdditionalIndex it reported, while a hole's value is replaced by the
            // hole's list position.
            if(ExteriorRing.ExtraPointAdd(point, absoluteTolerance, out insertIndex, out insertAdditionalIndex))
                return true;

            for(int i = 0; i < InteriorRings.Count; i++)
            {
                if(InteriorRings[i].ExtraPointAdd(point, absoluteTolerance, out insertIndex, out insertAdditionalIndex))
                {
                    insertAdditionalIndex = i;
                    return true;
                }
            }
            return false;       
        }

        public override bool ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            // additionalGeometry must be the ring recorded by GetNearestPoint, and the point is
            // removed from that ring only.
            AbstractRegionGeometry rg = additionalGeometry as AbstractRegionGeometry;
            return rg.ExtraPointDelete(point, null);
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            // Only the exterior ring is tested, so crossings with holes are not reported.
            return ExteriorRing.IntersectionList(geometry);
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            XLineString line = geometry as XLineString;
            if (line != null)
            {
                // A line is tested against the exterior ring, and another general polygon is
                // tested by its exterior ring against this whole polygon. Any other type gives
                // false.
                return line.Intersect(this.ExteriorRing);
            }
            XPolygonGeneral poly = geometry as XPolygonGeneral;
            return poly != null && poly.ExteriorRing.Intersect(this);
        }

        public override AbstractGeometry CloneInner()
        {
            XPolygonGeneral copy = new XPolygonGeneral();
            // The copy starts from the default constructor, so it gets its own hole list, which is
            // filled with clones of each ring. Styling and ZIndex are carried over.
            copy.ExteriorRing = this.ExteriorRing.Clone() as AbstractRegionGeometry;
            foreach (AbstractRegionGeometry r in this.InteriorRings)
                copy.InteriorRings.Add(r.Clone() as AbstractRegionGeometry);
            copy.PenWrapper.LoadFrom(this.PenWrapper);
            copy.BrushWrapper.LoadFrom(this.BrushWrapper);
            copy.TextData.LoadFrom(this.TextData);
            copy.ZIndex = this.ZIndex;
            return copy;
        }

        public override bool IsValid()
        {
            // Only the exterior ring is checked; holes do not affect validity.
            return ExteriorRing != null && ExteriorRing.IsValid();
        }

        /// <summary>
        /// True, if point is witin ExteriorRing and outside all InteriorRings.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public override bool IsPointWithin(XCoordinate p)
        {
            // A null point is rejected at once, and a point inside any hole counts as outside.
            if (p == null) return false;

            if (ExteriorRing.IsPointWithin(p))
            {
                foreach (AbstractRegionGeometry hole in InteriorRings)
                    if (hole.IsPointWithin(p))
                        return false;
                return true;
            }
            return false;
        }

        public AbstractRegionGeometry InteriorRing(int N)
        {
            // Unlike GetRing, this makes no range check, so an invalid N fails in the list
            // indexer.
            return InteriorRings[N];
        }

        public AbstractRegionGeometry GetRing(int index)
        {
            // -1 returns the exterior ring, 0 to Count - 1 returns a hole, and any other value
            // returns null.
            if (index == -1)
                return ExteriorRing;
            if (index >= 0 && index < InteriorRings.Count)
                return InteriorRings[index];
            return null;
        }

        public override double Area
        {
            get 
            {
                double area = 0;

                // Each hole's area is subtracted from the exterior's: an exterior of 100 with
                // holes of 10 and 5 gives 85.
                area += this.ExteriorRing.Area;
                for (int i = 0; i < InteriorRings.Count; i++)
                {
                    area -= InteriorRings[i].Area;
                }
                return area;
            }
        }

        public override double Perimeter
        {
            get
            {
                if (ExteriorRing == null)
                    return 0;
                // Only the exterior ring's length counts; hole boundaries are not added.
                return ExteriorRing.Perimeter;
            }
        }

        public override XBox GetBoundingBox()
        {
            if (ExteriorRing == null)
                return null;

            return ExteriorRing.GetBoundingBox();
        }

        public override XPolygon ToLineStringPolygon()
        {
            // Each ring is converted through its own ToLineStringPolygon, and only that result's
            // exterior ring is kept. FixCCW is then applied to the assembled polygon as a whole.
            var pol = new XPolygon(ExteriorRing.ToLineStringPolygon().ExteriorRing);
            foreach(var r in InteriorRings)
            {
                var ir = r.ToLineStringPolygon().ExteriorRing;
                pol.InteriorRings.Add(ir);
            }
            pol.FixCCW();
            return pol;
        }

        #endregion Methods
    }
}
