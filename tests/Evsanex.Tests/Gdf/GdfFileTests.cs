/*
 * Round-trip tests for the GDF format. Each test builds a styled VectorLayer, a layer tree or a
 * component Library in memory. It saves it with one GdfFile or GdfComponentLibrary instance, loads
 * it with a fresh instance on a new Map, and checks names, attributes, geometry and styles. xUnit
 * creates a new class instance for every test, so the constructor and Dispose give each test its
 * own temporary folder for its files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DataProvider.Features;
using DataProvider.Providers;
using DataProviderGdf;
using GisRenderer;
using GisRenderer.Layer;
using VectorData.Geometry;
using VectorData.Libraries;
using Xunit;

namespace Evsanex.Tests.Gdf
{
    /// <summary> GDF files (embedded Firebird): a styled layer and a component library saved and read back. </summary>
    public class GdfFileTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format (32 hex digits, no dashes) keeps folders of repeated or parallel
        /// runs apart.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "gdf-" + Guid.NewGuid().ToString("N"));

        public GdfFileTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// The recursive delete also removes the .gdf and .gcl files the test wrote. xUnit calls
        /// Dispose even after a failed assertion.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        /// <summary>
        /// The ring is left unclosed and has its lower-left corner at (x, 0). Its area is size *
        /// size, so Square(10, 5) gives the 25 checked after loading.
        /// </summary>
        static XPolygon Square(double x, double size)
        {
            var square = new XPolygon();
            square.ExteriorRing.Vertices.AddRange(new[] { new XCoordinate(x, 0), new XCoordinate(x + size, 0), new XCoordinate(x + size, size), new XCoordinate(x, size) });
            return square;
        }

        /// <summary>
        /// The segment runs from (0, 0) to (3, 4). Pen colour and width are set together with
        /// UsePen so they can be compared after loading.
        /// </summary>
        static XLineString Line()
        {
            var line = new XLineString();
            line.Vertices.AddRange(new[] { new XCoordinate(0, 0), new XCoordinate(3, 4) });
            line.PenWrapper.UsePen = true;
            line.PenWrapper.Color = Color.Red;
            line.PenWrapper.Width = 2.5f;
            return line;
        }

        [Fact]
        public void LayerIsLoadedWithGeometryAttributesAndStyles()
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("Name", typeof(string), 20);
            table.Columns.AddColumn("ID", typeof(int), 0); // named like the file's own id column

            var point = new XPoint(1, 2);
            point.SymbolWrapper.UsePointData = true;
            point.SymbolWrapper.PointSymbolFromFile = "pin.png";
            var park = Square(10, 5);
            park.BrushWrapper.UseBrush = true;
            park.BrushWrapper.FillBrushColor = Color.Green;
            park.TextData.UseTextData = true;
            park.TextData.Text = "Park";
            // Geometry i goes to row i: row 0 gets the point, row 1 the line and row 2 the
            // polygon. Their attributes are "f" + i and 100 + i, so row 2 must read back "f2" and
            // 102.
            var geometries = new AbstractGeometry[] { point, Line(), park };
            for (int i = 0; i < 3; i++)
            {
                IFeatureDataRow row = table.Rows.NewRow();
                row.Geometry = geometries[i];
                // Values are given in column order, Name first and then ID.
                row.SetColumnsValues(new object[] { "f" + i, 100 + i });
                table.Rows.AddRow(row);
            }
            var provider = new FeatureMemoryProvider();
            provider.SetFeatureDataTable(table);
            var layer = new VectorLayer(LayerType.Mixed) { Name = "city", DataProvider = provider };

            string path = Path.Combine(m_dir, "city.gdf");
            // Save and Load use separate GdfFile and Map instances, so the loaded layer can only
            // come from what was written to the file.
            new GdfFile(new Map()).Save(layer, path);
            // No target group is given and the list of libraries is empty, so the loaded layer is
            // taken from the return value.
            ILayer loaded = new GdfFile(new Map()).Load(path, null, new List<Library>());

            Assert.Equal("city", loaded.Name);
            IFeatureDataTable rows = loaded.DataProvider.GetFullFeatureDataTable();
            Assert.Equal(3, rows.Rows.Count);
            // Rows are indexed by position, so this also requires them to come back in the order
            // they were added.
            Assert.Equal(new[] { "f0", "f1", "f2" }, new[] { 0, 1, 2 }.Select(i => rows.Rows[i].ColumnSafeValueString("Name", null)));
            Assert.Equal(102, rows.Rows[2].ColumnSafeValueInt("ID", -1));

            var p = Assert.IsType<XPoint>(rows.Rows[0].Geometry);
            Assert.Equal(new XCoordinate(1, 2), p.Coordinate);
            Assert.Equal("pin.png", p.SymbolWrapper.PointSymbolFromFile);
            var l = Assert.IsType<XLineString>(rows.Rows[1].Geometry);
            Assert.Equal(new XCoordinate(3, 4), l.Vertices[1]);
            Assert.Equal(Color.Red.ToArgb(), l.PenWrapper.Color.ToArgb());
            Assert.Equal(2.5f, l.PenWrapper.Width);
            var g = Assert.IsType<XPolygon>(rows.Rows[2].Geometry);
            // 5 x 5 = 25, compared to 9 decimal places.
            Assert.Equal(25, g.Area, 9);
            Assert.Equal(Color.Green.ToArgb(), g.BrushWrapper.FillBrushColor.ToArgb());
            Assert.Equal("Park", g.TextData.Text);
            // Only the park polygon had text data. A false flag on the line shows that text was
            // not carried over to other features.
            Assert.False(l.TextData.UseTextData);
        }

        [Fact]
        public void NestedGroupAndSecondLayerAreLoadedIntoTargetGroup()
        {
            var layers = new List<VectorLayer>();
            foreach (string name in new[] { "city", "parks" })
            {
                IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
                IFeatureDataRow row = table.Rows.NewRow();
                row.Geometry = Square(0, 1);
                table.Rows.AddRow(row);
                var provider = new FeatureMemoryProvider();
                provider.SetFeatureDataTable(table);
                layers.Add(new VectorLayer(LayerType.Mixed) { Name = name, DataProvider = provider });
            }
            // The tree is root → roads → city, plus root → parks, so one layer sits a level deeper
            // than the other.
            var roads = new LayerGroup { Name = "roads" };
            roads.AddLayer(layers[0]);
            var root = new LayerGroup();
            root.AddLayer(roads);
            root.AddLayer(layers[1]);

            string path = Path.Combine(m_dir, "town.gdf");
            new GdfFile(new Map()).Save(root, path);
            // Load is given this MultilayeredFile group as its target. The assertions expect the
            // saved root's children directly in it.
            var target = new LayerGroup(LayerType.MultilayeredFile);
            new GdfFile(new Map()).Load(path, target, new List<Library>());

            // Names are sorted, so the assertion does not depend on the order in which the layers
            // are loaded.
            Assert.Equal(new[] { "parks", "roads" }, target.Layers.Select(l => l.Name).OrderBy(n => n));
            var loadedRoads = Assert.IsType<LayerGroup>(target.Layers.Single(l => l.Name == "roads"));
            // Assert.Single also proves that the nested group came back with exactly its one
            // layer.
            Assert.Equal("city", Assert.IsType<VectorLayer>(Assert.Single(loadedRoads.Layers)).Name);
        }

        [Fact]
        public void ComponentLibraryIsLoadedWithGroupsAndShapes()
        {
            var library = new Library { Name = "signs", Description = "road signs" };
            library.RootGroup.Name = "all";
            // The root group's description is set explicitly to an empty string, next to the
            // non-empty descriptions of the library and subgroup.
            library.RootGroup.Description = "";
            var arrows = new LibraryGroup(library) { Name = "arrows", Description = "pointing" };
            library.RootGroup.GroupList.Add(arrows);
            var arrow = new ComponentGeometryDefinition { Name = "arrow" };
            // The line is added first and the square second, and the loaded component is checked
            // by these indexes.
            arrow.AddGeometry(Line());
            arrow.AddGeometry(Square(0, 1));
            arrows.ComponentList.Add(arrow);

            string path = Path.Combine(m_dir, "signs.gcl");
            new GdfComponentLibrary().Save(new Map(), library, path);
            Library loaded = new GdfComponentLibrary().Load(path, new Map());

            Assert.Equal("road signs", loaded.Description);
            Assert.Equal("arrows", Assert.Single(loaded.RootGroup.GroupList).Name);
            ComponentGeometryDefinition component = loaded.FindComponent("arrow");
            // Assert.Same requires the component to point back to the very group object in the
            // loaded tree.
            Assert.Same(loaded.RootGroup.GroupList[0], component.LibraryGroup);
            Assert.Equal(2, component.Geometries.Count);
            Assert.Equal(Color.Red.ToArgb(), Assert.IsType<XLineString>(component.Geometries[0]).PenWrapper.Color.ToArgb());
            // Square(0, 1) has area 1 x 1.
            Assert.Equal(1, Assert.IsType<XPolygon>(component.Geometries[1]).Area, 9);
        }
    }
}
