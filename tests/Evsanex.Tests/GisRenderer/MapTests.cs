/*
 * These tests render a Map to a bitmap and check pixel colours at known world positions, and they
 * also check undo and redo through UndoBuffer. NewMap and AddLayer set up a 100 x 100 map with 1
 * world unit per pixel and an in-memory editable layer that is also the selected layer. Image rows
 * grow downward, so world point (x, y) lands on pixel (x, 100 - y). The expected colours
 * (LightBlue fill, Blue points, White background) are the ones the default styles give on this
 * map.
 */
using System.Drawing;
using System.IO;
using DataProvider.Providers;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Raster;
using GisRenderer.Rules;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.GisRenderer
{
    /// <summary> Map: rendering a vector layer and a world-file raster, undoable edits. </summary>
    public class MapTests
    {
        /// <summary> A 100 x 100 px map showing world 0..100 at 1 unit per pixel. </summary>
        static Map NewMap()
        {
            var map = new Map();
            map.Size = new Size(100, 100);
            // The centre is (50, 50), the pixel size is 1 and the map is 100 px wide, so world
            // 0..100 is shown on both axes. For example, world (25, 25) is drawn at pixel (25,
            // 75).
            map.Spatial.SetViewPort(50, 50, 1);
            return map;
        }

        static VectorLayer AddLayer(Map map)
        {
            var layer = new VectorLayer(LayerType.Mixed) { Name = "mem" };
            layer.DataProvider = new FeatureMemoryProvider();
            map.Layers.Add(layer);
            // The undo test calls map.AddGeometry without a layer, and the assertions expect the
            // feature in this selected layer.
            map.SelectedLayer = layer;
            return layer;
        }

        /// <summary>
        /// The ring is closed by repeating its first vertex. The square spans x..x+size and
        /// y..y+size.
        /// </summary>
        static XPolygon Square(double x, double y, double size)
        {
            var p = new XPolygon();
            foreach (var c in new[] { new XCoordinate(x, y), new XCoordinate(x + size, y), new XCoordinate(x + size, y + size), new XCoordinate(x, y + size), new XCoordinate(x, y) })
                p.ExteriorRing.Vertices.Add(c);
            return p;
        }

        [Fact]
        public void GetImageDrawsPolygonAndPointAtTheirPlace()
        {
            var map = NewMap();
            var layer = AddLayer(map);
            layer.EditableDataProvider.AddFeature(Square(10, 10, 30));
            layer.EditableDataProvider.AddFeature(new XPoint(70, 70));

            using (Bitmap img = map.GetImage(true, false, false, true))
            {
                // The square covers world 10..40 on both axes, so pixel (25, 75) lies inside it.
                Assert.Equal(Color.LightBlue.ToArgb(), img.GetPixel(25, 75).ToArgb()); // world (25, 25), inside the polygon
                Assert.Equal(Color.Blue.ToArgb(), img.GetPixel(70, 30).ToArgb());      // world (70, 70), the point
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(50, 50).ToArgb());     // background
            }
        }

        [Fact]
        public void OffsetLayerIsPrintedWhereItIsShown()
        {
            var map = NewMap();
            var layer = AddLayer(map);
            layer.EditableDataProvider.AddFeature(Square(10, 10, 30));
            // The square is stored at 10..40 and drawn 50 units to the right, at 60..90. So pixel
            // (75, 75) is filled and its stored place, pixel (25, 75), stays white.
            layer.OffsetX = 50;
            // forceAllData, as FPrintEx renders the page
            using (Bitmap img = map.GetImage(true, false, true, true))
            {
                Assert.Equal(Color.LightBlue.ToArgb(), img.GetPixel(75, 75).ToArgb()); // world (75, 25), shifted square
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(25, 75).ToArgb());     // stored place stays empty
            }
        }

        [Fact]
        public void DisabledSymbolRuleDoesNotFillThePolygon()
        {
            var map = NewMap();
            var layer = AddLayer(map);
            var provider = (FeatureMemoryProvider)layer.DataProvider;
            provider.AddColumn("KIND", typeof(int), 0);
            provider.AddFeature(new object[] { 1 }, Square(10, 10, 30));
            var red = new Bitmap(4, 4) { Tag = "disabled-red" }; // brushes are cached by symbol Tag
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            // The polygon style's rule would give KIND = 1 a red symbol fill. Enabled = false must
            // leave the default fill.
            var style = layer.GetStyleForObject(AbstractGeometry.EGeometryType.Polygon);
            style.UseRules = true;
            style.Rules.Add(new Rule("KIND", typeof(int), 1, Rule.EValueType.Symbol, Rule.EOperator.Eq, "red") { ValueResultImg = red, Enabled = false });
            using (Bitmap img = map.GetImage(true, false, false, true))
                Assert.Equal(Color.LightBlue.ToArgb(), img.GetPixel(25, 75).ToArgb()); // world (25, 25), not the disabled red
        }

        [Fact]
        public void AddUpdateRemoveAreUndoneAndRedone()
        {
            var map = NewMap();
            var layer = AddLayer(map);
            // Add, update and remove each leave one undo action, so the reverts below undo them
            // newest first.
            var row = map.AddGeometry(this, new XPoint(1, 1), null, null);
            row.Geometry = new XPoint(5, 5);
            map.UpdateFeature(this, row);
            map.RemoveFeature(this, row);
            Assert.Empty(layer.GetFeatures(null));

            // Undoing the remove brings back the feature as it was last updated, at X = 5.
            map.UndoBuffer.DoRevertAction(); // remove undone
            var back = Assert.Single(layer.GetFeatures(null));
            Assert.Equal(5, ((XPoint)back.Geometry).X);
            map.UndoBuffer.DoRevertAction(); // update undone
            Assert.Equal(1, ((XPoint)Assert.Single(layer.GetFeatures(null)).Geometry).X);
            map.UndoBuffer.DoRevertAction(); // add undone
            Assert.Empty(layer.GetFeatures(null));

            // The first two redos re-apply the add and the update, giving X = 5. The third redo
            // removes the feature again.
            map.UndoBuffer.DoRedoAction();
            map.UndoBuffer.DoRedoAction();
            Assert.Equal(5, ((XPoint)Assert.Single(layer.GetFeatures(null)).Geometry).X);
            map.UndoBuffer.DoRedoAction();
            Assert.Empty(layer.GetFeatures(null));
        }

        [Fact]
        public void WorldFileRasterIsDrawnAtItsPlace()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gisrenderer-raster-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string tif = Path.Combine(dir, "red.tif");
            using (var bmp = new Bitmap(10, 10))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                // FreeImage writes the red 10 x 10 image as a TIFF, next to which the world file
                // is placed.
                using (var fi = new FreeImageAPI.FreeImageBitmap(bmp))
                    fi.Save(tif, FreeImageAPI.FREE_IMAGE_FORMAT.FIF_TIFF, FreeImageAPI.FREE_IMAGE_SAVE_FLAGS.DEFAULT);
            }
            // 1 unit per pixel, top-left corner at world (20, 80)
            File.WriteAllLines(Path.Combine(dir, "red.tfw"), new[] { "1", "0", "0", "-1", "20", "80" });

            var map = NewMap();
            // The layer is built from the .tif path alone. Its placement comes from the .tfw of
            // the same base name.
            map.Layers.Add(new RasterLayer(map, "red", tif, false));

            using (Bitmap img = map.GetImage(true, false, false, true))
            {
                // The raster covers world x 20..30 and y 70..80, which is pixels x 20..30 and y
                // 20..30. So (25, 25) is red, and (15, 25) lies left of the raster.
                Assert.Equal(Color.Red.ToArgb(), img.GetPixel(25, 25).ToArgb());   // world (25, 75)
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(50, 50).ToArgb());
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(15, 25).ToArgb()); // left of the raster
            }
            Directory.Delete(dir, true);
        }
    }
}
