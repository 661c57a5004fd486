/*
 * Drives the map control the way a user would. TestCanvas raises its protected mouse and paint
 * handlers directly, and NewCanvas gives each test a 200 x 200 canvas whose selected layer is one
 * editable memory layer, optionally filled with features. Each test sets a selection mode and an
 * adding shape, feeds clicks, moves and drags in screen pixels, then reads the resulting viewport,
 * features, selection or measure in world units. Only the rectangle test shows a real form and
 * sends real input through ProjectFileTests.Xdotool, waiting on window messages with Until. The
 * grid test draws the grid into a bitmap with no canvas at all.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataProvider.Features;
using DataProvider.Providers;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Evsanex.Tests.ProjectFile;
using GisRenderer.Layer;
using VectorData.Geometry;
using Xunit;
using Canvas = global::VectorCanvas.VectorCanvas;

namespace Evsanex.Tests.VectorCanvasTests
{
    /// <summary> The map control driven by mouse events: zoom box, drawing, measuring, box selection, vertex move; copy and paste. </summary>
    public class VectorCanvasTests
    {
        /// <summary> Raises the control's own mouse events; it counts as focused, as it would be under the user's mouse. </summary>
        class TestCanvas : Canvas
        {
            public override bool Focused { get { return true; } }
            /// <summary>
            /// A press reports one click and a move reports none; Move passes no button unless a
            /// drag is meant.
            /// </summary>
            public void Down(int x, int y, MouseButtons b = MouseButtons.Left) { OnMouseDown(new MouseEventArgs(b, 1, x, y, 0)); }
            public void Move(int x, int y, MouseButtons b = MouseButtons.None) { OnMouseMove(new MouseEventArgs(b, 0, x, y, 0)); }
            public void Up(int x, int y, MouseButtons b = MouseButtons.Left) { OnMouseUp(new MouseEventArgs(b, 1, x, y, 0)); }
            /// <summary>
            /// A click is a press and a release at the same pixel, with no move between them.
            /// </summary>
            public void Click(int x, int y, MouseButtons b = MouseButtons.Left) { Down(x, y, b); Up(x, y, b); }
            public void PaintTo(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        /// <summary> 200 x 200 px showing world 0..200 at 1 unit per pixel: screen (x, y) is world (x, 200 - y). </summary>
        static TestCanvas NewCanvas(out VectorLayer layer, params AbstractGeometry[] geometries)
        {
            var canvas = new TestCanvas { Size = new Size(200, 200) };
            // Centre (100, 100) at 1 unit per pixel puts world 0..200 across the 200 px control.
            canvas.Map.Spatial.SetViewPort(100, 100, 1);
            // A Mixed layer takes points, lines and polygons alike.
            layer = new VectorLayer(LayerType.Mixed) { Name = "mem", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(layer);
            layer.Editable = true;
            canvas.Map.SelectedLayer = layer;
            foreach (var g in geometries)
                layer.EditableDataProvider.AddFeature(g);
            return canvas;
        }

        static XLineString Line(params double[] xy)
        {
            var l = new XLineString();
            for (int i = 0; i < xy.Length; i += 2)
                l.Vertices.Add(new XCoordinate(xy[i], xy[i + 1]));
            return l;
        }

        [Fact]
        public void ZoomBoxSetsTheViewportToTheBox()
        {
            VectorLayer layer;
            var canvas = NewCanvas(out layer);
            canvas.SelectionMode = Canvas.Mode.ModeZoomToBox;
            canvas.Down(20, 90);
            // The move carries the left button, so it drags the box out.
            canvas.Move(80, 70, MouseButtons.Left);
            canvas.Up(120, 40); // world box (20, 110) - (120, 160)

            // The press at (20, 90) is world (20, 110) and the release at (120, 40) is world (120,
            // 160), so the centre is ((20 + 120) / 2, (110 + 160) / 2) = (70, 135).
            Assert.Equal(70, canvas.Map.Spatial.Center.X, 6);
            Assert.Equal(135, canvas.Map.Spatial.Center.Y, 6);
            // The box is 100 wide and 50 high; the expected 0.5 fits the wider side, while 50 /
            // 200 = 0.25 would leave part of the width off screen.
            Assert.Equal(0.5, canvas.Map.Spatial.PixelSize, 6); // 100 world units over 200 px
        }

        [Fact]
        public void DrawingAPolygonAddsItToTheSelectedLayer()
        {
            VectorLayer layer;
            var canvas = NewCanvas(out layer);
            canvas.SelectionMode = Canvas.Mode.ModeAddObject;
            canvas.ModeAddingEx = Canvas.ModeAdding.Polygon;
            // Screen (20, 180), (120, 180) and (120, 80) are world (20, 20), (120, 20) and (120,
            // 120); the buttonless move in between adds no vertex.
            canvas.Click(20, 180);
            canvas.Move(100, 150);
            canvas.Click(120, 180);
            canvas.Click(120, 80);
            canvas.Click(120, 80, MouseButtons.Right); // right click ends a polygon

            var polygon = Assert.IsType<XPolygon>(Assert.Single(layer.GetFeatures(null)).Geometry);
            // Distinct and sorting make the check independent of where the ring starts, its
            // direction, the closing vertex and any vertex repeated by the final right click.
            var vertices = polygon.ExteriorRing.Vertices.Select(v => (v.X, v.Y)).Distinct().OrderBy(v => v).ToList();
            Assert.Equal(new[] { (20.0, 20.0), (120.0, 20.0), (120.0, 120.0) }, vertices);
            Assert.Equal(1, canvas.Selection.Count); // the new polygon is selected
        }

        /// <summary> Handles the window messages until done holds, for 5 s at most. </summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void RectangleParametersWindowShowsItsButtonsAndDrawsTheTypedSize()
        {
            VectorLayer layer;
            var canvas = NewCanvas(out layer);
            canvas.SelectionMode = Canvas.Mode.ModeAddObject;
            canvas.ModeAddingEx = Canvas.ModeAdding.PolygonRectangle;
            using (var form = new Form { ClientSize = canvas.Size })
            {
                form.Controls.Add(canvas);
                form.Show();
                Application.DoEvents();
                // A click with Shift held on world (50, 50) opens the drawing parameters beside the map; Shift is
                // let go once the click is handled, as the creator reads the keyboard then.
                ProjectFileTests.Xdotool(canvas, new Point(50, 150), "keydown shift click 1");
                Form dlg = null;
                // This waits, by Name, for the parameters window to be visible; if it never
                // appears, Until gives up after 5 s and the code below fails on dlg.
                Until(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FCreatorParameters")) != null && dlg.Visible);
                ProjectFileTests.Xdotool(canvas, new Point(50, 150), "keyup shift");
                // This waits until Shift is up again, so it is not held during the steps that
                // follow.
                Until(() => Control.ModifierKeys == Keys.None);
                Control ok = dlg.Controls.Find("btnOk", true).Single();
                // The OK button's screen rectangle, mapped into the window's client coordinates,
                // must lie inside the client area, so the button is not cut off.
                Assert.True(dlg.ClientRectangle.Contains(dlg.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));
                var grid = (VGridControl)dlg.Controls.Find("vgrdList", true).Single();
                foreach (EditorRow row in grid.Rows)
                    grid.SetCellValue(row, 0, row.Properties.Caption == global::VectorCanvas.Properties.ResourceText.col_width ? 30m : 20m);
                ((Button)ok).PerformClick();
            }
            XBox box = Assert.Single(layer.GetFeatures(null)).Geometry.GetBoundingBox();
            // The rectangle starts at the clicked world point (50, 50): a width of 30 along x
            // gives 50..80, and a height of 20 gives y 30..50, below the click in world
            // coordinates.
            Assert.Equal((50.0, 30.0, 80.0, 50.0), (box.Left, box.Min.Y, box.Right, box.Max.Y));
        }

        [Fact]
        public void MeasuringALineReportsItsLength()
        {
            VectorLayer layer;
            var canvas = NewCanvas(out layer);
            // The value stays -1 if MeasureChanged is never raised, which fails the check.
            double length = -1;
            canvas.MeasureChanged += (s, e) => length = e.Length;
            canvas.SelectionMode = Canvas.Mode.ModeMeasurement;
            canvas.ModeAddingEx = Canvas.ModeAdding.Line;
            // Screen (20, 100) is world (20, 100) and screen (50, 60) is world (50, 140); the
            // buttonless move adds no point.
            canvas.Click(20, 100);
            canvas.Move(40, 80);
            canvas.Click(50, 60);
            // The right click ends the line, whose points differ by 30 in x and 40 in y, so its
            // length is sqrt(30 * 30 + 40 * 40) = 50.
            canvas.Click(50, 60, MouseButtons.Right);

            // The selected layer is redrawn and the canvas painted once into an off-screen bitmap
            // before the length is checked.
            canvas.StartRedrawing();
            canvas.RefreshSelectedLayerMapAndWait();
            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
                canvas.PaintTo(g);
            Assert.Equal(50, length, 6); // (20, 100) - (50, 140)
        }

        [Fact]
        public void BoxSelectionSelectsTheFeaturesInside()
        {
            VectorLayer layer;
            // The features are a point at (30, 30), a line from (40, 40) to (60, 60), a point at
            // (150, 150) and a line from (150, 20) to (190, 20); only the first two lie inside the
            // box from (10, 10) to (100, 100).
            var canvas = NewCanvas(out layer, new XPoint(30, 30), Line(40, 40, 60, 60), new XPoint(150, 150), Line(150, 20, 190, 20));
            canvas.SelectionMode = Canvas.Mode.ModeSelection;
            canvas.ModeAddingEx = Canvas.ModeAdding.PolygonRectangle;
            // In selection mode with PolygonRectangle, the box is set by two clicks rather than by
            // a drag.
            canvas.Click(10, 190);   // world (10, 10)
            canvas.Move(100, 100);
            canvas.Click(100, 100);  // world (100, 100)

            // Features are told apart by the left edge of their bounding box: 30 for the point and
            // 40 for the line.
            var selected = canvas.Selection.DataProvider.GetFeatures().Select(f => f.Geometry.GetBoundingBox().Min.X).OrderBy(x => x);
            Assert.Equal(new[] { 30.0, 40.0 }, selected);
        }

        [Fact]
        public void CopiedFeaturesThatFitTheSelectedLayerArePastedIntoIt()
        {
            VectorLayer source;
            var canvas = NewCanvas(out source, Line(0, 0, 10, 10), new XPoint(5, 5));
            foreach (IFeatureDataRow row in source.GetFeatures(null))
                canvas.SelectFeature(row, null);
            canvas.ClipBoardCopy();

            // The target takes only lines, and it becomes the selected layer the paste goes into.
            var target = new VectorLayer(LayerType.Line) { Name = "lines", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(target);
            target.Editable = true;
            canvas.Map.SelectedLayer = target;
            canvas.ClipBoardPaste();

            // The point does not fit a line layer and is left out.
            var pasted = Assert.IsType<XLineString>(Assert.Single(target.GetFeatures(null)).Geometry);
            Assert.Equal(new[] { new XCoordinate(0, 0), new XCoordinate(10, 10) }, pasted.Vertices);
        }

        [Fact]
        public void DraggingAVertexInPointModeMovesIt()
        {
            VectorLayer layer;
            var canvas = NewCanvas(out layer, Line(20, 20, 100, 20));
            IFeatureDataRow line = layer.GetFeatures(null)[0];
            canvas.SelectFeature(line, null);
            canvas.SelectionMode = Canvas.Mode.ModePoints;
            // Screen (101, 181) is world (101, 19), one pixel off the vertex (100, 20) on each
            // axis, so the press must find the vertex within a small distance.
            canvas.Down(101, 181);  // near world (100, 20)
            canvas.Move(130, 150, MouseButtons.Left);
            canvas.Move(150, 130, MouseButtons.Left);
            // The release at screen (150, 130) is world (150, 70), where the second vertex is
            // expected, while the first stays in place.
            canvas.Up(150, 130);

            var moved = (XLineString)layer.GetFeature(line.Id).Geometry;
            Assert.Equal(new XCoordinate(20, 20), moved.Vertices[0]);
            Assert.Equal(150, moved.Vertices[1].X, 6);
            Assert.Equal(70, moved.Vertices[1].Y, 6);
        }

        [Fact]
        public void DraggingTheTopHandleOfAHorizontalLineKeepsItsVertices()
        {
            VectorLayer layer;
            // The line lies at world y 100, which is also screen y 100, so its bounding box has
            // zero height.
            var canvas = NewCanvas(out layer, Line(40, 100, 160, 100));
            IFeatureDataRow line = layer.GetFeatures(null)[0];
            canvas.SelectFeature(line, null);
            canvas.SelectionMode = Canvas.Mode.ModeObjects;
            canvas.Down(100, 97);  // top resize handle of the flat box at screen y 100
            // The handle is dragged 7 px up, and both vertices are expected to come out unchanged.
            canvas.Move(100, 90, MouseButtons.Left);
            canvas.Up(100, 90);

            var after = (XLineString)layer.GetFeature(line.Id).Geometry;
            Assert.Equal(new XCoordinate(40, 100), after.Vertices[0]);
            Assert.Equal(new XCoordinate(160, 100), after.Vertices[1]);
        }

        [Fact]
        public void PixelGridAlsoDrawsTheLinesBetweenTheEdgeAndTheOrigin()
        {
            // With origin 100 and spacing 40, the lines fall at 20, 60, 100, 140 and 180; x = 20
            // and y = 60 lie between the image edge and the origin.
            var grid = new global::VectorCanvas.Grid { Enabled = true, Color = Color.Black, OriginX = 100, OriginY = 100 }; // spacing 40
            var map = new global::GisRenderer.Map { Size = new Size(200, 200) };
            // A new 200 x 200 bitmap starts fully transparent, so any pixel with alpha above 0 was
            // drawn by the grid.
            using (var bmp = new Bitmap(200, 200))
            {
                using (var g = Graphics.FromImage(bmp))
                    grid.Draw(g, map);
                // Checking pixels 19 to 21 allows one pixel either side of the expected line.
                Assert.True(Enumerable.Range(19, 3).Any(x => bmp.GetPixel(x, 150).A > 0));  // vertical line at x = 20
                Assert.True(Enumerable.Range(59, 3).Any(y => bmp.GetPixel(150, y).A > 0));  // horizontal line at y = 60
            }
        }
    }
}
