/*
 * Round-trips drawing layers through DXF files. WrittenLayersReadBack writes a dashed line, a
 * filled polygon with a hole and a text point with DxfWriter, then checks that DxfReader returns
 * the same layer names, vertices, colours, widths, dash style and text settings. Two tests
 * hand-write minimal ENTITIES sections as alternating group-code and value lines to check how
 * DxfReader turns an ARC and a closed, bulged LWPOLYLINE into vertices. The last test checks the
 * message Importer throws for a .dgn path. Each test uses its own temporary file and deletes it
 * right after reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using LTWrapper;
using LTWrapper.Dxf;
using VectorData.Geometry;
using VectorData.Wrappers;
using Xunit;

namespace Evsanex.Tests.Dxf
{
    /// <summary> LTWrapper: layers written to DXF by DxfWriter and read back by DxfReader; other vector formats through Importer. </summary>
    public class LTWrapperDxfTests
    {
        static string TempFile(string extension)
        {
            // A fresh GUID in the name keeps tests from sharing a file.
            return Path.Combine(Path.GetTempPath(), "ltw_" + Guid.NewGuid().ToString("N") + extension);
        }

        static XLineRing Ring(params double[] xy)
        {
            var ring = new XLineRing();
            // Values are read as x, y pairs, so the count is expected to be even.
            for (int i = 0; i < xy.Length; i += 2) ring.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return ring;
        }

        static double[] XY(IEnumerable<XCoordinate> points)
        {
            // Flattens points to x0, y0, x1, y1, and so on, so vertex lists compare as plain
            // double arrays.
            return points.SelectMany(p => new[] { p.X, p.Y }).ToArray();
        }

        [Fact]
        public void WrittenLayersReadBack()
        {
            var line = new XLineString();
            line.Vertices.AddRange(new[] { new XCoordinate(0, 0), new XCoordinate(5, 1), new XCoordinate(10, 0) });
            // These rings repeat their first vertex at the end, and the rings read back are
            // compared against them with that closing vertex included.
            var polygon = new XPolygon(Ring(0, 0, 10, 0, 10, 10, 0, 10, 0, 0));
            polygon.InteriorRings.Add(Ring(2, 2, 4, 2, 4, 4, 2, 4, 2, 2));
            var roads = new ExLayer("Silnice", true);
            roads.Objects.Add(new ExWrapper(line, new Pen(Color.Red, 2) { DashStyle = DashStyle.Dash }));
            roads.Objects.Add(new ExWrapper(polygon, new Pen(Color.Blue), new SolidBrush(Color.Lime)));
            var labels = new ExLayer("Popisky", true);
            // As the assertion below reads them back, 2.5, 30 and 10 are the font size, text angle
            // and text alignment, and the brush is null.
            labels.Objects.Add(new ExWrapper(new XPoint(3.0, 4.0, 0.0), new Pen(Color.Yellow), null, 2.5f, 30, "Praha", 10));
            string file = TempFile(".dxf");

            DxfWriter.WriteToDxf(file, new List<ExLayer> { roads, labels }, new XBox(0, 0, 10, 10));
            IList<ExLayer> read = DxfReader.ReadFromDxf(file);
            // The file is deleted right after reading, before any assertion can throw and leave it
            // behind.
            File.Delete(file);

            Assert.Equal(new[] { "Silnice", "Popisky" }, read.Select(l => l.Name));
            // Objects come back in a different order from the one they were added in: the polygon
            // first, then the line.
            ExWrapper p = read[0].Objects[0], l = read[0].Objects[1], t = read[1].Objects[0];
            var readPolygon = (XPolygon)p.Geometry;
            Assert.Equal(XY(polygon.ExteriorRing.Vertices), XY(readPolygon.ExteriorRing.Vertices));
            Assert.Equal(XY(polygon.InteriorRings[0].Vertices), XY(readPolygon.InteriorRings.Single().Vertices));
            // Colours are compared by ARGB value because Color equality also compares whether a
            // colour is named.
            Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Lime.ToArgb() }, new[] { p.Pen.Color.ToArgb(), ((SolidBrush)p.Brush).Color.ToArgb() });
            Assert.Equal(XY(line.Vertices), XY(((XLineString)l.Geometry).Vertices));
            Assert.Equal(new object[] { Color.Red.ToArgb(), 2f, DashStyle.Dash }, new object[] { l.Pen.Color.ToArgb(), l.Pen.Width, l.Pen.DashStyle });
            var point = (XPoint)t.Geometry;
            Assert.Equal(new object[] { 3.0, 4.0, "Praha", 2.5f, 30f, 10, Color.Yellow.ToArgb() },
                new object[] { point.X, point.Y, t.Text, t.FontSize, t.TextAngle, t.TextAlignment, t.Pen.Color.ToArgb() });
        }

        [Fact]
        public void ArcRunsFromStartToEndAngle()
        {
            string file = TempFile(".dxf");
            // Group codes give layer A (8), centre (5, 6) (10/20), radius 2 (40), and start and
            // end angles of 270 and 90 degrees (50/51).
            File.WriteAllText(file, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "ARC", "8", "A", "10", "5", "20", "6", "40", "2", "50", "270", "51", "90", "0", "ENDSEC", "0", "EOF", ""));

            var arc = ((XLineString)DxfReader.ReadFromDxf(file)[0].Objects[0].Geometry).Vertices;
            File.Delete(file);

            // At 270 degrees the point is (5 + 2 cos 270, 6 + 2 sin 270) = (5, 4); at 90 degrees
            // it is (5, 8).
            Assert.True(arc.First().EqualsWithTolerance(new XCoordinate(5, 4), 1e-9));
            Assert.True(arc.Last().EqualsWithTolerance(new XCoordinate(5, 8), 1e-9));
            Assert.All(arc, v => Assert.True(v.X > 5 - 1e-9, v.ToString())); // counter-clockwise through 0 degrees, not back through 180
        }

        [Fact]
        public void ClosedPolylineBulgeOnLastVertexClosesWithArc()
        {
            string file = TempFile(".dxf");
            // Two vertices (90), a closed flag (70 = 1) and bulge 1 (42) on each vertex, so each
            // segment, including the closing one, is a half circle.
            File.WriteAllText(file, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LWPOLYLINE", "8", "A", "90", "2", "70", "1",
                "10", "0", "20", "0", "42", "1", "10", "10", "20", "0", "42", "1",
                "0", "ENDSEC", "0", "EOF", ""));

            var ring = ((XPolygon)DxfReader.ReadFromDxf(file)[0].Objects[0].Geometry).ExteriorRing.Vertices;
            File.Delete(file);

            // The chord (0, 0) to (10, 0) with bulge 1 gives a half circle of radius 5 centred at
            // (5, 0), running counter-clockwise and dipping to y = -5.
            Assert.InRange(ring.Min(v => v.Y), -5.0 - 1e-9, -4.9); // first arc, below the chord
            Assert.InRange(ring.Max(v => v.Y), 4.9, 5.0 + 1e-9);   // the closing arc reaches the top
        }

        [Fact]
        public void OpeningDgnReportsLockedVectorSupport()
        {
            // Only a path ending in .dgn is given; no file is written to it.
            Exception e = Record.Exception(() => new Importer().Import(TempFile(".dgn")));

            Assert.Equal("Chybový kód -400 (Vector capability is required to use this function.).", e.Message);
        }
    }
}
