/*
 * Drives the map canvas, the map tab, its dialogs and the attribute table directly, then checks
 * the features, rows and layout that result. Small helpers build a 200 x 200 canvas with an
 * in-memory editable layer. Others make lines and squares from coordinate lists and give the x,y
 * text of a line's vertices. Reflection helpers reach private handlers and fields by name, so a
 * renamed member fails at run time with a null reference. Most facts need no window, because mouse
 * input is raised on the canvas itself. The shortcut and ribbon-scroll facts use RunMain, Map and
 * Xdotool from ProjectFileTests, which run the main window and send real input through the X
 * server.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataProvider.Providers;
using DevExpress.XtraBars;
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
using static Evsanex.Tests.ProjectFile.ProjectFileTests;
using Canvas = global::VectorCanvas.VectorCanvas;

namespace Evsanex.Tests.Editing
{
    /// <summary> Editing and table jobs of the map tab: join, cut, conversion, dock layout, library component, snapping, table search and "only selected";
    /// a shortcut over the map and the page of its commands in the main window. </summary>
    public class EditingTests
    {
        /// <summary> Raises the control's own mouse events; it counts as focused, as it would be under the user's mouse. </summary>
        class TestCanvas : Canvas
        {
            /// <summary>
            /// The canvas is never shown, so it never gets real focus; returning true lets code
            /// that checks Focused treat the raised mouse events as the user's.
            /// </summary>
            public override bool Focused { get { return true; } }
            /// <summary>
            /// A move with no button pressed; facts call it before Click when the canvas should see
            /// the pointer arrive at the spot, as it would from a real mouse.
            /// </summary>
            public void Move(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }
            /// <summary>
            /// Down and then up at the same pixel, each with a click count of 1; the button
            /// defaults to left.
            /// </summary>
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
            // Centre at world (100, 100), with 1 as the third argument, giving the mapping of the
            // summary: screen (70, 190) is world (70, 10).
            canvas.Map.Spatial.SetViewPort(100, 100, 1);
            // A new memory provider on each call, so every fact starts from an empty layer of its
            // own.
            layer = new VectorLayer(type) { Name = "mem", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(layer);
            layer.Editable = true;
            // Makes this layer the map's selected layer, the one the canvas edits in these facts.
            canvas.Map.SelectedLayer = layer;
            foreach (var g in geometries)
                layer.EditableDataProvider.AddFeature(g);
            // Every feature the layer returns is selected, since join and cut act on the
            // selection; with no geometries given, the selection is empty.
            canvas.SelectFeatures(layer.GetFeatures(null));
            return canvas;
        }

        /// <summary>
        /// Turns (x, y) pairs into vertices in order, e.g. Line(10, 10, 50, 10) is the segment from
        /// (10, 10) to (50, 10); an odd count of numbers throws at the last x.
        /// </summary>
        static XLineString Line(params double[] xy)
        {
            var l = new XLineString();
            for (int i = 0; i < xy.Length; i += 2)
                l.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return l;
        }

        /// <summary>
        /// Corners go counter-clockwise from (x0, y0) when x0 &lt; x1 and y0 &lt; y1; the first
        /// corner is not repeated, so the ring holds 4 vertices, as the property panel fact counts.
        /// </summary>
        static XPolygon Square(double x0, double y0, double x1, double y1)
        {
            var ring = new XLineRing();
            ring.Vertices.AddRange(Line(x0, y0, x1, y0, x1, y1, x0, y1).Vertices);
            return new XPolygon(ring);
        }

        /// <summary>
        /// Only line-like geometries pass the cast; a point throws InvalidCastException. Each
        /// vertex becomes x,y with the numbers' default formatting, joined by spaces.
        /// </summary>
        static string Xy(AbstractGeometry g)
        {
            return string.Join(" ", ((AbstractLineGeometry)g).ToLineString().Vertices.Select(v => v.X + "," + v.Y));
        }

        /// <summary>
        /// Finds a non-public instance method on the object's runtime type by name and invokes it;
        /// a missing name gives a null reference, two overloads of the name an
        /// AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Reads a non-public instance field as found on the object's runtime type and casts it to
        /// T; a wrong T throws InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void JoiningTwoLinesChainsThemAtTheirNearestEnds()
        {
            VectorLayer layer;
            // The nearest ends are (50, 10) of the first line and (51, 11) of the second, about
            // 1.41 apart; the second line is reversed so that (51, 11) follows (50, 10) and the
            // result ends at (90, 40).
            var canvas = NewCanvas(LayerType.Line, out layer, Line(10, 10, 50, 10), Line(90, 40, 51, 11));
            canvas.JoinObjects(); // rbtnEditJoin

            // Assert.Single also proves that the two features became one.
            Assert.Equal("10,10 50,10 51,11 90,40", Xy(Assert.Single(layer.GetFeatures(null)).Geometry));
        }

        [Fact]
        public void JoiningAGeneralPolygonLeavesBothPolygonsUnchanged()
        {
            VectorLayer layer;
            // The squares overlap on 100..120 in both axes; the first is wrapped as an
            // XPolygonGeneral built from its exterior ring.
            var canvas = NewCanvas(LayerType.Polygon, out layer,
                new XPolygonGeneral(Square(20, 20, 120, 120).ExteriorRing), Square(100, 100, 180, 180));
            canvas.JoinObjects(); // rbtnEditJoin; a polygon with a cut hole is an XPolygonGeneral

            // Both features remain: the join neither merged nor removed them.
            Assert.Equal(2, layer.GetFeatures(null).Count);
        }

        [Fact]
        public void CuttingAPolygonAlongALineGivesTwoPolygons()
        {
            VectorLayer layer;
            // A 100 x 100 square, area 10000.
            var canvas = NewCanvas(LayerType.Polygon, out layer, Square(20, 20, 120, 120));
            canvas.SelectionMode = Canvas.Mode.ModeCutObjects; // rbtnEditCut
            // The cut runs at x = 70 from below the square to above it, so it crosses it fully.
            canvas.Click(70, 190);  // world (70, 10)
            // The pointer reaches the end point before it is clicked, as with a real mouse.
            canvas.Move(70, 10);
            canvas.Click(70, 10);   // world (70, 190)

            // Sorted so the order of the two features does not matter; x = 70 splits the square
            // into two 50 x 100 halves of 5000 each.
            var areas = layer.GetFeatures(null).Select(f => ((AbstractRegionGeometry)f.Geometry).Area).OrderBy(a => a);
            Assert.Equal(new[] { 5000.0, 5000.0 }, areas);
        }

        /// <summary> A map tab, set up as FMDIMap.OpenProject does, whose editable layer holds a 10 x 10 square, selected. </summary>
        static FMDIMap MapTabWithASquare(out VectorLayer layer)
        {
            // ProgramCore.This is static; it is made only when no earlier fact has made it, and
            // the map tab expects it set.
            if (ProgramCore.This == null) ProgramCore.This = new ProgramCore();
            var map = new FMDIMap();
            // vCnv is the tab's non-public canvas property; the project is built on that same
            // canvas, so the tab and the project edit one map.
            var canvas = (Canvas)typeof(FMDIMap).GetProperty("vCnv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map);
            map.Project = new MelteDor.Project.Project { Canvas = canvas };
            ((PropertyList)map.Controls.Find("propList", true).Single()).Project = map.Project;
            // A Mixed layer can hold the polygon and the line the conversion turns it into.
            layer = new VectorLayer(LayerType.Mixed) { Name = "mem", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(layer);
            layer.Editable = true;
            canvas.Map.SelectedLayer = layer;
            layer.EditableDataProvider.AddFeature(Square(0, 0, 10, 10));
            // The selected square is the input both to the conversion and to the property panel.
            canvas.SelectFeatures(layer.GetFeatures(null));
            return map;
        }

        [Fact]
        public void ConvertingAPolygonToLinesGivesItsClosedOutline()
        {
            VectorLayer layer;
            using (var map = MapTabWithASquare(out layer))
            {
                // The handler is invoked directly through reflection, with a null sender and null
                // event args.
                Call(map, "rbtnEditConvToLines_ItemClick", null, null);

                // The polygon is replaced: the layer holds a single feature, now a line string.
                var line = Assert.IsType<XLineString>(Assert.Single(layer.GetFeatures(null)).Geometry);
                // Four corners, plus the first corner repeated at the end, close the outline.
                Assert.Equal(5, line.Vertices.Count);
                // Compares the first and last vertices as x,y text.
                Assert.Equal(line.Vertices[0].X + "," + line.Vertices[0].Y, line.Vertices[4].X + "," + line.Vertices[4].Y);
            }
        }

        static System.Collections.Generic.IEnumerable<global::DevExpress.XtraVerticalGrid.Rows.BaseRow> AllRows(System.Collections.Generic.IEnumerable<global::DevExpress.XtraVerticalGrid.Rows.BaseRow> rows)
        {
            // Depth-first: each row, then its children recursively, so nested rows such as the
            // coordinate list are found at any depth.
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
                // Matched by its caption from the resource texts, so the lookup follows the UI
                // language in use.
                var points = AllRows(grid.Rows).Single(r => r.Properties.Caption == MelteDor.Properties.ResourceTexts.points);
                // Opened as the user would, before its child rows are counted.
                points.Expanded = true;
                // One child row for each vertex of the square's four-corner ring.
                Assert.Equal(4, points.ChildRows.Count());
            }
        }

        [Fact]
        public void DockLayoutOfAClosedMapComesBackInTheNextOne()
        {
            // ProgramCore.This is made only if no earlier fact made it.
            if (ProgramCore.This == null) ProgramCore.This = new ProgramCore();
            // The layout files in the user's settings folder are put back afterwards.
            string[] files = { FMDIMap.DockManagerSettingXml, Path.Combine(global::VeldaZa.Tools.Tools.getSettingsFolder(), "rb_map.xml") };
            // Each file's bytes, or null when the file did not exist; the finally block writes
            // them back or deletes the file accordingly.
            byte[][] kept = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
            try
            {
                using (var map = new FMDIMap())
                {
                    // The tab gets a project on its own canvas before its closing handler runs.
                    map.Project = new MelteDor.Project.Project { Canvas = (Canvas)typeof(FMDIMap).GetProperty("vCnv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(map) };
                    // With the legend item unchecked, the next tab is expected to come up with
                    // panLegend hidden.
                    Field<BarCheckItem>(map, "rbtnViewLegend2").Checked = false; // View: no legend
                    Field<DockPanel>(map, "panelContainer3").Width = 260;
                    // Called directly with a user close that is not cancelled; the tab is then
                    // disposed by the using block.
                    Call(map, "FMDIMap_FormClosing", map, new FormClosingEventArgs(CloseReason.UserClosing, false)); // saves the layout
                }
                using (var map = new FMDIMap())
                {
                    // The Load handler of a fresh tab reads the files written above.
                    Call(map, "FMDIMap_Load", map, EventArgs.Empty); // restores it
                    Assert.Equal(DockVisibility.Hidden, Field<DockPanel>(map, "panLegend").Visibility);
                    Assert.False(Field<BarCheckItem>(map, "rbtnViewLegend2").Checked);
                    Assert.Equal(260, Field<DockPanel>(map, "panelContainer3").Width);
                }
            }
            finally
            {
                // Puts back the user's layout files whether or not the assertions passed; a file
                // that did not exist before is removed.
                for (int i = 0; i < files.Length; i++)
                    if (kept[i] != null) File.WriteAllBytes(files[i], kept[i]); else File.Delete(files[i]);
            }
        }

        [Fact]
        public void SetPointRotationShortcutReachesItsHandlerOverTheMap()
        {
            // Counted in the ItemClick handler added below; the key must reach it exactly once.
            int clicked = 0;
            RunMain(main => { main.CreateProject(); return true; },
                main =>
                {
                    FMDIMap map = Map(main);
                    // The map tab opens its project on a timer; returning false makes RunMain try
                    // this step again on the next tick.
                    if (map == null) return false;
                    Field<BarItem>(map, "rbtnUpdateRotation").ItemClick += delegate { clicked++; };
                    // "Set point rotation" has only its shortcut, pressed with the canvas focused.
                    Canvas canvas = map.Project.Canvas;
                    canvas.Focus();
                    // xdotool first moves the real pointer to the canvas centre in screen
                    // coordinates, then presses Ctrl+T.
                    Xdotool(canvas, new Point(canvas.Width / 2, canvas.Height / 2), "key ctrl+t");
                    return true;
                },
                main => true); // the key is handled
            // Checked after RunMain has closed the window; the trailing step gave the key one more
            // 300 ms tick to be handled.
            Assert.Equal(1, clicked);
        }

        [Fact]
        public void MapPageWiderThanTheWindowScrollsToItsLastGroup()
        {
            // Set by the last step: whether the last visible button of the last group lies inside
            // the groups panel on screen.
            bool shown = false;
            RunMain(main => { main.CreateProject(); return true; },
                main =>
                {
                    if (Map(main) == null) return false;
                    // The map page's groups at the window's default size: clicks on the right end of the bar below them.
                    var groups = main.rbCtrl.Controls.OfType<FlowLayoutPanel>().Single();
                    // Twenty left clicks 50 ms apart, 25 px from the right edge and 6 px above the
                    // bottom of the groups panel.
                    Xdotool(groups, new Point(groups.Width - 25, groups.Height - 6), "click --repeat 20 --delay 50 1");
                    return true;
                },
                main => true, // the clicks are handled
                main =>
                {
                    var groups = main.rbCtrl.Controls.OfType<FlowLayoutPanel>().Single();
                    // The tool strip of the last group on the page.
                    var strip = groups.Controls[groups.Controls.Count - 1].Controls.OfType<ToolStrip>().Single();
                    // The last item with Available set, so items hidden from the page are skipped.
                    var last = strip.Items.Cast<ToolStripItem>().Last(i => i.Available);
                    // Both rectangles are in screen coordinates; Contains is true only if the
                    // button lies wholly inside the panel's visible area.
                    shown = groups.RectangleToScreen(groups.ClientRectangle).Contains(strip.RectangleToScreen(last.Bounds));
                    return true;
                });
            Assert.True(shown);
        }

        [Fact]
        public void ComponentFromALibraryIsPlacedWhereClicked()
        {
            // A component made of one horizontal line from (-5, 0) to (5, 0) around its origin.
            var component = new ComponentGeometryDefinition { Name = "cross" };
            component.AddGeometry(Line(-5, 0, 5, 0));
            VectorLayer layer;
            // No geometries are given, so the layer starts empty and nothing is selected.
            var canvas = NewCanvas(LayerType.Mixed, out layer);
            canvas.ActiveGroup = component; // ComponentLibraries: component node focused
            canvas.SelectionMode = Canvas.Mode.ModeAddObject; // rbtnEditAddGroup
            canvas.ModeAddingEx = Canvas.ModeAdding.Group;
            canvas.Click(60, 150); // world (60, 50)

            // The click adds exactly one feature, and it is a geometry group.
            var placed = Assert.Single(layer.GetFeatures(null));
            var group = Assert.IsType<XGeometryGroup>(placed.Geometry);
            // The component's origin lands at the click, (60, 50), so its line spans x = 55..65 at
            // y = 50.
            Assert.Equal("55,50 65,50", Xy(Assert.Single(group.PositionedGeometries())));

            // A click on its line selects the placed component (rbtnSelectModeObjects).
            canvas.Selection.ClearSelection();
            canvas.SelectionMode = Canvas.Mode.ModeObjects;
            canvas.Click(63, 150);
            // The selection holds one feature, matched to the placed one by Id.
            Assert.Equal(placed.Id, Assert.Single(canvas.Selection.DataProvider.GetFeatures()).Id);
        }

        [Fact]
        public void LibraryGroupCannotBeMovedUnderItsOwnSubgroup()
        {
            var project = new MelteDor.Project.Project { Canvas = new Canvas { Size = new Size(100, 100) } };
            var library = new Library { Name = "signs" };
            project.Map.Libraries.Add(library);
            var a = new LibraryGroup(library) { Name = "a" };
            library.RootGroup.GroupList.Add(a);
            var b = new LibraryGroup(library) { Name = "b" };
            // b is a child of a, so making b the parent of a would put a under itself.
            a.GroupList.Add(b);
            using (var dlg = new FLibraryGroup())
            {
                dlg.Init(project, null, null, a); // as ComponentLibraries.ActionItemEdit
                dlg.Show();
                // The user picks "b" in the parent tree.
                typeof(FLibraryGroup).GetMethod("SetPreselectedValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { b });
                // OK is pressed with b picked as the parent; the move must be refused and a left
                // where it was.
                dlg.AcceptButton.PerformClick();
            }
            // a keeps the root as its parent and stays in the root's group list.
            Assert.Same(library.RootGroup, a.ParentGroup);
            Assert.Contains(a, library.RootGroup.GroupList);
        }

        [Fact]
        public void SnappingPutsANewPointOnAVertexWithinTheTolerance()
        {
            VectorLayer layer;
            // The line's vertices are (40, 40) and (150, 40).
            var canvas = NewCanvas(LayerType.Mixed, out layer, Line(40, 40, 150, 40));
            // Clears the selection that NewCanvas made of the line.
            canvas.ClearSelection();
            canvas.Snapping.SnapToPoint = true; // rbtnSnapPointsCore, 5 px
            canvas.SelectionMode = Canvas.Mode.ModeAddObject;
            canvas.ModeAddingEx = Canvas.ModeAdding.Point;
            canvas.Move(43, 157);
            // 3 px along each axis, about 4.24 px in a straight line, within the 5 px tolerance
            // either way, so the point is placed on the vertex.
            canvas.Click(43, 157); // world (43, 43): 3 px from the vertex (40, 40)
            canvas.Move(100, 100);
            // World (100, 100) is 60 units from the line and further from both vertices, so the
            // point stays where it was clicked.
            canvas.Click(100, 100); // nothing within 5 px

            // Only points are read; OfType leaves the line feature out.
            var points = layer.GetFeatures(null).Select(f => f.Geometry).OfType<XPoint>().Select(p => p.X + "," + p.Y);
            Assert.Equal(new[] { "40,40", "100,100" }, points);
        }

        /// <summary> A project whose layer holds points at (h, h) with their HEIGHT h. </summary>
        static MelteDor.Project.Project ProjectWithTrees(out VectorLayer layer, params double[] heights)
        {
            // The memory provider takes the whole table built below, geometries and HEIGHT values
            // alike.
            layer = new VectorLayer(LayerType.Point) { Name = "trees", DataProvider = new FeatureMemoryProvider() };
            var table = DataProvider.Features.FeaturesFactory.CreateFeatureDataTableInstance();
            table.Columns.AddColumn("HEIGHT", typeof(double), 0); // a shapefile's N column is read as double
            foreach (double h in heights)
            {
                var row = table.Rows.NewRow();
                // Ids 0, 1, 2, … follow the order of the heights, because Count is read before the
                // row is added.
                row.Id = table.Rows.Count; // records numbered as a shapefile's
                // The point's X equals its height, so ShownXs can read back which rows a table
                // shows.
                row.Geometry = new XPoint(h, h);
                row.SetColumnsValues(new object[] { h });
                table.Rows.AddRow(row);
            }
            ((FeatureMemoryProvider)layer.DataProvider).SetFeatureDataTable(table);
            // The layer is added to the canvas's map but is not made its selected layer.
            var canvas = new TestCanvas { Size = new Size(200, 200) };
            canvas.Map.Layers.Add(layer);
            return new MelteDor.Project.Project { Canvas = canvas };
        }

        /// <summary> The attribute table of a point layer whose HEIGHT column holds the values, as FMDIMap.layersHolder_ShowAttributesRequests builds it. </summary>
        static FeatureDataGrid NewTable(out VectorLayer layer, params double[] heights)
        {
            // A new DockPanel serves as the grid's ParentPanel, since no window holds the grid.
            var grid = new FeatureDataGrid { ParentPanel = new DockPanel() };
            grid.GlobalInit(ProjectWithTrees(out layer, heights));
            grid.InitForLayer(layer);
            return grid;
        }

        /// <summary> X of the point in each row the table shows. </summary>
        static double[] ShownXs(FeatureDataGrid grid)
        {
            // grdView is the grid's non-public view; RowCount and GetRow follow its current filter
            // and order.
            var view = Field<global::DevExpress.XtraGrid.Views.Grid.GridView>(grid, "grdView");
            // Each row object exposes the feature row through a Row property, read here by
            // reflection; its point's X is the height.
            return Enumerable.Range(0, view.RowCount).Select(i => view.GetRow(i)).Select(r => ((XPoint)((DataProvider.Features.IFeatureDataRow)r.GetType().GetProperty("Row").GetValue(r)).Geometry).X).ToArray();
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
                // A new item starts with nothing chosen, so the first layer and its first
                // attribute are picked; HEIGHT is the only column.
                if (item == null)
                {
                    layer.SelectedIndex = 0;
                    attribute.SelectedIndex = 0;
                }
                // For an existing item, this checks that its stored attribute is the one shown.
                Assert.Equal("HEIGHT", attribute.Text);
                ((global::DevExpress.XtraEditors.SpinEdit)dlg.Controls.Find("seValue", true).Single()).Value = value;
                // OK commits the value; FilterItem is read before the dialog is disposed.
                dlg.AcceptButton.PerformClick();
                return dlg.FilterItem;
            }
        }

        [Fact]
        public void FilterOnANumberColumnKeepsItsValueAndShowsTheMatchingFeatures()
        {
            VectorLayer layer;
            // Points at x = 5.5, 40 and 12, each with that height.
            var project = ProjectWithTrees(out layer, 5.5, 40, 12);
            var filter = new LayerFilter { Name = "tall", Active = true };
            // The value 12 is entered through the spin edit as a decimal.
            filter.Items.Add(EditFilterItem(project, null, 12));
            project.Filters.Add(filter);
            // It is stored as the double 12.0, not as the decimal that the dialog's control holds.
            Assert.Equal(12.0, filter.Items[0].Value);

            // Filters panel -> Edit, the rule's Edit with 40 and OK, then Cancel: the filter keeps 12.
            using (var dlg = new FFilter())
            {
                dlg.Init(project, filter);
                dlg.Show();
                // Polls every 100 ms for the item dialog that greList_EditObject opens, then stops
                // itself, sets 40 and presses OK once.
                var timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    FFilterItem item = Application.OpenForms.OfType<FFilterItem>().FirstOrDefault();
                    if (item == null) return;
                    timer.Stop();
                    ((global::DevExpress.XtraEditors.SpinEdit)item.Controls.Find("seValue", true).Single()).Value = 40;
                    item.AcceptButton.PerformClick();
                };
                timer.Start();
                // The dialog's list rows are instances of its non-public LayerFilterItemWrapper
                // around a filter item; one is built here for the first item.
                object row = Activator.CreateInstance(typeof(FFilter).GetNestedType("LayerFilterItemWrapper", BindingFlags.NonPublic), filter.Items[0]);
                // Raises the edit for that row with a null sender.
                Call(dlg, "greList_EditObject", null, new global::ValvaTo.Forms.Controls.GridEditable.DataEventArgs(row));
                // Cancel on the whole filter dialog must drop the 40 that was accepted in the item
                // dialog.
                dlg.CancelButton.PerformClick();
            }
            // The value is still 12.0 after the cancel.
            Assert.Equal(12.0, filter.Items[0].Value);

            // Filters panel -> Edit: the stored attribute is shown and kept.
            EditFilterItem(project, filter.Items[0], 40);
            Assert.Equal("HEIGHT", filter.Items[0].ColumnName);
            // With the value now 40 and the filter active, the map's read-only features of the
            // layer come down to the single point of height 40.
            Assert.Equal(40.0, ((XPoint)Assert.Single(project.Map.GetLayerFeaturesReadOnly(layer, null)).Geometry).X);
        }

        [Fact]
        public void FindingANumberKeepsTheRowsHoldingIt()
        {
            VectorLayer layer;
            // Three rows, with heights 5.5, 40 and 12.
            using (var grid = NewTable(out layer, 5.5, 40, 12))
            {
                // FFind is opened by the find handler below; the timer fills it in and presses OK.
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
                // Invoked with a null sender and null args once the timer is running, so that the
                // dialog it opens gets answered.
                Call(grid, "rbtnFind_ItemClick", null, null);

                // Only the row whose HEIGHT is 40 remains shown.
                Assert.Equal(new[] { 40.0 }, ShownXs(grid));
            }
        }

        [Fact]
        public void OnlySelectedKeepsTheRowsSelectedOnTheMap()
        {
            VectorLayer layer;
            using (var grid = NewTable(out layer, 5.5, 40, 12, 7))
            {
                // Rows come in the order added: heights 5.5, 40, 12 and 7.
                var features = layer.GetFeatures(null);
                // They are selected out of order, 7 before 40.
                layer.SelectedGeometries.Add(features[3]);
                layer.SelectedGeometries.Add(features[1]);
                Call(grid, "btnSelectSelected_ItemClick", null, null);

                // The table keeps its own row order, 40 then 7, not the order of selection.
                Assert.Equal(new[] { 40.0, 7 }, ShownXs(grid));
            }
        }
    }
}
