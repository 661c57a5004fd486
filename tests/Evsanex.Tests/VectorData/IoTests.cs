/*
 * Round-trip and parsing tests for the two geometry formats: WKB written by GeometryToWkb and read
 * back by GeometryFromWkb, and GML 2 polygons read by GmlReader from a WFS-style feature
 * collection. The WKB tests check the type codes, byte length, dimension handling and ring closing
 * that the reader and writer agree on between them. The GML test checks default and custom
 * coordinate separators.
 */
using System.Xml;
using VectorData.Geometry;
using VectorData.IO.Gml2;
using VectorData.IO.WKB;
using Xunit;

namespace Evsanex.Tests.VectorDataTests
{
    /// <summary> WKB as the database providers store it, and GML as a WFS server sends it. </summary>
    public class IoTests
    {
        [Fact]
        public void WkbRoundTripOfPointLineAndPolygonWithHole()
        {
            // A point with z keeps all three ordinates. Its type code 1001 is the ISO WKB code for
            // Point Z (1000 + 1).
            var point = (XPoint)GeometryFromWkb.Parse(GeometryToWkb.Write(new XPoint(1.5, -2, 3)));
            Assert.Equal(new XCoordinate(1.5, -2, 3), point.Coordinate);
            Assert.Equal((short)1001, GeometryToWkb.GetGeometryType(point));

            var line = new XLineString();
            line.Vertices.AddRange(new[] { new XCoordinate(0, 0, 7), new XCoordinate(10, 5, 7) });
            // With dimension 2 the z of 7 is dropped. The length is 1 byte order + 4 type + 4
            // point count + 2 points of two 8-byte doubles = 41.
            byte[] wkb = GeometryToWkb.Write(line, 2);
            Assert.Equal(1 + 4 + 4 + 2 * 16, wkb.Length);
            Assert.Equal(new[] { new XCoordinate(0, 0), new XCoordinate(10, 5) }, ((XLineString)GeometryFromWkb.Parse(wkb)).Vertices);

            var polygon = new XPolygon();
            // The exterior and hole are given unclosed, with 4 vertices each. After the round trip
            // the exterior has 5, so the ring comes back closed.
            polygon.ExteriorRing.Vertices.AddRange(new[] { new XCoordinate(0, 0), new XCoordinate(10, 0), new XCoordinate(10, 10), new XCoordinate(0, 10) });
            var hole = new XLineRing();
            hole.Vertices.AddRange(new[] { new XCoordinate(4, 4), new XCoordinate(4, 6), new XCoordinate(6, 6), new XCoordinate(6, 4) });
            polygon.InteriorRings.Add(hole);
            // Parse hands polygons back as XPolygonGeneral. Written with dimension 3, the type
            // code is 1003 (Polygon Z), and the area is 100 - 4 = 96.
            var read = (XPolygonGeneral)GeometryFromWkb.Parse(GeometryToWkb.Write(polygon, 3));
            Assert.Single(read.InteriorRings);
            Assert.Equal(5, ((XLineRing)read.ExteriorRing).Vertices.Count);
            Assert.Equal(96, read.Area, 9);
            Assert.Equal((short)1003, GeometryToWkb.GetGeometryType(read));
        }

        [Fact]
        public void WkbEmptyPolygonIsReadAsEmpty()
        {
            // POLYGON EMPTY as PostGIS and MySQL send it: byte order, type 3, ring count 0.
            var empty = (XPolygonGeneral)GeometryFromWkb.Parse(new byte[] { 1, 3, 0, 0, 0, 0, 0, 0, 0 });
            // With zero rings the result has no holes, is not valid, and has area 0 rather than
            // throwing.
            Assert.Empty(empty.InteriorRings);
            Assert.False(empty.IsValid());
            Assert.Equal(0, empty.Area, 9);
        }

        [Fact]
        public void GmlFeaturePolygonIsRead()
        {
            var doc = new XmlDocument();
            // The outer ring uses GML 2's default separators (comma within a tuple, space between
            // tuples). The inner ring overrides them, so "4,5;6" means (4.5, 6). That makes the
            // hole a trapezoid of (2 + 1.5) / 2 x 2 = 3.5.
            doc.LoadXml(
                "<wfs:FeatureCollection xmlns:wfs='http://www.opengis.net/wfs' xmlns:gml='http://www.opengis.net/gml' xmlns:ms='x'>" +
                "<gml:featureMember><ms:parcel><ms:geom><gml:Polygon><gml:outerBoundaryIs><gml:LinearRing>" +
                "<gml:coordinates>0,0 10,0 10,10 0,10 0,0</gml:coordinates></gml:LinearRing></gml:outerBoundaryIs>" +
                "<gml:innerBoundaryIs><gml:LinearRing><gml:coordinates decimal=',' cs=';' ts=' '>4;4 6;4 6;6 4,5;6 4;4</gml:coordinates>" +
                "</gml:LinearRing></gml:innerBoundaryIs></gml:Polygon></ms:geom></ms:parcel></gml:featureMember></wfs:FeatureCollection>");
            // The XPath prefix gml must map to the same namespace URI the document declares, or
            // SelectSingleNode finds nothing.
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("gml", "http://www.opengis.net/gml");

            // The reader receives the gml:Polygon element itself, not the surrounding feature
            // member.
            var polygon = (XPolygon)GmlReader.Read(doc.SelectSingleNode("//gml:Polygon", ns));
            Assert.Equal(5, polygon.ExteriorRing.Vertices.Count);
            Assert.Equal(new XCoordinate(4.5, 6), polygon.InteriorRings[0].Vertices[3]);
            Assert.Equal(100 - 3.5, polygon.Area, 9);
        }
    }
}
