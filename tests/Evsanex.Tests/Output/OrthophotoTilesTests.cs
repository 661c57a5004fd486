/*
 * Checks that the orthophoto wizard's tile worker, built and run through reflection, writes each
 * tile of a grid as an image with a world file. It compares every tile pixel with one image of the
 * whole grid drawn by the map itself. The project holds one polygon layer with two features, one
 * of them selected. The worker's settings object is filled by property name, the worker runs
 * directly on the test thread, and the map is resized and redrawn only after it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using DataProvider.Providers;
using GisRenderer;
using GisRenderer.Layer;
using MelteDor.Forms.Dlgs;
using ValvaTo.Tools;
using VectorData.Geometry;
using Xunit;
using Canvas = global::VectorCanvas.VectorCanvas;
using GisProject = MelteDor.Project.Project;

namespace Evsanex.Tests.Output
{
    /// <summary> Job 64: the worker of the orthophoto wizard (FGenerateOrto) renders the map tile by tile with world files. </summary>
    public class OrthophotoTilesTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, so the file count below sees only this
        /// run's output.
        /// </summary>
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "orto_" + Guid.NewGuid().ToString("N"));

        public OrthophotoTilesTests() { Directory.CreateDirectory(m_dir); }

        /// <summary>
        /// Deletes the folder recursively, with every tile and world file the worker wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(m_dir, true); }

        [Fact]
        public void TilesHoldTheirPartOfTheMapWithWorldFiles()
        {
            // 250 x 150 map units at 1 unit per pixel in 100 x 100 px tiles: 3 x 2 tiles; one of the two polygons is selected.
            var project = new GisProject("Test") { Canvas = new Canvas { Size = new Size(200, 200) } };
            Map map = project.Map;
            var layer = new VectorLayer(LayerType.Polygon) { Name = "a", DataProvider = new FeatureMemoryProvider() };
            map.Layers.Add(layer);
            var provider = (FeatureMemoryProvider)layer.DataProvider;
            provider.AddFeature(new Dictionary<string, object>(), new XBox(1020, 2020, 1130, 2120).ToPolygon(), null);
            layer.SelectedGeometries.Add(provider.AddFeature(new Dictionary<string, object>(), new XBox(1150, 2060, 1240, 2140).ToPolygon(), null));

            Type wizard = typeof(FGenerateOrto);
            // The settings type and the worker are non-public nested types of the wizard, so both
            // are created by reflection and the settings are set through property names.
            object data = Activator.CreateInstance(wizard.GetNestedType("WizardData", BindingFlags.NonPublic));
            foreach (var v in new (string, object)[] { ("Project", project), ("MapEnvelope", new XBox(1000, 2000, 1250, 2150)), ("UseMapEnvelope", true),
                ("PixelSize", 1.0), ("ImgWidth", 100), ("ImgHeight", 100), ("OutputFolder", m_dir), ("OutputMask", "orto_{0}") })
                data.GetType().GetProperty(v.Item1).SetValue(data, v.Item2);
            var worker = (AbstractWorker)Activator.CreateInstance(wizard.GetNestedType("GenerateOrtophotomapWorker", BindingFlags.NonPublic), data);
            // RunInner is called directly with a BackgroundWorker that accepts progress reports,
            // so the tiles are on disk when it returns.
            worker.Worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.RunInner();

            // The whole 300 x 200 px grid drawn at once, selected features included.
            map.Size = new Size(300, 200);
            // Centre (1150, 2100) at 1 unit per pixel over 300 x 200 px spans x 1000 to 1300 and y
            // 2000 to 2200, the same area as the 3 x 2 tile grid.
            map.Spatial.SetViewPort(1150, 2100, 1);
            using (Bitmap whole = map.GetImage(true, true, false, true))
            {
                // Pixel (10, 10) lies near (1010, 2190), outside both polygons, and (200, 100)
                // lies at (1200, 2100), inside the selected one, so a blank image fails here.
                Assert.NotEqual(whole.GetPixel(10, 10), whole.GetPixel(200, 100));
                // Six tiles, each written as an image and a world file.
                Assert.Equal(12, Directory.GetFiles(m_dir).Length);
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 2; j++)
                    {
                        // Column i and row j give names such as orto_01x00 for i = 1, j = 0.
                        string name = Path.Combine(m_dir, string.Format("orto_0{0}x0{1}", i, j));
                        // World file lines are pixel width, two zero rotation terms, negative
                        // pixel height, then the top-left x and y. Rows count up from the bottom,
                        // so j = 0 has its top at 2100 and j = 1 at 2200.
                        Assert.Equal(new[] { "1", "0", "0", "-1", (1000 + 100 * i).ToString(), (2100 + 100 * j).ToString() }, File.ReadAllLines(name + ".tfw"));
                        using (var tile = new Bitmap(name + ".tif"))
                            for (int x = 0; x < 100; x++)
                                for (int y = 0; y < 100; y++)
                                {
                                    // Anti-aliased edges may differ by a shade.
                                    Color a = whole.GetPixel(100 * i + x, 100 * (1 - j) + y), b = tile.GetPixel(x, y);
                                    // Tile row j is read from row 1 - j of the whole image because
                                    // image rows run downwards; the summed channel difference may
                                    // be at most 6.
                                    Assert.True(Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B) <= 6, $"tile {i} {j} pixel {x} {y}: {b}, map {a}");
                                }
                    }
            }
        }
    }
}
