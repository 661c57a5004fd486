/*
 * Closed boundary held as an ordered vertex list that may or may not repeat the first vertex at
 * the end. IsClosed reports which case applies, and Perimeter, LineIntersection and
 * ToClosedLineString add the closing edge only when it is missing. Editing tools use
 * GetNearestPoint, ExtraPointAdd and ExtraPointDelete to pick, insert and remove entries in that
 * list directly. Area, orientation, point-in-ring and crossing tests walk consecutive vertex
 * pairs, with LineCross and PointVectorDistance doing the segment arithmetic. Intersect dispatches
 * on the other geometry's type to the matching IntersectInner loop or to the polygon's own test.
 */
using System;
using System.Collections.Generic;
using VectorData.Tools;

namespace VectorData.Geometry
{
    public class XLineRing : AbstractRegionGeometry, IGeometryLinePointsEnumerator
    {
        public XLineRing()
        {
            Vertices = new List<XCoordinate>();
        }

        public override EGeometryType GeometryType
        {
            get { return EGeometryType.LineRing; }
        }

        /// <summary>
        /// The setter is private, so the list object itself stays the same. Callers change the ring
        /// by editing the list's contents.
        /// </summary>
        public List<XCoordinate> Vertices{get; private set;}


        public override NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            // Returns the first vertex within tolerance in list order, not the closest one,
            // together with its index. Returns null when no vertex is close enough.
            for (int i = 0; i < Vertices.Count; i++)
            {
                var curP = Vertices[i];
                if (curP.Distance(point) < absoluteTolerance)
                {
                    return new NearestPointData(curP, i);
                }
            }

            return null;
        }

        public override bool ExtraPointAdd(XCoordinate point, double absoluteTolerance, out int insertIndex, out int insertAdditionalIndex)
        {
            insertIndex = -1;
            insertAdditionalIndex = -1;

            //add extra control point to move. nice addition to line tools
            double min = double.MaxValue;
            // Only segments between neighbouring entries are tried, not the wrap edge from the
            // last vertex back to the first. With fewer than two vertices the loop never runs, min
            // stays double.MaxValue and nothing is inserted.
            for (int i = 0; i < Vertices.Count - 1; i++)
            {
                var start = Vertices[i];
                var end = Vertices[i + 1];

                double distance = PointVectorDistance.linePointDist(start, end, point);
                if (distance < min)
                {
                    min = distance;
                    // The point goes between the two ends of the nearest segment. For example,
                    // with vertices A, B, C and a point nearest B-C, insertIndex is 2 and the list
                    // becomes A, B, point, C.
                    insertIndex = i + 1;
                }
            }

            if (min < absoluteTolerance)
            {
                Vertices.Insert(insertIndex, point);
                return true;
            }

            return false;
        }

        public override bool ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            // Removes only the first entry equal to point and reports whether one was found.
            return Vertices.Remove(point);
        }

        public override XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            return GetPoint(index);
        }

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return Vertices;
        }

        public XCoordinate GetPoint(int index)
        {
            // An out-of-range index gives null instead of throwing.
            if ((index >= 0) && (index < Vertices.Count))
            {
                return Vertices[index];
            }
            return null;
        }

        public XCoordinate StartPoint
        {
            get
            {
                if (Vertices.Count == 0)
                {
                    throw new InvalidOperationException("No starting point found: LineString has no vertices.");
                }
                return Vertices[0];
            }
        }

        public XCoordinate EndPoint
        {
            get
            {
                if (Vertices.Count == 0)
                {
                    throw new InvalidOperationException("No endpoint found: LineString has no vertices.");
                }
                return Vertices[PointCount - 1];
            }
        }

        public int PointCount
        {
            get
            {
                if (Vertices != null)
                {
                    return Vertices.Count;
                }
                return 0;
            }
        }

        public override XBox GetBoundingBox()
        {
            if (Vertices == null || Vertices.Count == 0)
            {
                return null;
            }
            // Starts from copies of the first vertex, so widening the box never moves a vertex.
            // The box then grows through its Min and Max objects. An empty ring gives null.
            XBox toRet = new XBox(new XCoordinate(Vertices[0]), new XCoordinate(Vertices[0]));
            for (int i = 1; i < Vertices.Count; i++)
            {
                toRet.Min.X = Math.Min(Vertices[i].X, toRet.Min.X);
                toRet.Min.Y = Math.Min(Vertices[i].Y, toRet.Min.Y);

                toRet.Max.X = Math.Max(Vertices[i].X, toRet.Max.X);
                toRet.Max.Y = Math.Max(Vertices[i].Y, toRet.Max.Y);
            }
            return toRet;
        }

        public override bool IsValid()
        {
            // Counts stored entries only; it does not check whether the last entry repeats the
            // first.
            return Vertices.Count > 2;
        }

        public bool IsClosed
        {
            get
            {
                // A single-vertex list counts as closed, because its start and end are the same
                // entry.
                return Vertices.Count > 0 && StartPoint.Equals(EndPoint);
            }
        }

        #region Closed vertices
        public IList<XCoordinate> GetClosedVertices()
        {
            // When the ring is already closed, the live Vertices list is returned, so edits to the
            // result change the ring. Otherwise a new list is built that repeats the start vertex
            // object at the end. An empty ring gives an empty list.
            if (IsClosed)
            {
                return Vertices;
            }

            List<XCoordinate> toRet = new List<XCoordinate>();
            if (Vertices.Count > 0)
            {
                toRet.AddRange(Vertices);
                toRet.Add(StartPoint);
            }
            return toRet;
        }
        #endregion

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            return ToClosedLineString().IntersectionList(geometry);
        }

        protected bool IntersectInner(XLineRing line)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                for (int j = 0; j < line.Vertices.Count; j++)
                {
                    // The wrapped index pairs the last vertex with the first. For closed storage
                    // that edge has zero length, and LinesCross reports no crossing for it. The
                    // XLineString overload tests only segments between consecutive vertices.
                    if (LineCross.LinesCross(Vertices[i], Vertices[i == Vertices.Count - 1 ? 0 : i + 1], line.Vertices[j], line.Vertices[j == line.Vertices.Count - 1 ? 0 : j + 1]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        protected bool IntersectInner(XLineString line)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                // Count - 1 stops at the line string's last segment, so a line string with fewer
                // than two vertices is never crossed.
                for (int j = 0; j < line.Vertices.Count - 1; j++)
                {
                    if (LineCross.LinesCross(Vertices[i], Vertices[i == Vertices.Count - 1 ? 0 : i + 1], line.Vertices[j], line.Vertices[j + 1]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            IList<XCoordinate> toRet = null;
            // A crossing exactly at a shared vertex can be reported by both adjacent segments. The
            // result is null, not an empty list, when nothing crosses.
            for (int i = 1; i < Vertices.Count; i++)
            {
                XCoordinate m_START = Vertices[i - 1];
                XCoordinate m_END = Vertices[i];

                XCoordinate i1 = LineCross.LinesCross(start, end, m_START, m_END);
                if (i1 != null)
                {
                    if (toRet == null)
                    {
                        toRet = new List<XCoordinate>();
                    }
                    toRet.Add(i1);
                    continue;
                }
            }
            // Open storage lacks the closing edge, so that edge is tested separately here.
            if (!IsClosed)
            {
                XCoordinate i1 = LineCross.LinesCross(start, end, StartPoint, EndPoint);
                if (i1 != null)
                {
                    if (toRet == null)
                    {
                        toRet = new List<XCoordinate>();
                    }
                    toRet.Add(i1);
                }
            }
            return toRet;
        }

        public override AbstractGeometry CloneInner()
        {
            XLineRing ring = new XLineRing();
            foreach (XCoordinate a in Vertices)
            {
                // Each vertex is cloned, so the copy shares no coordinates with this ring.
                ring.Vertices.Add(a.Clone() as XCoordinate);
            }
            return ring;
        }

        public bool IsCCW()
        {
            int n = Vertices.Count;                 // the number of vertices 
            if (n < 3)
            {
                return false;
            }

            XCoordinate v0 = Vertices[0];           // the top vertex
            int k0 = 0;                             // the index of the top vertex
            XCoordinate v;                          // a tested vertex
            // Strict > keeps the first of several vertices at the same highest Y.
            for (int k = 1; k < n; k++)
            {         // find the top vertex
                v = Vertices[k];   // get the next vertex in the lineParts
                // has a new maximum been found?
                if (v.Y > v0.Y)
                {  // new maximum
                    v0 = v; // next highest vertex
                    k0 = k; // index of the highest vertex
                }
            }

            // determine the orientation of the vertices at the top
            XCoordinate vprev;                      // previous vertex
            XCoordinate vnext;                      // next vertex
            // Wrapping to n - 2 and to 1 skips the repeated last entry of closed storage. For
            // example, with n = 5 and the top vertex at index 0, the neighbours are indexes 3 and
            // 1, and the duplicate at 4 is passed over.
            int k1 = k0 - 1;
            if (k1 < 0)
            {
                k1 = n - 2;
            }
            vprev = Vertices[k1];    // previous vertex in the lineParts (with wrap)
            int k2 = k0 + 1;
            if (k2 >= n)
            {
                k2 = 1;
            }
            vnext = Vertices[k2];    // next vertex in the lineParts (with wrap)
            // at this point vprev, v0, and vnext are 3 consecutive vertices of the lineParts

            // compute cross product vector for (v0 - vprev) x (vnext - v0))
            double vprev_u = vprev.X - v0.X;  // X of vprev - v0
            double vprev_v = vprev.Y - v0.Y;  // Y of vprev - v0
            double vnext_u = vnext.X - v0.X;  // X of vnext - v0
            double vnext_v = vnext.Y - v0.Y;  // Y of vnext - v0
            double cross = vnext_u * vprev_v - vnext_v * vprev_u;
            // Collinear neighbours make no turn, so the answer is taken from which neighbour lies
            // further along X.
            if (cross == 0)
            {
                return vprev.X > vnext.X;
            }
            return cross > 0;       // return true iff the vertices are counterclockwise
        }

        public override double Area
        {
            get
            {
                if (Vertices.Count < 3)
                {
                    return 0;
                }

                // Fan triangulation from vertex 0, where each step adds twice the signed area of
                // triangle (v0, vi, vi+1). The last triangle is degenerate for closed storage and
                // real for open storage, so both forms give the same total. For example, the
                // closed unit square (0,0),(1,0),(1,1),(0,1),(0,0) adds 1, 1 and 0, giving 2 / 2 =
                // 1. Math.Abs removes any dependence on orientation.
                double areaSum = 0.0;

                double prevVertexX = Vertices[0].X;
                double prevVertexY = Vertices[0].Y;
                // First and last vertex is the same
                for (int i = 1; i < Vertices.Count - 1; i++)
                {
                    double currentVertexX = Vertices[i].X;
                    double currentVertexY = Vertices[i].Y;
                    double nextVertexX = Vertices[i + 1].X;
                    double nextVertexY = Vertices[i + 1].Y;

                    areaSum += prevVertexX * currentVertexY - prevVertexY * currentVertexX
                                  + prevVertexY * nextVertexX - prevVertexX * nextVertexY
                                  + currentVertexX * nextVertexY - nextVertexX * currentVertexY;
                }

                return Math.Abs(-areaSum / 2.0);
            }
        }

        public override bool IsPointWithin(XCoordinate p)
        {
            bool result = false;
            int i = 0, j = 0;
            // Even-odd ray casting, where j trails i and starts at the last vertex, so the pair
            // (last, first) covers the closing edge. Each edge whose Y range holds p.Y and which
            // lies to the right of p flips the result.
            for (i = 0, j = Vertices.Count - 1; i < Vertices.Count; j = i++)
            {
                // The half-open test counts a vertex lying exactly at p.Y for only one of its
                // edges and skips horizontal edges. Because of this, the division below never has
                // a zero denominator.
                if ((Vertices[i].Y <= p.Y && p.Y < Vertices[j].Y) ||
                    (Vertices[j].Y <= p.Y && p.Y < Vertices[i].Y))
                {
                    // This is the X of the edge at height p.Y, found by linear interpolation from
                    // vertex i.
                    if (p.X < (Vertices[j].X - Vertices[i].X) * (p.Y - Vertices[i].Y) / (Vertices[j].Y - Vertices[i].Y) + Vertices[i].X)
                    {
                        result = !result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// if the passed ring is within this one
        /// </summary>
        public bool IsWithin(XLineRing ring)
        {
            // Only the passed ring's vertices are tested against this ring, so an empty passed
            // ring counts as within.
            if (IsEqual(ring))
            {
                return true;
            }

            for (int i = 0; i < ring.Vertices.Count; i++)
            {
                if (!IsPointWithin(ring.Vertices[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsEqual(XLineRing ring)
        {
            // Rings are equal only with the same count and the same vertices in the same order
            // from the same start. A rotated or reversed copy is not equal.
            if (ring.Vertices.Count != Vertices.Count)
            {
                return false;
            }

            for (int i = 0; i < ring.Vertices.Count; i++)
            {
                if (!ring.Vertices[i].Equals(Vertices[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override double Perimeter
        {
            get {
                if (PointCount < 2)
                {
                    return 0;
                }
                double result = 0;
                for (int i = 1; i < PointCount; i++)
                {
                    result += Vertices[i].Distance(Vertices[i - 1]);
                }
                // Open storage lacks the closing edge, so it is added here. Closed storage already
                // summed that edge as its last pair.
                if (!IsClosed)
                {
                    result += StartPoint.Distance(EndPoint);
                }
                return result;
            }
        }

        public override XPolygon ToLineStringPolygon()
        {
            XPolygon toRet = new XPolygon( this );
            return toRet;
        }

        public override XLineString ToLineString()
        {
            XLineString toRet = new XLineString();
            foreach (var v in Vertices)
            {
                toRet.Vertices.Add(new XCoordinate(v));
            }
            return toRet;
        }

        public XLineString ToClosedLineString()
        {
            XLineString toRet = new XLineString();
            foreach (var v in Vertices)
            {
                toRet.Vertices.Add(new XCoordinate(v));
            }
            // The start vertex is copied onto the end only when it is missing, so the result
            // repeats its first point at the end.
            if (!IsClosed)
            {
                toRet.Vertices.Add(new XCoordinate(StartPoint));
            }
            return toRet;
        }

        public override bool Intersect(AbstractGeometry geometry)
        {
            // The type tests run in this order, so an object matching an earlier type takes that
            // branch even if it also matches a later one. Any other type gives false.
            if (geometry is XLineString)
            {
                return IntersectInner(geometry as XLineString);
            }
            if (geometry is XLineRing)
            {
                return IntersectInner(geometry as XLineRing);
            }
            if (geometry is XPolygonGeneral)
            {
                XPolygon polyLine = (geometry as XPolygonGeneral).ToLineStringPolygon();
                bool result = IntersectInner(polyLine.ExteriorRing);
                // With no edge crossing, this ring may still lie wholly inside the polygon, so its
                // first vertex is tested against the polygon's exterior ring.
                if (!result)
                {
                    result = (geometry as XPolygonGeneral).ExteriorRing.IsPointWithin(Vertices[0]);
                }
                return result;
            }
            if (geometry is XPolygon)
            {
                return (geometry as XPolygon).Intersect(this);    
            }
            return false;
        }
    }
}
