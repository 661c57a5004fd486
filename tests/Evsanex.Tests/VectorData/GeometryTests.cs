/*
 * Exercises the vector geometry classes directly: area, perimeter and containment of a polygon
 * with a hole, polygon union, line crossing, picking and editing vertices, transforms and group
 * placement. Ring, Line and SquareWithHole build fresh geometries from flat x,y lists, so each
 * test changes only its own copies. Expected values are worked out by hand from the coordinates.
 * Doubles are compared to nine decimals, or through EqualsWithTolerance where rotation leaves
 * rounding error.
 */
using VectorData.Geometry;
using VectorData.Libraries;
using VectorData.Tools;
using Xunit;

namespace Evsanex.Tests.VectorDataTests
{
    /// <summary> Measuring and editing geometries the way the canvas and the property list do. </summary>
    public class GeometryTests
    {
        static XLineRing Ring(params double[] xy)
        {
            var ring = new XLineRing();
            // Steps over x,y pairs. The caller closes the ring by repeating the first vertex at
            // the end.
            for (int i = 0; i < xy.Length; i += 2) ring.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return ring;
        }

        // 10 x 10 square with a 2 x 2 hole at (4,4).
        static XPolygon SquareWithHole()
        {
            var polygon = new XPolygon(Ring(0, 0, 10, 0, 10, 10, 0, 10, 0, 0));
            polygon.InteriorRings.Add(Ring(4, 4, 6, 4, 6, 6, 4, 6, 4, 4));
            return polygon;
        }

        static XLineString Line(params double[] xy)
        {
            var line = new XLineString();
            for (int i = 0; i < xy.Length; i += 2) line.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return line;
        }

        [Fact]
        public void PolygonAreaSubtractsHoleAndPerimeterIsExterior()
        {
            var polygon = SquareWithHole();
            // The square gives 100, minus 4 for the hole, which makes 96.
            Assert.Equal(96, polygon.Area, 9);
            // Only the exterior counts: four sides of 10 make 40, and the hole's 8 is left out.
            Assert.Equal(40, polygon.Perimeter, 9);
        }

        [Fact]
        public void PointInPolygonTestsExteriorRing()
        {
            var polygon = SquareWithHole();
            // Both points lie clear of the hole, so only the exterior ring decides the result.
            Assert.True(polygon.IsPointWithin(new XCoordinate(1, 1)));
            Assert.False(polygon.IsPointWithin(new XCoordinate(11, 5)));
            // The line from (-5,5) to (5,5) enters through the left edge, while the vertical line
            // at x = 20 stays outside.
            Assert.True(polygon.Intersect(Line(-5, 5, 5, 5)));
            Assert.False(polygon.Intersect(Line(20, 0, 20, 10)));
        }

        [Fact]
        public void UnionKeepsBarAcrossUShapeAndSwallowsPolygonTouchingFromInside()
        {
            // A 3 x 3 square with a notch cut out at x 1..2, y 1..3, which gives an area of 9 - 2
            // = 7.
            var u = new XPolygon(Ring(0, 0, 3, 0, 3, 3, 2, 3, 2, 1, 1, 1, 1, 3, 0, 3, 0, 0));
            // A 2 x 0.5 bar at y 2..2.5 lies across the notch.
            var bar = new XPolygon(Ring(0.5, 2, 2.5, 2, 2.5, 2.5, 0.5, 2.5, 0.5, 2));
            XPolygon union;
            // The area is 8.5: the U's 7, plus the 0.5 of the bar inside the notch, plus the 1 x 1
            // notch part at y 1..2 that the bar seals. The notch part above the bar stays open.
            Assert.True(PolygonUnion.PolyUnion(bar, u, out union));
            Assert.Equal(8.5, union.Area, 9);   // outline of U and bar; the closed-off gap lies inside it

            var outer = new XPolygon(Ring(-8, -3, -3, -3, -3, 3, -8, 3, -8, -3));
            // A 1 x 5 strip along the outer's left edge, inside it, so the union stays the 5 x 6
            // outer rectangle, 30.
            var inner = new XPolygon(Ring(-8, -3, -7, -3, -7, 2, -8, 2, -8, -3));
            Assert.True(PolygonUnion.PolyUnion(outer, inner, out union));
            Assert.Equal(30, union.Area, 9);
        }

        [Fact]
        public void CrossingOfProjectedCoordinatesKeepsDoublePrecision()
        {
            // A horizontal line at y 5000000.3 crosses a vertical one at x 5. At this size a float
            // cannot hold the .3, so the exact point needs doubles.
            var cross = Line(0, 5000000.3, 10, 5000000.3).IntersectionList(Line(5, 4999990, 5, 5000010));
            Assert.Equal(new XCoordinate(5, 5000000.3), Assert.Single(cross));
        }

        [Fact]
        public void VertexIsFoundMovedInsertedAndDeletedOnLineAndPolygonHole()
        {
            var line = Line(0, 0, 10, 0, 10, 10);
            // The probe (9.9, 0.1) is within 0.5 of vertex 1 at (10, 0).
            NearestPointData hit = line.GetNearestPoint(new XCoordinate(9.9, 0.1), 0.5);
            Assert.Equal(1, hit.Index);
            // Index and AdditionalIndex from the hit lead back to the same vertex object, not to
            // an equal copy.
            Assert.Same(line.Vertices[1], line.GetNearestPointByIndex(hit.Index, hit.AdditionalIndex));

            int index, additional;
            // The point (5, 0.2) lies 0.2 off the segment (0,0)-(10,0), and the returned index 1
            // places it between those two vertices.
            Assert.True(line.ExtraPointAdd(new XCoordinate(5, 0.2), 1, out index, out additional));
            Assert.Equal(1, index);
            // Deleting by location removes (10, 0), now at index 2, which leaves three vertices.
            Assert.True(line.ExtraPointDelete(new XCoordinate(10, 0), null));
            Assert.Equal(new[] { new XCoordinate(0, 0), new XCoordinate(5, 0.2), new XCoordinate(10, 10) }, line.Vertices);

            var polygon = SquareWithHole();
            // (6.1, 5.9) lies near the hole's vertex (6, 6), so the hit points into interior ring
            // 0 and not into the exterior.
            hit = polygon.GetNearestPoint(new XCoordinate(6.1, 5.9), 0.5);
            Assert.Equal(0, hit.AdditionalIndex);
            Assert.Same(polygon.InteriorRings[0], hit.AdditionalGeometry);

            // Moves that vertex, index 2 of the hole ring, from (6,6) to (7,7).
            polygon.SetNearestPointLocation(hit.Index, hit.AdditionalIndex, 7, 7, 0);
            Assert.Equal(new XCoordinate(7, 7), polygon.InteriorRings[0].Vertices[2]);

            // (5, 3.9) lies 0.1 below the hole's bottom edge (4,4)-(6,4), so the new vertex goes
            // into the hole and raises its count from 5 to 6.
            Assert.True(polygon.ExtraPointAdd(new XCoordinate(5, 3.9), 0.5, out index, out additional));
            Assert.Equal(0, additional);
            Assert.Equal(6, polygon.InteriorRings[0].Vertices.Count);
            // Deleting with the hole as the target geometry brings the count back to 5.
            Assert.True(polygon.ExtraPointDelete(new XCoordinate(5, 3.9), hit.AdditionalGeometry));
            Assert.Equal(5, polygon.InteriorRings[0].Vertices.Count);
        }

        [Fact]
        public void MoveRotateScaleChangeTheVertices()
        {
            var line = Line(1, 0, 2, 0);
            // Shifting by (1,1) turns (1,0),(2,0) into (2,1),(3,1).
            line.MoveBy(1, 1, 0);
            Assert.Equal(new[] { new XCoordinate(2, 1), new XCoordinate(3, 1) }, line.Vertices);

            // A positive 90 degrees about (2,1) turns the offset (1,0) of (3,1) into (0,1), which
            // gives (2,2).
            line.Rotate(new XCoordinate(2, 1), 90);
            Assert.True(line.Vertices[1].EqualsWithTolerance(new XCoordinate(2, 2), 1e-9));

            // Scaling by 3 about (2,1) stretches the offset (0,1) to (0,3), giving (2,4), while
            // the centre vertex stays where it is.
            line.Scale(new XCoordinate(2, 1), 3, 3, 1);
            Assert.True(line.Vertices[1].EqualsWithTolerance(new XCoordinate(2, 4), 1e-9));
            Assert.Equal(new XCoordinate(2, 1), line.Vertices[0]);

            // A circle off the origin doubles its radius, about the origin and about a given point.
            var circle = new XPolygonCircle(new XCoordinate(1, 0), 1);
            circle.Scale(2, 2, 1);
            Assert.Equal(2, circle.Radius, 9);
            circle.Scale(new XCoordinate(0, 0), 2, 2, 1);
            Assert.Equal(4, circle.Radius, 9);
        }

        [Fact]
        public void GroupPlacesDefinitionScaledRotatedAndMoved()
        {
            var definition = new ComponentGeometryDefinition();
            definition.AddGeometry(Line(0, 0, 1, 0));
            var group = new XGeometryGroup { GroupDefinition = definition, GroupCenter = new XCoordinate(10, 10), GroupRotation = 90 };
            group.GroupScale = new XCoordinate(2, 2, 1);

            // The unit segment (0,0)-(1,0), scaled by 2 and rotated 90, becomes (0,0)-(0,2), and
            // moving it to the centre (10,10) gives (10,10)-(10,12).
            var placed = (XLineString)group.PositionedGeometries()[0];
            Assert.True(placed.Vertices[0].EqualsWithTolerance(new XCoordinate(10, 10), 1e-9));
            Assert.True(placed.Vertices[1].EqualsWithTolerance(new XCoordinate(10, 12), 1e-9));
            // Placing the group leaves the definition's own geometry unchanged.
            Assert.Equal(new XCoordinate(1, 0), ((XLineString)definition.Geometries[0]).Vertices[1]);
        }
    }
}
