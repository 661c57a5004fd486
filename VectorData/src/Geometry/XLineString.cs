/*
 * An open polyline stored as an ordered, mutable list of vertices, with the editing, measuring and
 * intersection operations that the geometry base classes require. Editing starts with
 * GetNearestPoint, which reports a vertex index, and GetPoint or GetNearestPointByIndex then fetch
 * that vertex. ExtraPointAdd and ExtraPointDelete insert into and remove from the same list. Every
 * measurement and test walks consecutive vertex pairs as segments. Intersection tests first reduce
 * other line and region geometries to vertex lists, so one segment-pair check serves all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorData.Tools;

namespace VectorData.Geometry
{
    [Serializable]
    public class XLineString : AbstractLineGeometry, IGeometryLinePointsEnumerator
    {
        #region Fields

        /// <summary>
        /// Every member reads this list, and Vertices hands out this same list, so callers that
        /// edit it change the geometry directly.
        /// </summary>
        protected List<XCoordinate> vertices;

        #endregion Fields

        #region Constructors

        public XLineString()
        {
            vertices = new List<XCoordinate>();
        }

        #endregion Constructors

        #region Properties

        public override AbstractGeometry.EGeometryType GeometryType
        {
            get { return EGeometryType.Line; }
        }

        public List<XCoordinate> Vertices
        {
            get
            {
                return this.vertices;
            }
            private set
            {
                this.vertices = value;
            }
        }

        #endregion Properties

        #region Methods

        public override IEnumerable<XCoordinate> GetListOfVisualControlPoints()
        {
            return Vertices;
        }

        public override bool IsValid()
        {
            // A line needs at least two vertices to form one segment, so zero or one vertex is
            // invalid.
            return Vertices.Count > 1;
        }

        public override AbstractGeometry CloneInner()
        {
            // The copy's vertices come from each vertex's Clone. Pen style, label data and ZIndex
            // are carried over through LoadFrom and assignment.
            XLineString copy = new XLineString();
            foreach (XCoordinate t in this.Vertices)
                copy.Vertices.Add(t.Clone() as XCoordinate);
            copy.PenWrapper.LoadFrom(this.PenWrapper);
            copy.TextData.LoadFrom(this.TextData);
            copy.ZIndex = this.ZIndex;
            return copy;
        }

        public override NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance)
        {
            // Returns the first vertex in list order whose distance is below the tolerance, not
            // the closest of several. The index lets later calls find the same vertex, and null
            // means none was close enough.
            for (int i = 0; i < Vertices.Count; i++)
            {
                var v = Vertices[i];
                if (v.Distance(point) < absoluteTolerance)
                {
                    return new NearestPointData(v, i);
                }
            }
            return null;
        }

        public override bool ExtraPointAdd(XCoordinate point, double absoluteTolerance, out int insertIndex, out int insertAdditionalIndex)
        {
            // Both indexes start at -1, and insertAdditionalIndex stays -1 because a line has no
            // sub-rings. With fewer than two vertices no segment is checked and the method returns
            // false.
            insertIndex = -1;
            insertAdditionalIndex = -1;
            double minDist = double.MaxValue;
            // Finds the segment with the smallest distance reported by
            // PointVectorDistance.linePointDist. On a tie the earlier segment wins because the
            // test is strictly less. For vertices (0,0),(10,0),(10,10) and point (5,1), if the
            // first segment reports 1 and the second reports more, insertIndex becomes 1.
            for(int i =0; i < Vertices.Count - 1; i++)
            {
                var p1 = Vertices[i];
                var p2 = Vertices[i+1];
                var dist =  PointVectorDistance.linePointDist(p1, p2, point);
                if(dist < minDist)
                {
                    minDist = dist;
                    insertIndex = i + 1;
                }
            }

            // The point is inserted between the chosen segment's ends only when it is closer than
            // the tolerance. The comparison is strict, so a distance equal to the tolerance is
            // rejected. The point object passed in is the one inserted.
            if(minDist < absoluteTolerance)
            {
                Vertices.Insert(insertIndex, point);
                return true;
            }
            return false;
        }

        public override bool ExtraPointDelete(XCoordinate point, AbstractGeometry additionalGeometry)
        {
            // Removes the first element that List.Remove matches and returns false when none does.
            // A line has no use for additionalGeometry.
            return Vertices.Remove(point);
        }

        public override XCoordinate GetNearestPointByIndex(int index, int additionalIndex)
        {
            // additionalIndex is ignored, and an out-of-range index gives null rather than an
            // exception.
            return GetPoint(index);
        }

        public override IList<XCoordinate> LineIntersection(XCoordinate start, XCoordinate end)
        {
            // The list is created only on the first crossing, so a line that meets nothing returns
            // null, not an empty list, and callers must check for null.
            IList<XCoordinate> list = null;
            for (int i = 1; i < Vertices.Count; i++)
            {
                var p1 = Vertices[i - 1];
                var p2 = Vertices[i];

                var layIn = LineCross.LinesCross(start, end, p1, p2);
                if (layIn != null)
                {
                    if (list == null)
                        list = new List<XCoordinate>();
                    list.Add(layIn);
                }
            }
            return list;
        }

        /// <summary>
        /// Return the bounding box of the geometry.
        /// </summary>
        /// <returns></returns>
        public override XBox GetBoundingBox()
        {
            // A null or empty vertex list gives a null box, which callers must handle.
            if (vertices == null || vertices.Count == 0)
                return null;

            // Min and Max are two separate new objects, so widening them in the loop writes
            // neither to the first vertex nor to each other. Vertices (2,5),(-1,7),(4,3) give Min
            // (-1,3) and Max (4,7).
            XBox box = new XBox(new XCoordinate(vertices[0]), new XCoordinate(vertices[0]));
            for (int i = 1; i < vertices.Count; i++)
            {
                //Test for X boundaries
                box.Min.X = Math.Min(vertices[i].X, box.Min.X);
                box.Max.X = Math.Max(vertices[i].X, box.Max.X);
                // Test for Y boundaries
                box.Min.Y = Math.Min(vertices[i].Y, box.Min.Y);
                box.Max.Y = Math.Max(vertices[i].Y, box.Max.Y);
            }
            return box;
        }

        public int PointCount
        {
            // A null list counts as zero points.
            get { return vertices != null ? vertices.Count : 0; }
        }

        public XCoordinate GetPoint(int index)
        {
            // A negative or too large index returns null instead of throwing.
            if (index >= 0 && index < vertices.Count)
                return vertices[index];
            return null;
        }

        public bool IsEmpty
        {
            get { return vertices == null || vertices.Count == 0; }
        }

        public XCoordinate StartPoint
        {
            get
            {
                if (vertices.Count == 0)
                    throw new InvalidOperationException("No starting point found: LineString has no vertices.");

                return vertices[0];
            }
        }

        public XCoordinate EndPoint
        {
            get
            {
                if (vertices.Count == 0)
                    throw new InvalidOperationException("No endpoint found: LineString has no vertices.");

                // The emptiness check above keeps PointCount - 1 at zero or more.
                return vertices[PointCount - 1];
            }
        }


        /// <summary>
        /// This method is an override because calculating perimeter of a LineString is different than
        /// Calculating the perimeter of a polygon.  The method gets the distance of each
        /// segment of the geometry using the Distance method of each point and then adds them up
        /// </summary>
        public override double Perimeter
        {
            get
            {
                // Fewer than two vertices form no segment, so the length is 0. For
                // (0,0),(3,4),(3,10) the loop adds 5 and 6, giving 11.
                if (PointCount < 2) 
                    return 0;
                
                double sum = 0;
                for (int i = 1; i < PointCount; i++)
                    sum += vertices[i].Distance(vertices[i - 1]);
                
                return sum;
            }
        }

        // =========== INTERSECTIONS ===========

        public override bool Intersect(AbstractGeometry geometry)
        {
            // The type checks run in order and the first match wins, so a subclass of XLineString
            // is handled as a plain line. XPolygonGeneral is tested before the generic region
            // branch because its branch adds a containment test.
            XLineString line = geometry as XLineString;
            if (line != null)
            {
                return IntersectInner(line);
            }
            if (geometry is XGeometryGroup)
            {
                // A group does its own per-member testing, so the call is handed back to it with
                // this line as the argument.
                return geometry.Intersect(this);
            }
            XPolygonGeneral poly = geometry as XPolygonGeneral;
            if (poly != null)
            {
                var pol = poly.ToLineStringPolygon();
                // A line that crosses no edge can still lie wholly inside the polygon. When the
                // edges do not cross, the first vertex is therefore tested against the exterior
                // ring. Holes are not considered here.
                bool inter = IntersectInner(pol.ExteriorRing);
                if(!inter)
                    inter = poly.ExteriorRing.IsPointWithin(this.Vertices[0]);
                return inter;
            }
            AbstractLineGeometry lg = geometry as AbstractLineGeometry;
            if(lg != null)
            {
                // Other line geometries are turned into an XLineString and tested again, which
                // lands in the first branch.
                var l = lg.ToLineString();
                if (l != null)
                    return Intersect(l);
            }
            else
            {
                AbstractRegionGeometry re = geometry as AbstractRegionGeometry;
                if(re != null)
                {
                    // Other regions are tested only against the edges of their exterior ring.
                    // Unlike the XPolygonGeneral branch, no containment test is made.
                    var p = re.ToLineStringPolygon() as XPolygon;
                    if(p!= null)
                        return Intersect(p.ExteriorRing);
                }
            }
            return false;
        }

        protected bool IntersectInner(XLineString line)
        {
            // Checks each segment of this line against each segment of the other, which is n times
            // m pairs, and stops at the first pair that LineCross reports as crossing.
            for (int i = 0; i < this.Vertices.Count - 1; i++)
            {
                for (int j = 0; j < line.Vertices.Count - 1; j++)
                {
                    if(LineCross.LinesCross(Vertices[i], Vertices[i + 1], line.Vertices[j], line.Vertices[j+1]) != null)
                    {
                        return true;                        
                    }
                }
            }
            return false;
        }

        public override IList<XCoordinate> IntersectionList(AbstractGeometry geometry)
        {
            // Unlike LineIntersection, this always returns a list. The list stays empty when
            // nothing crosses or when the type is not one handled below.
            IList<XCoordinate> list = new List<XCoordinate>();
            if (geometry is XLineString)
            {

                XLineString line = geometry as XLineString;
                // Collects every crossing of every segment pair, ordered by this line's segments
                // first and then by the other line's.
                for (int i = 0; i < this.Vertices.Count - 1; i++)
                {
                    for (int j = 0; j < line.Vertices.Count - 1; j++)
                    {
                        var passer = LineCross.LinesCross(Vertices[i], Vertices[i + 1], line.Vertices[j], line.Vertices[j + 1]);
                        if (passer != null)
                        {
                            list.Add(passer);                           
                        }

                    }
                }                
            }
            else
            {
                if(geometry is XLineSpline)
                {
                    // Splines, rings and polygons are reduced to a line geometry and handled by a
                    // recursive call. Polygons contribute only their exterior ring, so holes give
                    // no points.
                    var g = (geometry as XLineSpline).ToLineString();
                    return this.IntersectionList(g);
                }
                if(geometry is XLineRing)
                {
                    var r = (geometry as XLineRing).ToClosedLineString();
                    return this.IntersectionList(r);
                }

                if(geometry is XPolygon)
                    return IntersectionList((geometry as XPolygon).ExteriorRing);

                if(geometry is XPolygonGeneral)
                    return IntersectionList((geometry as XPolygonGeneral).ExteriorRing);
                
                if (geometry is XPolygonCircle)
                {
                    var circle = geometry as XPolygonCircle;
                    for (int i = 0; i < this.Vertices.Count - 1; i++)
                    {
                        XCoordinate p1 = null;
                        XCoordinate p2 = null;

                        // Each segment can meet the circle at up to two points. Null outputs are
                        // skipped, so only the points found are added.
                        if (CircleLineIntersection.Intersections(circle.Center, circle.Radius, Vertices[i], Vertices[i + 1], out p1, out p2))
                        {
                            if(p1 != null)
                                list.Add(p1);
                            if(p2 != null)
                                list.Add(p2);
                        }

                    }
                }
                else
                {
                    if(geometry is XPolygonEllipse)
                        return IntersectionList((geometry as XPolygonEllipse).ToLineStringPolygon().ExteriorRing);
                }
            }
            return list;
        }

        protected virtual bool IntersectInner(XLineRing line)
        {
            for (int i = 0; i < this.Vertices.Count - 1; i++)
            {
                // j runs over every ring vertex and b wraps the last index back to 0, so the
                // segment that closes the ring is tested as well.
                for (int j = 0; j < line.Vertices.Count; j++)
                {
                    var b = j == line.Vertices.Count - 1 ? 0 : j + 1;
                    if (LineCross.LinesCross(Vertices[i], Vertices[i + 1], line.Vertices[j], line.Vertices[b]) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool Intersect(XBox bbox)
        {
            // A line wholly inside the box crosses no edge, so the first vertex is tested for
            // containment before any edge. An empty line returns false.
            if (vertices.Count > 0 && bbox.IsPointWithin(vertices[0]))
                return true;

            for (int i = 1; i < vertices.Count; i++)
            {
                // Each segment is tested against the box's four edges in turn: top, right, bottom,
                // then left.
                if (LineCross.LinesCross(vertices[i - 1].X, vertices[i - 1].Y, vertices[i].X, vertices[i].Y, bbox.Left, bbox.Top, bbox.Right, bbox.Top))
                    return true;

                if (LineCross.LinesCross(vertices[i - 1].X, vertices[i - 1].Y, vertices[i].X, vertices[i].Y, bbox.Right, bbox.Top, bbox.Right, bbox.Bottom))
                    return true;

                if (LineCross.LinesCross(vertices[i - 1].X, vertices[i - 1].Y, vertices[i].X, vertices[i].Y, bbox.Right, bbox.Bottom, bbox.Left, bbox.Bottom))
                    return true;

                if (LineCross.LinesCross(vertices[i - 1].X, vertices[i - 1].Y, vertices[i].X, vertices[i].Y, bbox.Left, bbox.Bottom, bbox.Left, bbox.Top))
                    return true;

            }

            return false;
        }

        public override XLineString ToLineString()
        {
            // Returns this instance itself, so changes made to the result change this line.
            return this;
        }

        #endregion Methods
    }
}
