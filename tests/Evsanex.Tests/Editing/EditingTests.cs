using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataProvider.Providers;
using DevExpress.XtraBars.Docking;
using GisRenderer.Layer;
using MelteDor;
using MelteDor.Controls;
using MelteDor.Filter;
using MelteDor.Forms.Dlgs;
using MelteDor.Forms.MDIChildren;
using VectorData.Geometry;
using VectorData.Libraries;
using Xunit;
using Canvas = global::VectorCanvas.VectorCanvas;

namespace Evsanex.Tests.Editing
{
    /// <summary> Editing and table jobs of the map tab: join, cut, conversion, library component, snapping, table search. </summary>
    public class EditingTests
    {
        /// <summary> Raises the control's own mouse events; it counts as focused, as it would be under the user's mouse. </summary>
        class TestCanvas : Canvas
        {
            public override bool Focused { get { return true; } }
            public void Move(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
            public void Click(int x, int y, MouseButtons b = MouseButtons.Left)
            {
                OnMouseDown(new MouseEventArgs(b, 1, x, y, 0));
                OnMouseUp(new MouseEventArgs(b, 1, x, y, 0));
            }
        }

        /// <summary> 200 x 200 px showing world 0..200: screen (x, y) is world (x, 200 - y); the geometries selected. </summary>
        static TestCanvas NewCanvas(LayerType type, out VectorLayer layer, params AbstractGeometry[] geometries)
        {
            var canvas = new TestCanvas { Size = new Size(200, 200) };
            canvas.Map.Spatial.SetViewPort(100, 100, 1);
            layer = new VectorLayer(type) { Name = "mem", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(layer);
            layer.Editable = true;
            canvas.Map.SelectedLayer = layer;
            foreach (var g in geometries)
                layer.EditableDataProvider.AddFeature(g);
            canvas.SelectFeatures(layer.GetFeatures(null));
            return canvas;
        }

        static XLineString Line(params double[] xy)
        {
            var l = new XLineString();
            for (int i = 0; i < xy.Length; i += 2)
                l.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return l;
        }

        static XPolygon Square(double x0, double y0, double x1, double y1)
        {
            var ring = new XLineRing();
            ring.Vertices.AddRange(Line(x0, y0, x1, y0, x1, y1, x0, y1).Vertices);
            return new XPolygon(ring);
        }

        static string Xy(AbstractGeometry g)
        {
            return string.Join(" ", ((AbstractLineGeometry)g).ToLineString().Vertices.Select(v => v.X + "," + v.Y));
        }

        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        [Fact]
        public void JoiningTwoLinesChainsThemAtTheirNearestEnds()
        {
            VectorLayer layer;
            var canvas = NewCanvas(LayerType.Line, out layer, Line(10, 10, 50, 10), Line(90, 40, 51, 11));
            canvas.JoinObjects(); // rbtnEditJoin

            Assert.Equal("10,10 50,10 51,11 90,40", Xy(Assert.Single(layer.GetFeatures(null)).Geometry));
        }

        [Fact]
        public void CuttingAPolygonAlongALineGivesTwoPolygons()
        {
            VectorLayer layer;
            var canvas = NewCanvas(LayerType.Polygon, out layer, Square(20, 20, 120, 120));
            canvas.SelectionMode = Canvas.Mode.ModeCutObjects; // rbtnEditCut
            canvas.Click(70, 190);  // world (70, 10)
            canvas.Move(70, 10);
            canvas.Click(70, 10);   // world (70, 190)

            var areas = layer.GetFeatures(null).Select(f => ((AbstractRegionGeometry)f.Geometry).Area).OrderBy(a => a);
            Assert.Equal(new[] { 5000.0, 5000.0 }, areas);
        }

        /// <summary> A map tab, set up as FMDIMap.OpenProject does, whose editable layer holds a 10 x 10 square, selected. </summary>
        static FMDIMap MapTabWithASquare(out VectorLayer layer)
        {
            if (ProgramCore.This == null) ProgramCore.This = new ProgramCore();
            var map = new FMDIMap();
            var canvas = (Canvas)typeof(FMDIMap).GetProperty("vCnv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map);
            map.Project = new MelteDor.Project.Project { Canvas = canvas };
            ((PropertyList)map.Controls.Find("propList", true).Single()).Project = map.Project;
            layer = new VectorLayer(LayerType.Mixed) { Name = "mem", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(layer);
            layer.Editable = true;
            canvas.Map.SelectedLayer = layer;
            layer.EditableDataProvider.AddFeature(Square(0, 0, 10, 10));
            canvas.SelectFeatures(layer.GetFeatures(null));
            return map;
        }

        [Fact]
        public void ConvertingAPolygonToLinesGivesItsClosedOutline()
        {
            VectorLayer layer;
            using (var map = MapTabWithASquare(out layer))
            {
                Call(map, "rbtnEditConvToLines_ItemClick", null, null);

                var line = Assert.IsType<XLineString>(Assert.Single(layer.GetFeatures(null)).Geometry);
                Assert.Equal(5, line.Vertices.Count);
                Assert.Equal(line.Vertices[0].X + "," + line.Vertices[0].Y, line.Vertices[4].X + "," + line.Vertices[4].Y);
            }
        }

        static System.Collections.Generic.IEnumerable<global::DevExpress.XtraVerticalGrid.Rows.BaseRow> AllRows(System.Collections.Generic.IEnumerable<global::DevExpress.XtraVerticalGrid.Rows.BaseRow> rows)
        {
            return rows.SelectMany(r => new[] { r }.Concat(AllRows(r.ChildRows)));
        }

        [Fact]
        public void PropertyPanelListsThePointsOfASelectedPolygon()
        {
            VectorLayer layer;
            using (var map = MapTabWithASquare(out layer))
            {
                // The coordinate list row, expanded in the property panel.
                var grid = (global::DevExpress.XtraVerticalGrid.VGridControl)map.Controls.Find("vgrdProperties", true).Single();
                var points = AllRows(grid.Rows).Single(r => r.Properties.Caption == MelteDor.Properties.ResourceTexts.points);
                points.Expanded = true;
                Assert.Equal(4, points.ChildRows.Count());
            }
        }

        [Fact]
        public void ComponentFromALibraryIsPlacedWhereClicked()
        {
            var component = new ComponentGeometryDefinition { Name = "cross" };
            component.AddGeometry(Line(-5, 0, 5, 0));
            VectorLayer layer;
            var canvas = NewCanvas(LayerType.Mixed, out layer);
            canvas.ActiveGroup = component; // ComponentLibraries: component node focused
            canvas.SelectionMode = Canvas.Mode.ModeAddObject; // rbtnEditAddGroup
            canvas.ModeAddingEx = Canvas.ModeAdding.Group;
            canvas.Click(60, 150); // world (60, 50)

            var placed = Assert.Single(layer.GetFeatures(null));
            var group = Assert.IsType<XGeometryGroup>(placed.Geometry);
            Assert.Equal("55,50 65,50", Xy(Assert.Single(group.PositionedGeometries())));

            // A click on its line selects the placed component (rbtnSelectModeObjects).
            canvas.Selection.ClearSelection();
            canvas.SelectionMode = Canvas.Mode.ModeObjects;
            canvas.Click(63, 150);
            Assert.Equal(placed.Id, Assert.Single(canvas.Selection.DataProvider.GetFeatures()).Id);
        }

        [Fact]
        public void SnappingPutsANewPointOnAVertexWithinTheTolerance()
        {
            VectorLayer layer;
            var canvas = NewCanvas(LayerType.Mixed, out layer, Line(40, 40, 150, 40));
            canvas.ClearSelection();
            canvas.Snapping.SnapToPoint = true; // rbtnSnapPointsCore, 5 px
            canvas.SelectionMode = Canvas.Mode.ModeAddObject;
            canvas.ModeAddingEx = Canvas.ModeAdding.Point;
            canvas.Move(43, 157);
            canvas.Click(43, 157); // world (43, 43): 3 px from the vertex (40, 40)
            canvas.Move(100, 100);
            canvas.Click(100, 100); // nothing within 5 px

            var points = layer.GetFeatures(null).Select(f => f.Geometry).OfType<XPoint>().Select(p => p.X + "," + p.Y);
            Assert.Equal(new[] { "40,40", "100,100" }, points);
        }

        /// <summary> A project whose layer holds points at (h, h) with their HEIGHT h: 5.5, 40 and 12. </summary>
        static MelteDor.Project.Project ProjectWithTrees(out VectorLayer layer)
        {
            layer = new VectorLayer(LayerType.Point) { Name = "trees", DataProvider = new FeatureMemoryProvider() };
            var table = DataProvider.Features.FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("HEIGHT", typeof(double), 0); // a shapefile's N column is read as double
            foreach (double h in new[] { 5.5, 40, 12 })
            {
                var row = table.Rows.NewRow();
                row.Geometry = new XPoint(h, h);
                row.SetColumnsValues(new object[] { h });
                table.Rows.AddRow(row);
            }
            ((FeatureMemoryProvider)layer.DataProvider).SetFeatureDataTable(table);
            var canvas = new TestCanvas { Size = new Size(200, 200) };
            canvas.Map.Layers.Add(layer);
            return new MelteDor.Project.Project { Canvas = canvas };
        }

        /// <summary> FFilterItem as the Filters panel opens it (new or Edit): the HEIGHT attribute, a value, OK. </summary>
        static LayerFilterItem EditFilterItem(MelteDor.Project.Project project, LayerFilterItem item, decimal value)
        {
            using (var dlg = new FFilterItem())
            {
                dlg.Init(project, item);
                dlg.Show();
                var layer = (global::DevExpress.XtraEditors.ComboBoxEdit)dlg.Controls.Find("cbLayer", true).Single();
                var attribute = (global::DevExpress.XtraEditors.ComboBoxEdit)dlg.Controls.Find("cbAttribute", true).Single();
                if (item == null)
                {
                    layer.SelectedIndex = 0;
                    attribute.SelectedIndex = 0;
                }
                Assert.Equal("HEIGHT", attribute.Text);
                ((global::DevExpress.XtraEditors.SpinEdit)dlg.Controls.Find("seValue", true).Single()).Value = value;
                dlg.AcceptButton.PerformClick();
                return dlg.FilterItem;
            }
        }

        [Fact]
        public void FilterOnANumberColumnKeepsItsValueAndShowsTheMatchingFeatures()
        {
            VectorLayer layer;
            var project = ProjectWithTrees(out layer);
            var filter = new LayerFilter { Name = "tall", Active = true };
            filter.Items.Add(EditFilterItem(project, null, 12));
            project.Filters.Add(filter);
            Assert.Equal(12.0, filter.Items[0].Value);

            // Filters panel -> Edit: the stored attribute is shown and kept.
            EditFilterItem(project, filter.Items[0], 40);
            Assert.Equal("HEIGHT", filter.Items[0].ColumnName);
            Assert.Equal(40.0, ((XPoint)Assert.Single(project.Map.GetLayerFeaturesReadOnly(layer, null)).Geometry).X);
        }

        [Fact]
        public void FindingANumberKeepsTheRowsHoldingIt()
        {
            VectorLayer layer;
            var project = ProjectWithTrees(out layer);
            using (var grid = new FeatureDataGrid())
            using (var panel = new DockPanel())
            {
                // As FMDIMap.layersHolder_ShowAttributesRequests builds the table panel.
                grid.ParentPanel = panel;
                grid.GlobalInit(project);
                grid.InitForLayer(layer);
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    FFind dlg = Application.OpenForms.OfType<FFind>().FirstOrDefault();
                    if (dlg == null) return;
                    timer.Stop();
                    // All columns, "Value number" 40, OK.
                    ((global::DevExpress.XtraEditors.CheckEdit)dlg.Controls.Find("rbValueNumber", true).Single()).Checked = true;
                    dlg.Controls.Find("elValueNumber", true).Single().Text = "40";
                    dlg.AcceptButton.PerformClick();
                };
                timer.Start();
                Call(grid, "rbtnFind_ItemClick", null, null);

                var view = (global::DevExpress.XtraGrid.Views.Grid.GridView)typeof(FeatureDataGrid).GetField("grdView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                Assert.Equal(1, view.RowCount);
                Assert.Equal(40.0, ((XPoint)((DataProvider.Features.IFeatureDataRow)view.GetRow(0).GetType().GetProperty("Row").GetValue(view.GetRow(0))).Geometry).X);
            }
        }
    }
}
