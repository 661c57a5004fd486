/*
 * Round-trips small layers through ShapeFileWriter and ShapeFileProvider inside a temporary folder
 * that belongs to one test instance, checking that geometry, attributes, text encoding and
 * projection come back. SaveAndOpen builds a table with three columns, writes it to layer.shp with
 * WGS 84, reopens it and asserts the attributes before returning the read table. Every call writes
 * to the same file name, so a later call in the same test overwrites the earlier layer. The other
 * tests work on the files that call leaves behind: they build a spatial index by reflection,
 * delete the .dbf, or patch the .dbf header byte. xUnit makes a new instance for each test, so the
 * constructor and Dispose give each test its own folder and remove it with all its files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DataProvider.Features;
using ShapeFile.Providers;
using ShapeFile.Structure;
using SharpMap.Converters.WellKnownText;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.ShapeFile
{
    /// <summary> Layers saved with ShapeFileWriter (as LayerHolder.SaveShpFile does) and opened with ShapeFileProvider (as OpenVectorLayer does). </summary>
    public class ShapeFileTests : IDisposable
    {
        /// <summary>
        /// Every written layer uses this system, and the read-back check compares only its name,
        /// "WGS 84".
        /// </summary>
        const string Wgs84 = "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433],AUTHORITY[\"EPSG\",\"4326\"]]";
        /// <summary>
        /// The GUID-named folder keeps tests that run in parallel from sharing layer.shp.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "shp_" + Guid.NewGuid().ToString("N"));

        public ShapeFileTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// The recursive delete also removes the sibling files, including the .sidx that the index
        /// test leaves.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        /// <summary> Saves one row per geometry with a text, a number and a Czech text in code page 1250, then opens the file again. </summary>
        IFeatureDataTable SaveAndOpen(ShapeType type, byte openEncoding, params AbstractGeometry[] geometries)
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("NAME", typeof(string), 20);
            table.Columns.AddColumn("COUNT", typeof(int), 0);
            table.Columns.AddColumn("NAZEV", typeof(string), 30);
            for (int i = 0; i < geometries.Length; i++)
            {
                IFeatureDataRow row = table.Rows.NewRow();
                row.Id = i + 1;
                row.Geometry = geometries[i];
                // COUNT gets negative and positive values: row 0 stores -5 and row 1 stores 5, so
                // the sign must survive the numeric field.
                row.SetColumnsValues(new object[] { "obj" + i, 10 * i - 5, "Žluťoučký kůň " + i });
                table.Rows.AddRow(row);
            }
            var writer = new ShapeFileWriter { ShapeType = type };
            // The .dbf text is written with the encoding registered under byte 0xc8. The accented
            // letters in NAZEV read back equal only if the reader picks that same encoding.
            writer.DbWriter.Encoding = AbstractDBase.Encodings[0xc8];
            string file = Path.Combine(m_dir, "layer.shp");
            writer.Create(file, table, CoordinateSystemWktReader.Parse(Wgs84));

            // Tests pass 0 so that the driver byte in the .dbf decides the encoding, or pass 0xc8
            // to name it directly.
            var provider = new ShapeFileProvider(file, openEncoding);
            provider.Open();
            IFeatureDataTable read = provider.GetFullFeatureDataTable();
            provider.Close();
            // ShapeType and CoordinateSystem are still read from the provider after Close.
            Assert.Equal(type, provider.ShapeType);
            Assert.Equal("WGS 84", provider.CoordinateSystem.Name);
            Assert.Equal(geometries.Length, read.Rows.Count);
            // Rows come back in the order they were written, so row i is matched against the
            // values built for i.
            for (int i = 0; i < geometries.Length; i++)
            {
                Assert.Equal("obj" + i, read.Rows[i].ColumnSafeValueString("NAME", null));
                Assert.Equal(10 * i - 5, read.Rows[i].ColumnSafeValueInt("COUNT", 0));
                Assert.Equal("Žluťoučký kůň " + i, read.Rows[i].ColumnSafeValueString("NAZEV", null));
            }
            return read;
        }

        static XCoordinate[] Coords(params double[] xy)
        {
            // Pairs consecutive values: Coords(0, 0, 10, 5) gives (0,0) and (10,5). The integer
            // division drops an odd trailing value.
            return Enumerable.Range(0, xy.Length / 2).Select(i => new XCoordinate(xy[2 * i], xy[2 * i + 1])).ToArray();
        }

        static void AssertCoords(IEnumerable<XCoordinate> expected, IEnumerable<XCoordinate> actual)
        {
            // Comparing "X;Y" strings makes equality exact on X and Y and ignores anything else an
            // XCoordinate holds.
            Assert.Equal(expected.Select(c => c.X + ";" + c.Y), actual.Select(c => c.X + ";" + c.Y));
        }

        [Fact]
        public void PointLineAndPolygonLayersKeepGeometryAttributesAndProjection()
        {
            // 0: the code page comes from the language driver byte the writer put in the .dbf.
            var read = SaveAndOpen(ShapeType.Point, 0, new XPoint(-740000.5, -1045000.25), new XPoint(14.42, 50.08));
            // Large negative projected values with fractions check that point coordinates keep
            // full double precision.
            Assert.Equal(-740000.5, ((XPoint)read.Rows[0].Geometry).X);
            Assert.Equal(50.08, ((XPoint)read.Rows[1].Geometry).Y);

            var line = new XLineString();
            line.Vertices.AddRange(Coords(0, 0, 10, 5, 20, -3.5));
            read = SaveAndOpen(ShapeType.PolyLine, 0, line);
            AssertCoords(line.Vertices, ((XLineString)read.Rows[0].Geometry).Vertices);

            var polygon = new XPolygon();
            polygon.ExteriorRing.Vertices.AddRange(Coords(0, 0, 0, 10, 10, 10, 10, 0, 0, 0));
            var hole = new XLineRing();
            hole.Vertices.AddRange(Coords(2, 2, 4, 2, 4, 4, 2, 4, 2, 2));
            polygon.InteriorRings.Add(hole);
            // The writer orients the rings itself, so compare against the polygon after that.
            read = SaveAndOpen(ShapeType.Polygon, 0xc8, polygon);
            var readPolygon = (XPolygon)read.Rows[0].Geometry;
            AssertCoords(polygon.ExteriorRing.Vertices, readPolygon.ExteriorRing.Vertices);
            Assert.Single(readPolygon.InteriorRings);
            AssertCoords(hole.Vertices, readPolygon.InteriorRings[0].Vertices);
            // The 10 x 10 exterior gives 100, minus 4 for the 2 x 2 hole, which makes 96 to six
            // decimals.
            Assert.Equal(96, readPolygon.Area, 6);
        }

        [Fact]
        public void SpatialIndexIsBuiltFromTheRecordsWhenThereIsNoIndexFile()
        {
            SaveAndOpen(ShapeType.Point, 0, new XPoint(1, 2), new XPoint(30, 40));
            string file = Path.Combine(m_dir, "layer.shp");
            // The index type is looked up by name in the provider's assembly. CreateInstance with
            // nonPublic true also accepts a non-public constructor.
            Type type = typeof(ShapeFileProvider).Assembly.GetType("ShapeFile.Structure.ShapeFileSpatialIndex");
            for (int pass = 0; pass < 2; pass++) // built and saved as layer.shp.sidx, then read from that file
            {
                object index = Activator.CreateInstance(type, true);
                type.GetProperty("FileName").SetValue(index, file);
                // LoadSpatialIndex(true) returns the tree, and its private m_box shows the area it
                // covers.
                object tree = type.GetMethod("LoadSpatialIndex", new[] { typeof(bool) }).Invoke(index, new object[] { true });
                var box = (XBox)tree.GetType().GetField("m_box", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
                // The box spans both points: left 1 and bottom 2 come from the first, right 30 and
                // top 40 from the second.
                Assert.Equal(new[] { 1.0, 2, 30, 40 }, new[] { box.Left, box.Bottom, box.Right, box.Top });
                Assert.True(File.Exists(file + ".sidx"));
            }
        }

        [Fact]
        public void MissingDbfFailsToOpen()
        {
            var line = new XLineString();
            line.Vertices.AddRange(Coords(0, 0, 1, 1));
            SaveAndOpen(ShapeType.PolyLine, 0, line);
            // Only the attribute file is removed; the .shp and the other files stay.
            File.Delete(Path.Combine(m_dir, "layer.dbf"));
            // The constructor itself throws, before Open is ever called.
            Assert.Throws<FileNotFoundException>(() => new ShapeFileProvider(Path.Combine(m_dir, "layer.shp"), 0));
        }

        [Fact]
        public void DbfWithoutLanguageDriverIsNotReadAsUtf7()
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("NAME", typeof(string), 20);
            IFeatureDataRow row = table.Rows.NewRow();
            row.Id = 1;
            row.Geometry = new XPoint(1, 2);
            // Under UTF-7 a '+' starts an encoded sequence, so reading this .dbf as UTF-7 would
            // change the string.
            row.SetColumnsValues(new object[] { "A+B café" });
            table.Rows.AddRow(row);
            string file = Path.Combine(m_dir, "ldid0.shp");
            // No encoding is set on DbWriter here, so the writer keeps its default.
            new ShapeFileWriter { ShapeType = ShapeType.Point }.Create(file, table, CoordinateSystemWktReader.Parse(Wgs84));
            string dbf = Path.ChangeExtension(file, ".dbf");
            // Byte 29 of a dBase header holds the language driver id. With it zeroed and 0 passed
            // to the provider, the file names no code page.
            byte[] bytes = File.ReadAllBytes(dbf);
            bytes[29] = 0; // no language driver, as GDAL writes it
            File.WriteAllBytes(dbf, bytes);

            var provider = new ShapeFileProvider(file, 0);
            provider.Open();
            IFeatureDataTable read = provider.GetFullFeatureDataTable();
            provider.Close();
            Assert.Equal("A+B café", read.Rows[0].ColumnSafeValueString("NAME", null));
        }
    }
}
