/*
 * Turns a data source path into a populated map layer. InitLayerDataSource branches on the file
 * extension. It hands .gdf files to FactoryLayer and reads shapefiles fully into an in-memory
 * provider, whose shape type sets the layer type and 3D flag. Any other source for a LayerGroup
 * goes through a lazily created importer, and that importer's LayerInit event applies
 * FactoryLayer's common style to each imported layer. Callers reach the factory through the lazily
 * created This instance. Failures are shown to the user and logged instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Providers;
using MelteDor.Tools;
using GisRenderer;
using GisRenderer.Layer;
using LTWrapper;
using VeldaZa.Logger;
using MelteDor.Properties;
using ShapeFile.Providers;

namespace MelteDor.MapLayer
{
    public class LayerFactory
    {
        private static LayerFactory m_this = null;
        readonly IDictionary<string, FeatureMemoryProvider[]> m_cache = new Dictionary<string, FeatureMemoryProvider[]>();
        private LTWrapper.Importer m_importer;
        /// <summary>
        /// Created on first access and returned on every later access.
        /// </summary>
        public static LayerFactory This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new LayerFactory();
                }
                return m_this;
            }
        }

        /// <summary>
        /// Empties m_cache; the factory instance itself stays alive.
        /// </summary>
        public void ReleaseCache()
        {
            m_cache.Clear();
        }

        /// <summary>
        /// Fills layer from dataSource and returns the same layer object. On failure the error is
        /// shown and logged, and the layer is returned in whatever state it had reached. A source
        /// that is neither .gdf nor .shp leaves the layer untouched when the layer is not a
        /// LayerGroup. customEncoding is passed only to the shapefile reader.
        /// </summary>
        public GisRenderer.Layer.ILayer InitLayerDataSource(GisRenderer.Map map,string dataSource, ILayer layer, byte customEncoding)
        {
            try
            {
                // Extension tests ignore case, so "roads.GDF" and "roads.gdf" take the same
                // branch.
                if (Path.GetExtension(dataSource).Equals(".gdf", StringComparison.OrdinalIgnoreCase))
                {
                    FactoryLayer.This.LoadGdfFile(dataSource, layer, map);
                    layer.FileFormat = -1;
                }
                else if (Path.GetExtension(dataSource).Equals(".SHP", StringComparison.OrdinalIgnoreCase))
                {
                    ShapeFileProvider shpProvider = new ShapeFileProvider(dataSource, customEncoding);
                    shpProvider.Open();
                    FeatureMemoryProvider provider = new FeatureMemoryProvider();


                    // The whole attribute table is copied into memory, which is why the shapefile
                    // can be closed right afterwards.
                    provider.SetFeatureDataTable(shpProvider.GetFullFeatureDataTable());
                    // A coordinate system already set on the layer wins over the one read from the
                    // file.
                    if (layer.CoordinateSystem == null)
                    {
                        layer.CoordinateSystem = shpProvider.CoordinateSystem;
                    }
                    shpProvider.Close();
                    layer.DataProvider = provider;
                    layer.FileFormat = 255;

                    // Z variants map to the same layer type with Is3D set. Any other shape type
                    // leaves LayerType and Is3D as they were.
                    if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.Point)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Point;
                    }
                    else if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.PointZ)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Point;
                        layer.Is3D = true;
                    }
                    else if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.PolyLine)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Line;
                    }
                    else if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.PolyLineZ)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Line;
                        layer.Is3D = true;
                    }
                    else if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.Polygon)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Polygon;
                    }
                    else if (shpProvider.ShapeType == ShapeFile.Structure.ShapeType.PolygonZ)
                    {
                        layer.LayerType = GisRenderer.Layer.LayerType.Polygon;
                        layer.Is3D = true;
                    }
                }
                else if (layer is GisRenderer.Layer.LayerGroup)
                {
                    LTWrapper.Importer.ImportSetting setting = new LTWrapper.Importer.ImportSetting();
                    // Layers flagged LoadOnline are imported joined; all others are imported
                    // separately.
                    setting.LoadLayers = (layer as GisRenderer.Layer.AbstractLayer).IsFlags(GisRenderer.Layer.AbstractLayer.EFlags.LoadOnline) ? LTWrapper.Importer.ImportSetting.ELoaderLayers.Join : LTWrapper.Importer.ImportSetting.ELoaderLayers.Separate;
                    setting.Scale = layer.Scale;
                    Importer.Import(dataSource, layer as GisRenderer.Layer.LayerGroup, setting);
                    // Pumps pending window messages, then blocks the calling thread for 200 ms
                    // before returning.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (Exception e)
            {
                // Errors do not propagate. The user sees the resource text together with the
                // exception message, and the log gets the full exception.
                Messages.ShowError(null, string.Format(ResourceTexts.err_cannot_open_file + " {1}", dataSource, e.Message));
                Log.Logger.Fatal("Cannot load file: " + dataSource, e);
            }
            return layer;
        }

        /// <summary>
        /// Created on first use. Both event handlers are attached together with construction, so
        /// repeated imports never subscribe them twice.
        /// </summary>
        private LTWrapper.Importer Importer 
        { 
            get
            {
                if (m_importer == null)
                {
                    m_importer = new LTWrapper.Importer();
                    m_importer.LayerInit += new EventHandler<LTWrapper.Importer.LayerEventArgs>(m_importer_LayerInit);
                    m_importer.LayerChangedParams += new EventHandler<LTWrapper.Importer.ImporterEventArgs>(m_importer_LayerChangedParams);
                }
                return m_importer;
            }
        }

        /// <summary>
        /// Parameter changes reported by the importer are ignored.
        /// </summary>
        void m_importer_LayerChangedParams(object sender, LTWrapper.Importer.ImporterEventArgs e)
        {
        }

        /// <summary>
        /// Each layer the importer reports gets the common style from FactoryLayer.
        /// </summary>
        void m_importer_LayerInit(object sender, LTWrapper.Importer.LayerEventArgs e)
        {
            FactoryLayer.This.InitCommonStyle(e.Layer);
        }
    }


    /// <summary>
    /// Holds no state and has no behaviour beyond a default constructor.
    /// </summary>
    class ZnackyTheme
    {
        public ZnackyTheme()
        {

        }
    }


}
