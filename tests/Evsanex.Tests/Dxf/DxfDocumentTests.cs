using System;
using System.IO;
using DataLoader;
using DataLoader.Entities;
using DataLoader.Header;
using DataLoader.Tables;
using DataLoader.Tools;
using Xunit;

namespace Evsanex.Tests.Dxf
{
    /// <summary> The DXF library under DataLoader.*: AutoCAD 2000 DXF written the way LTWrapper's DxfWriter does, and read back. </summary>
    public class DxfDocumentTests
    {
        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "dxf_" + Guid.NewGuid().ToString("N") + ".dxf");
        }

        [Fact]
        public void SavedDocumentLoadsBack()
        {
            var layer = new Layer("Silnice č.1") { Handle = "c8", LineType = LineType.Continuous };
            var polyline = new Polyline(new[] { new PolylineVertex(0, 0), new PolylineVertex(10, 0), new PolylineVertex(10, 5) }, true)
                { Layer = layer, Thickness = 2, LineType = LineType.Dashed, Handle = "c9" };
            polyline.Color.Index = new AciColor(System.Drawing.Color.Blue).Index;
            var hatch = new Hatch { Layer = layer, IsClosed = true, Handle = "ca" };
            hatch.Boundaries.Add(new Hatch.Bundary());
            hatch.Boundaries[0].Vertexes.AddRange(polyline.Vertexes);
            var text = new Text("Praha", new Vector3(3, 4, 0), 2.5f) { Layer = layer, Alignment = TextAlignment.MiddleCenter, Rotation = 30 };
            var dxf = new DxfDocument { CenterX = 5, CenterY = 2.5 };
            dxf.AddEntity(polyline, true);
            dxf.AddEntity(hatch, true);
            dxf.AddEntity(text, false);
            string file = TempFile();
            dxf.Save(file, DxfVersion.AutoCad2000);

            var read = new DxfDocument();
            read.Load(file);
            File.Delete(file);
            Polyline p = read.Polylines[0];
            Assert.Equal(new[] { 0.0, 10, 10, 0, 0, 5 }, new[] { p.Vertexes[0].Location.X, p.Vertexes[1].Location.X, p.Vertexes[2].Location.X,
                p.Vertexes[0].Location.Y, p.Vertexes[1].Location.Y, p.Vertexes[2].Location.Y });
            Assert.True(p.IsClosed);
            Assert.Equal("Silnice č.1", p.Layer.Name);
            Assert.Equal(new object[] { (short)5, "DASHED", 2f, "c9" }, new object[] { p.Color.Index, p.LineType.Name, p.Thickness, p.Handle });
            Hatch h = read.Hatches[0];
            Assert.Equal(p.Index, h.Index - h.Boundaries.Count);
            Assert.Equal(3, h.Boundaries[0].Vertexes.Count);
            Text t = read.Texts[0];
            Assert.Equal(new object[] { "Praha", 3.0, 4.0, 2.5f, 30f, TextAlignment.MiddleCenter, (short)256 },
                new object[] { t.Value, t.BasePoint.X, t.BasePoint.Y, t.Height, t.Rotation, t.Alignment, t.Color.Index });
            Assert.Equal(7, t.Layer.Color.Index);
        }

        [Fact]
        public void ReadsLinesArcsAndCircles()
        {
            string file = TempFile();
            File.WriteAllText(file, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "A", "62", "1", "10", "1", "20", "2", "11", "3.5", "21", "4",
                "0", "ARC", "8", "A", "10", "5", "20", "6", "40", "2", "50", "90", "51", "180",
                "0", "CIRCLE", "8", "B", "39", "0.5", "10", "7", "20", "8", "40", "1.5", "0", "ENDSEC", "0", "EOF", ""));
            var dxf = new DxfDocument();
            dxf.Load(file);
            File.Delete(file);
            Line l = dxf.Lines[0];
            Assert.Equal(new object[] { 1.0, 2.0, 3.5, 4.0, (short)1, "A" }, new object[] { l.StartPoint.X, l.StartPoint.Y, l.EndPoint.X, l.EndPoint.Y, l.Color.Index, l.Layer.Name });
            Arc a = dxf.Arcs[0];
            Assert.Equal(new[] { 5.0, 6, 2, 90, 180 }, new[] { a.Center.X, a.Center.Y, a.Radius, a.StartAngle, a.EndAngle });
            Circle c = dxf.Circles[0];
            Assert.Equal(new object[] { 7.0, 8.0, 1.5, 0.5f, "B", 2 }, new object[] { c.Center.X, c.Center.Y, c.Radius, c.Thickness, c.Layer.Name, c.Index });
        }
    }
}
