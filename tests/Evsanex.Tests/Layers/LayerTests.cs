/*
 * These tests run map-tab commands without a user. Dialogs are created directly and their handlers
 * are invoked through reflection with Call. Modal dialogs are answered by a WinForms Timer whose
 * Tick runs inside the dialog's modal loop. Dragging in the layer tree is replayed as protected
 * mouse-event calls. NewLayer provides a mixed memory layer on a fresh 100 x 100 map, and tests
 * that touch program settings create a ProgramCore first when ProgramSettings.This is still null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataProvider.Providers;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using GisRenderer;
using GisRenderer.Layer;
using MelteDor;
using MelteDor.Controls;
using MelteDor.Forms.Dlgs;
using MelteDor.Tools;
using ShapeFile.Providers;
using ShapeFile.Structure;
using VectorData.Geometry;
using Xunit;

namespace Evsanex.Tests.Layers
{
    /// <summary> Layer commands of the map tab: coordinate transformation, export of a mixed layer to a shapefile, layers dragged in the layer tree. </summary>
    public class LayerTests
    {
        static VectorLayer NewLayer(params AbstractGeometry[] geometries)
        {
            var map = new Map { Size = new Size(100, 100) };
            var layer = new VectorLayer(LayerType.Mixed) { Name = "l", DataProvider = new FeatureMemoryProvider() };
            map.Layers.Add(layer);
            map.SelectedLayer = layer;
            // The features go through the editable provider, as they would when drawn on the map.
            foreach (AbstractGeometry g in geometries) layer.EditableDataProvider.AddFeature(g);
            return layer;
        }

        /// <summary>
        /// The method is looked up by name and parameter count among public and non-public instance
        /// methods, including protected methods of base classes such as OnMouseDown. Single throws
        /// when no method or more than one method matches.
        /// </summary>
        static object Call(object target, string name, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            return target.GetType().GetMethods(flags).Single(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        [Fact]
        public void CoordTransformationMovesFeaturesFromWgs84ToSjtsk()
        {
            VectorLayer layer = NewLayer(new XPoint(14.4, 50.0));
            // The source system is set on the layer before Init, which is handed the layer.
            layer.CoordinateSystem = SridReader.This.GetCoordinateSystemById("EPSG:4326");
            using (var dlg = new FCoordTransformation())
            {
                // As cmTransformCoord_Click with the two systems picked and OK pressed.
                dlg.Init(layer);
                // The two systems are set through the non-public properties, in place of picking
                // them in the dialog.
                typeof(FCoordTransformation).GetProperty("CoordinateSystemSource", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dlg, layer.CoordinateSystem);
                typeof(FCoordTransformation).GetProperty("CoordinateSystemTarget", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dlg, SridReader.This.GetCoordinateSystemById("EPSG:5514"));
                Call(dlg, "BtnOkClicked");
            }
            // cs2cs EPSG:4326 EPSG:5514 (TOWGS84 of EPSG:1623) gives -745645.20 -1052441.97.
            var p = (XPoint)layer.DataProvider.GetFeatures().Single().Geometry;
            // The window is ±1 m around the expected easting and northing.
            Assert.InRange(p.X, -745646.2, -745644.2);
            Assert.InRange(p.Y, -1052442.97, -1052440.97);
            // After OK, the layer also carries the target coordinate system, not only moved
            // coordinates.
            Assert.Equal(5514, layer.CoordinateSystem.AuthorityCode);
        }

        [Fact]
        public void MixedLayerExportedToShpKeepsTheChosenLineType()
        {
            if (ProgramSettings.This == null) new ProgramCore();
            var line = new XLineString();
            line.Vertices.AddRange(new[] { new XCoordinate(0, 0), new XCoordinate(10, 5) });
            // The layer mixes two points with one line. Exported as lines, only the line should be
            // written, hence one row.
            VectorLayer layer = NewLayer(new XPoint(1, 1), line, new XPoint(2, 2));
            string file = Path.Combine(Path.GetTempPath(), "mix_" + Guid.NewGuid().ToString("N") + ".shp");

            // The user picks "Lines" in FExportToShp, which LayerHolder.SaveShapeFile shows for a mixed layer.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                FExportToShp dlg = Application.OpenForms.OfType<FExportToShp>().FirstOrDefault();
                if (dlg == null) return;
                timer.Stop();
                ((CheckEdit)dlg.Controls.Find("rbTypeLines", true).Single()).Checked = true;
                dlg.AcceptButton.PerformClick();
            };
            timer.Start();
            using (var holder = new LayerHolder())
                Assert.True((bool)Call(holder, "SaveShapeFile", layer, file));

            var provider = new ShapeFileProvider(file, 0);
            provider.Open();
            // Lines are written as the PolyLineZ shape type.
            Assert.Equal(ShapeType.PolyLineZ, provider.ShapeType);
            var rows = provider.GetFullFeatureDataTable().Rows;
            Assert.Equal(1, rows.Count);
            // The second vertex (10, 5) must survive the export.
            Assert.Equal(10, ((XLineString)rows[0].Geometry).Vertices[1].X);
            provider.Close();
            // The .shp file and every sibling file with the same base name are removed.
            foreach (string f in Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + ".*")) File.Delete(f);
        }

        [Fact]
        public void LayerDraggedOntoAGroupInTheLayerTreeGoesIntoTheGroup()
        {
            if (ProgramSettings.This == null) new ProgramCore();
            var canvas = new global::VectorCanvas.VectorCanvas { Size = new Size(100, 100) };
            var group = new LayerGroup { Name = "g" };
            var layer = new VectorLayer(LayerType.Point) { Name = "a", DataProvider = new FeatureMemoryProvider() };
            canvas.Map.Layers.Add(group);
            canvas.Map.Layers.Add(layer);
            using (var holder = new LayerHolder { Size = new Size(250, 300), Project = new MelteDor.Project.Project { Canvas = canvas } })
            {
                holder.MapCanvas = canvas;
                var tree = (TreeList)holder.Controls.Find("tvLayers", true).Single();
                // The lambda scans pixel rows from the top of the tree for the first row whose
                // hit-test node is tagged with the layer, then adds 2 to land inside that row
                // rather than on its edge. First throws if the node is not visible.
                Func<ILayer, int> rowOf = l => Enumerable.Range(0, tree.Height).First(y => tree.CalcHitInfo(new Point(5, y)).Node?.Tag == l) + 2;
                // A press on the layer, a move onto the group and a release there form one drag,
                // so the three calls must come in this order.
                Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, rowOf(layer), 0));
                Call(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, rowOf(group), 0));
                Call(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, rowOf(group), 0));
            }
            Assert.Same(group, layer.Parent);
            // After the drop the layer is only inside the group, so the map's top level holds the
            // group alone.
            Assert.Equal(new ILayer[] { group }, canvas.Map.Layers);
        }

        [Fact]
        public void OkOnTheAttributesOfAnExistingFeatureKeepsDoNotShowAfterAdd()
        {
            if (ProgramSettings.This == null) new ProgramCore();
            VectorLayer layer = NewLayer(new XPoint(1, 1));
            layer.ShowAttrDialogAfterAdd = false; // "do not show" ticked when a feature was added
            using (var dlg = new FAttributes())
            {
                // As FMDIMap.rbtnEditAttributes_ItemClick: an existing feature, OK.
                dlg.Init(new MelteDor.Project.Project(), layer, layer.GetFeatures(null)[0], false, true);
                Call(dlg, "BtnOkClicked");
            }
            Assert.False(layer.ShowAttrDialogAfterAdd);
        }
    }
}
