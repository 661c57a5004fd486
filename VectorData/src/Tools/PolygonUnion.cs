/*
 * Merges the exterior rings of two intersecting XPolygons into one outline by walking along their
 * boundaries. Each ring becomes a circular doubly linked list of VNode. Every crossing between an
 * edge of one ring and an edge of the other is recorded as an Intersection that holds both edges'
 * start and end nodes. The walk starts at a vertex outside the other polygon and follows one ring
 * up to the nearest crossing ahead. It then switches to the other ring at that crossing and keeps
 * collecting vertices and crossings until it is back at the start. Holes are not used.
 */
using System;
using VectorData.Geometry;
using System.Collections.Generic;

namespace VectorData.Tools
{
    public static class PolygonUnion
    {
        private class VNode
        {
            /// <summary>
            /// Once LList has closed the ring, Next and Prev join it in both directions.
            /// </summary>
            public XCoordinate Value;
            public VNode Next;
            public VNode Prev;
            public VNode(XCoordinate value, VNode next, VNode prev)
            {
                Value = value;
                Next = next;
                Prev = prev;
            }

            public override string ToString()
            {
                return Value.ToString();
            }
        }

        private class LList
        {
            public VNode First;
            private VNode current;
            public LList(XPolygon poly)
            {
                // The ring needs at least one vertex. Each further vertex is appended after the
                // current tail, and the last node is then linked back to First, so the ring has no
                // ends.
                First = new VNode(poly.ExteriorRing.Vertices[0], null, null);
                current = First;
                for (int i = 1; i < poly.ExteriorRing.Vertices.Count; i++)
                {
                    Add(current, poly.ExteriorRing.Vertices[i]);
                    current = current.Next;
                }
                current.Next = First;
                First.Prev = current;
                current = First;
            }

            private void Add(VNode prev, XCoordinate pos)
            {
                // The new node points back to prev, and prev points forward to it. The node's Next
                // is set by the following Add or by the closing step in the constructor.
                var n = new VNode(pos, null, prev);
                prev.Next = n;
            }

            public XPolygon ToPolygon()
            {
                var list = new List<XCoordinate>();
                current = First;
                // s caps the collection at 1000 vertices, so a ring whose values never lead back
                // to First still ends. f lets the first node be added before the check against
                // First's value applies.
                int s = 1000;
                bool f = true;
                while (current != null)
                {
                    // A node whose value equals its predecessor's under == is skipped. The walk
                    // stops if three consecutive nodes share one value.
                    if (current.Prev != null && current.Value == current.Prev.Value)
                    {
                        current = current.Next;
                        if (current.Value == current.Next.Value && current.Value == current.Prev.Value)
                            break;
                    }
                    else
                    {
                        if (!f && current.Value == First.Value)
                            break;
                        else
                        {
                            f = false;
                            list.Add(current.Value);

                            current = current.Next;
                            if (current == First)
                                break;
                            s--;
                            if (s <= 0)
                                break;
                        }
                    }
                }
                XPolygon p = new XPolygon();
                foreach (var e in list)
                    p.ExteriorRing.Vertices.Add(e);
                return p;
            }
        }


        private class Intersection
        {
            /// <summary>
            /// aIn and bIn are the start nodes of the crossing edges of A and B, aOut and bOut are
            /// their end nodes, and Position is the crossing point.
            /// </summary>
            public VNode aIn;
            public VNode bIn;
            public VNode aOut;
            public VNode bOut;
            public XCoordinate Position;
            public Intersection(XCoordinate position, VNode aIn, VNode bIn, VNode aOut, VNode bOut)
            {
                this.aIn = aIn;
                this.bIn = bIn;
                this.aOut = aOut;
                this.bOut = bOut;
                this.Position = position;
            }
        }

        /// <summary>
        /// If the polygons do not intersect, or the walk cannot close the outline, union is polya
        /// itself and the result is false. Both inputs are reoriented in place by FixCCW, so the
        /// callers' polygons change.
        /// </summary>
        public static bool PolyUnion(XPolygon polya, XPolygon polyb, out XPolygon union)
        {
            if (!polya.Intersect(polyb))
            {
                union = polya;
                return false;
            }

            // FixCCW runs on both inputs before their vertex lists are read, so the linked lists
            // follow the order it leaves.
            polya.FixCCW();
            polyb.FixCCW();

            var alist = new LList(polya);
            var blist = new LList(polyb);

            XCoordinate XY;
            VNode a = alist.First;
            VNode b = blist.First;
            var intersections = new List<Intersection>();
            do
            {               
                // Every edge of A is tested against every edge of B, with B in the inner loop. a
                // and b each run round their ring, and the loop ends when a is back at First.
                if (EdgeIntersects(a.Value, a.Next == null ? alist.First.Value : a.Next.Value , b.Value, b.Next == null ? blist.First.Value : b.Next.Value, out XY))
                {
                    var intersect = new Intersection(XY, a, b, a.Next == null ? alist.First : a.Next, b.Next == null ? blist.First : b.Next);
                    intersections.Add(intersect);
                }
                // Reaching B's First again ends the pass over B: b is reset and a moves on to its
                // next edge.
                b = b.Next;
                if (b == blist.First)
                    b = null;
                if (b == null)
                {
                    b = blist.First;
                    a = a.Next;                    
                    if (a == alist.First)
                        a = null;
                    if (a == null)
                        break;
                }
            } while (true);

            var resultList = new List<XCoordinate>();
            VNode i = alist.First;
            VNode startInner = null;
            do
            {
                // The walk must start on the union's outline, so the start is a vertex of A that
                // is neither inside B nor exactly on a crossing. For A (0,0),(4,0),(4,4),(0,4) and
                // B with corners (2,2) and (6,6), a vertex such as (0,0) qualifies.
                if (!polyb.ExteriorRing.IsPointWithin(i.Value) && !IsIntersectionPoint(intersections, i.Value))
                {
                    startInner = i;
                    break;
                }
                i = i.Next;
            } while (i != alist.First);

            bool useA = true;
            if (startInner == null)
            {
                // No vertex of A qualifies, so the walk starts at a vertex of B outside A instead.
                i = blist.First;
                do
                {
                    if (!polya.ExteriorRing.IsPointWithin(i.Value) && !IsIntersectionPoint(intersections, i.Value))
                    {
                        startInner = i;
                        useA = false;
                        break;
                    }
                    i = i.Next;
                } while (i != blist.First);
            }
            if (startInner == null)
            {
                // Every vertex of both polygons is inside the other or on a crossing, so B itself is returned.
                union = polyb;
                return true;
            }
            // along below 0 means the walk stands at a vertex and adds it. A value of 0 or more
            // means it entered the current edge at a crossing that far from the edge's start, so
            // only crossings beyond that point count.
            i = startInner;
            // From each vertex, take the nearest crossing on the current edge beyond the point
            // reached, record it, and continue on the other polygon's crossing edge from there.
            // The walk stops on returning to the start vertex.
            double along = -1;
            // A proper outline passes no vertex or crossing more than twice, so a longer walk
            // cannot close and the union fails.
            int steps = 2 * (polya.ExteriorRing.Vertices.Count + polyb.ExteriorRing.Vertices.Count + intersections.Count);
            do
            {
                // For two squares with two crossings the limit is 2 * (4 + 4 + 2) = 20 steps.
                if (--steps < 0)
                {
                    union = polya;
                    return false;
                }
                if (along < 0)
                    resultList.Add(i.Value);
                if (useA)
                {
                    // Searches the crossings whose A edge starts at i and lie beyond along; with
                    // along at -1, any crossing on the edge qualifies.
                    var inter = GetNextIntersection(intersections, i, null, along);
                    // Where B only touches A and runs on inside it, the walk stays on A.
                    while (inter != null && RunsInside(polya, intersections, null, inter.bIn, inter.Position))
                        inter = GetNextIntersection(intersections, i, null, i.Value.Distance(inter.Position));
                    if (inter != null)
                    {
                        // The crossing point is added and the walk continues on B's edge from bIn.
                        // along is set so that the next search on that edge skips everything up to
                        // this crossing.
                        resultList.Add(inter.Position);
                        useA = false;
                        i = inter.bIn;
                        along = i.Value.Distance(inter.Position);
                    }
                    else
                    {
                        // No crossing remains on this edge, so the walk moves to A's next vertex,
                        // which the next pass adds.
                        i = i.Next;
                        along = -1;
                    }
                }
                else
                {
                    // The same steps run with the roles of A and B swapped.
                    var inter = GetNextIntersection(intersections, null, i, along);
                    while (inter != null && RunsInside(polyb, intersections, inter.aIn, null, inter.Position))
                        inter = GetNextIntersection(intersections, null, i, i.Value.Distance(inter.Position));
                    if (inter != null)
                    {
                        resultList.Add(inter.Position);
                        useA = true;
                        i = inter.aIn;
                        along = i.Value.Distance(inter.Position);
                    }
                    else
                    {
                        i = i.Next;
                        along = -1;
                    }
                }
            } while (i != startInner || along >= 0);

            // The walk has ended at startInner as a vertex. The collected points, in walk order,
            // become the exterior ring of a new polygon with no holes.
            var po = new XPolygon();
            po.ExteriorRing.Vertices.AddRange(resultList);            
            union = po;
            return true;
        }

        private static bool IsIntersectionPoint(IList<Intersection> list, XCoordinate point)
        {            
            foreach(var t in list)
            {
                // Only exact X and Y values match, so a vertex that differs from a crossing by
                // rounding is not treated as one.
                if(t.Position.X == point.X && t.Position.Y == point.Y)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Picks, among the crossings on the edge starting at the given node, the one closest to
        /// that node whose distance from it is greater than after.
        /// </summary>
        private static Intersection GetNextIntersection(IList<Intersection> list, VNode aNode, VNode bNode, double after)
        {
            double distance = double.MaxValue;
            Intersection retI = null;
            // Exactly one of aNode and bNode is expected to be set. It decides whether crossings
            // are matched by their A edge or by their B edge.
            var node = aNode ?? bNode;
            foreach (var t in list)
            {
                if ((aNode != null ? t.aIn : t.bIn) != node)
                    continue;
                // Distance is measured from the edge's start node. With crossings 2 and 5 from the
                // node and after at 2, the one at 5 is returned; after at -1 would give the one at
                // 2.
                var d = node.Value.Distance(t.Position);
                if (d > after && d < distance)
                {
                    distance = d;
                    retI = t;
                }
            }
            return retI;
        }

        /// <summary>
        /// True when the other polygon's edge, from the crossing at pos to its next crossing or its
        /// end node, runs inside poly, so that crossing is only a touch.
        /// </summary>
        private static bool RunsInside(XPolygon poly, IList<Intersection> list, VNode aNode, VNode bNode, XCoordinate pos)
        {
            var node = aNode ?? bNode;
            var next = GetNextIntersection(list, aNode, bNode, node.Value.Distance(pos));
            // With no further crossing, the piece tested runs to the edge's end node. Its midpoint
            // is tested, so the point checked does not lie on the crossing itself.
            var q = next != null ? next.Position : node.Next.Value;
            return poly.ExteriorRing.IsPointWithin(new XCoordinate((pos.X + q.X) / 2, (pos.Y + q.Y) / 2));
        }

        private static bool EdgeIntersects(XCoordinate x, XCoordinate y, XCoordinate a, XCoordinate b, out XCoordinate i)
        {
            i = null;
            // Matching start points count as a crossing at that shared point. A match involving
            // either end point is rejected, so a vertex shared by both rings is reported once, by
            // the pair of edges that start there.
            if(x.Equals(a))
            {
                i = new XCoordinate(x);
                return true;
            }
            if(x.Equals(b) || y.Equals(b) || y.Equals(a))
            {
                return false;
            }
            double dx = y.X - x.X;
            double dy = y.Y - x.Y;
            double dxb = b.X - a.X;
            double dyb = b.Y - a.Y;

            // A zero denominator means parallel or collinear edges, which are never reported, even
            // when they overlap.
            if((dxb * dy - dyb * dx) == 0)
                return false;
            // s is the position along a-b and r the position along x-y, and both lie from 0 to 1
            // inside the segments. For x (0,0), y (2,2), a (0,2), b (2,0), both are 0.5, giving
            // the crossing (1,1).
            double s = (dx * (a.Y - x.Y) + dy * (x.X - a.X)) / (dxb * dy - dyb * dx);
            double r = (dxb * (x.Y - a.Y) + dyb * (a.X - x.X)) / (dyb * dx - dxb * dy);

            // The point is set even when the parameters fall outside the segments and the result
            // is false.
            i = new XCoordinate(x.X + r * dx, x.Y + r * dy);
            return (s >= 0 && s <= 1 && r >= 0 && r <= 1);
        }
    }
}
