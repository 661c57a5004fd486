/*
 * Loads a vector file into a renderer layer group, as either one layer per source layer or a
 * single merged layer. Import uses the DXF reader for .dxf names and the library loader for all
 * others, then fills the given group or creates one. When no settings are passed, a
 * LayerChangedParams handler may adjust the defaults or cancel. Every loaded wrapper tree then
 * becomes features through ImportObject, which walks children first, scales each valid geometry by
 * the import scale and attaches text data to labelled objects. The file path is kept in m_file,
 * which each Import call overwrites, and the layer factories stamp it on the layers they create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GisRenderer;
using GisRenderer.Layer;
using LTWrapperEx;
using System.Text.RegularExpressions;
using VectorData.Geometry;
using VectorData.Wrappers;
using GisRenderer.Style;
using System.Drawing;

namespace LTWrapper
{
    public class Importer
    {
        /// <summary>
        /// The defaults are Separate layers and a scale of 1.
        /// </summary>
        public class ImportSetting
        {
            public enum ELoaderLayers { Separate = 0, Join = 1 }

            public ELoaderLayers LoadLayers;
            /// <summary>
            /// Multiplies every imported geometry and text height, and is also stored on the group.
            /// </summary>
            public double Scale = 1.0f;
        }

        #region Exceptions

        private class ImportException : Exception
        {
            public ImportException()
            {
            }

            public ImportException(string message, Exception e) :
                base(message, e)
            {
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Lets a LayerChangedParams handler edit Setting in place, or set Cancel to stop the
        /// import.
        /// </summary>
        public class ImporterEventArgs : CancelEventArgs
        {
            public ImportSetting Setting;
            public ILayer Layer;

            public ImporterEventArgs(ImportSetting setting, ILayer layer)
            {
                Setting = setting;
                Layer = layer;
            }
        }

        public class LayerEventArgs : EventArgs
        {
            public ILayer Layer;

            public LayerEventArgs(ILayer layer)
            {
                Layer = layer;
            }
        }

        /// <summary>
        /// Raised only when Import receives no settings; the handler sees the default settings and
        /// the target group.
        /// </summary>
        private EventHandler<ImporterEventArgs> mLayerChangedParams;
        public event EventHandler<ImporterEventArgs> LayerChangedParams
        {
            add { mLayerChangedParams += value; }
            remove { mLayerChangedParams -= value; }
        }

        /// <summary>
        /// Raised for each per-source layer in Separate mode and by the layer factories, after the
        /// provider is set and before the layer joins its group.
        /// </summary>
        private EventHandler<LayerEventArgs> mLayerInit;
        public event EventHandler<LayerEventArgs> LayerInit
        {
            add { mLayerInit += value; }
            remove { mLayerInit -= value; }
        }

        #endregion

        #region Import
        public ILayer Import(string file, LayerGroup layerGroup, ImportSetting importSettings)
        {
            // Stored first so the layer factories can stamp the path on their layers.
            m_file = file;
            Tools.UnlockVectorSupport();

            var loader = new LTWrapperEx.Loader();
            IList<ExLayer> layerList = null;
            int format = 0;
            // The extension test ignores case, so .DXF and .Dxf also take the DXF reader path.
            if (m_file.ToLower().EndsWith(".dxf"))
            {
                // The DXF path records format 58, which Exporter.SaveToFile routes back to the DXF
                // writer.
                format = 58;
                try
                {
                    layerList = Dxf.DxfReader.ReadFromDxf(m_file);
                }
                catch (Exception e)
                {
                    // ошибка с открытием файла
                    throw e;
                }
            }
            else
            {
                int status = loader.Load(file);

                // A load failure throws ImportException with the ErrorCodes message before any
                // group is created or changed.
                if (status != API.SUCCESS)
                {
                    throw new ImportException(ErrorCodes.GetMessage(status), null);
                }

                layerList = loader.LayerList;
                format = (int)loader.FileFormat;
            }

            // Without a group from the caller, a new enabled group is named after the file, so
            // maps/city.dwg gives city.
            if (layerGroup == null) 
            {
                layerGroup = new LayerGroup(LayerType.Group);
                layerGroup.Enabled = true;
                layerGroup.Name = System.IO.Path.GetFileNameWithoutExtension(file);
            }

            // Path and format are overwritten even on a group the caller supplied.
            layerGroup.Path = file;
            layerGroup.FileFormat = format;

            // When settings are passed in, the event is skipped. Only the null case asks the
            // handler, and a cancel returns null before any layer is built, although the group
            // already has its Path and FileFormat set.
            if (importSettings == null)
            {
                importSettings = new ImportSetting();

                if (mLayerChangedParams != null)
                {
                    var args = new ImporterEventArgs(importSettings, layerGroup);
                    mLayerChangedParams.Invoke(this, args);

                    if (args.Cancel) return null;
                }
            }

            layerGroup.Scale = importSettings.Scale;

            switch (importSettings.LoadLayers)
            {
                // Join pours all source layers into one Mixed layer named after the group and
                // flags the group as expanded; LayerInit is not raised on this path.
                case ImportSetting.ELoaderLayers.Join:
                    layerGroup.AddFlags(AbstractLayer.EFlags.EXPANDED);
                    var vecLayerJoined = new VectorLayer();
                    vecLayerJoined.Name = layerGroup.Name;
                    vecLayerJoined.Path = file;
                    vecLayerJoined.LayerType = LayerType.Mixed;
                    vecLayerJoined.Enabled = true;
                    vecLayerJoined.LayerMode = LayerMode.Default;

                    var provider = new DataProvider.Providers.FeatureMemoryProvider();

                    foreach (var layerLt in layerList)
                    {
                        foreach (var geometryWrapper in layerLt.Objects)
                        {
                            ImportObject(geometryWrapper, provider, importSettings.Scale);
                        }
                    }
                    vecLayerJoined.DataProvider = provider;
                    layerGroup.AddLayer(vecLayerJoined);
                    break;
                default:
                    // Separate, and any other value, gives one Mixed layer per source layer in
                    // source order, each with its own provider.
                    foreach (var layerLt in layerList)
                    {
                        // create layer
                        var vecLayer = new VectorLayer();
                        vecLayer.Name = layerLt.Name;
                        vecLayer.Path = file;
                        vecLayer.LayerType = LayerType.Mixed;
                        vecLayer.Enabled = true;
                        vecLayer.LayerMode = LayerMode.Default;
                        var dt1 = DateTime.Now;
                        provider = new DataProvider.Providers.FeatureMemoryProvider();

                        foreach (var geometryWrapper in layerLt.Objects)
                        {
                            ImportObject(geometryWrapper, provider, importSettings.Scale); 
                        }
                        var dt2 = DateTime.Now;
                        var dt3 = dt2.Subtract(dt1);
                        vecLayer.DataProvider = provider;
                        // Handlers see the layer with its provider already filled but before it is
                        // added to the group.
                        if (mLayerInit != null) mLayerInit.Invoke(this, new LayerEventArgs(vecLayer));

                        layerGroup.AddLayer(vecLayer);
                    }
                    break;
            }

            return layerGroup;
        }

        /// <summary>
        /// Goes through the default-settings path, so a handler may still cancel the import and
        /// make this return null.
        /// </summary>
        public ILayer Import(string file)
        {
            return Import(file, null, null);
        }
        #endregion

        #region Layers Factory
        /// <summary>
        /// Each factory builds a typed layer with a memory provider and fixed attribute columns,
        /// then raises LayerInit; Import itself builds Mixed layers without these columns.
        /// </summary>
        private ILayer CreateLayerPolygon(string name)
        {
            var layer = new VectorLayer();
            layer.Name = name;
            layer.Path = m_file;
            layer.LayerType = LayerType.Polygon;
            layer.Enabled = true;

            DataProvider.Providers.FeatureMemoryProvider provider 
                = new DataProvider.Providers.FeatureMemoryProvider();
            provider.AddColumn("FILL_COLOR", typeof(int), 0);
            provider.AddColumn("LINE_COLOR", typeof(int), 0);
            provider.AddColumn("LINE_WIDTH", typeof(float), 0);

            layer.DataProvider = provider;

            if (mLayerInit != null) mLayerInit.Invoke(this, new LayerEventArgs(layer));
            return layer;
        }

        private ILayer CreateLayerLine(string name)
        {
            var layer = new VectorLayer();
            layer.Name = name;
            layer.Path = m_file;
            layer.LayerType = LayerType.Line;
            layer.Enabled = true;

            DataProvider.Providers.FeatureMemoryProvider provider
                = new DataProvider.Providers.FeatureMemoryProvider();
            provider.AddColumn("COLOR", typeof(int), 0);
            provider.AddColumn("LINE_WIDTH", typeof(float), 0);
            provider.AddColumn("LINE_STYLE", typeof(int), 0);

            layer.DataProvider = provider;

            if (mLayerInit != null) mLayerInit.Invoke(this, new LayerEventArgs(layer));
            return layer;
        }

        private ILayer CreateLayerPoint(string name)
        {
            var layer = new VectorLayer();
            layer.Name = name;
            layer.Path = m_file;
            layer.LayerType = LayerType.Point;
            layer.Enabled = true;
            layer.LayerMode = LayerMode.LabelOnly;

            DataProvider.Providers.FeatureMemoryProvider provider
                = new DataProvider.Providers.FeatureMemoryProvider();
            // The text column passes 255 as its third argument, where the numeric columns pass 0.
            provider.AddColumn("TEXT", typeof(string), 255);
            provider.AddColumn("TEXT_ANGLE", typeof(float), 0);
            provider.AddColumn("TEXT_ALIGN", typeof(int), 0);
            provider.AddColumn("COLOR", typeof(int), 0);
            provider.AddColumn("FONT_SIZE", typeof(float), 0);

            layer.DataProvider = provider;

            if (mLayerInit != null) mLayerInit.Invoke(this, new LayerEventArgs(layer));
            return layer;
        }

        #endregion

        #region Process

        /// <summary>
        /// Children are imported before the node's own geometry, so nested parts reach the provider
        /// ahead of their parent. Geometry is scaled in place, so the loaded wrapper changes too:
        /// importing the same list twice at scale 2 leaves it at scale 4.
        /// </summary>
        private void ImportObject(ExWrapper geometryWrapper, DataProvider.Providers.FeatureMemoryProvider provider, double scale)
        {
            if (geometryWrapper == null) return;

            if (geometryWrapper.Children != null)
            {
                foreach (var innerWrapper in geometryWrapper.Children)
                {// recursive call for children wrappers
                    ImportObject(innerWrapper, provider, scale);
                }
            }

            // add feature to dataprovider
            if (geometryWrapper.Geometry != null)
            {
                // Invalid geometries are logged and skipped, but their children were already
                // imported above.
                if (geometryWrapper.Geometry.IsValid())
                {
                    geometryWrapper.Geometry.Scale(scale, scale, scale);

                    if (!string.IsNullOrEmpty(geometryWrapper.Text))
                    {
                        geometryWrapper.Geometry.TextData.UseTextData = true;
                        geometryWrapper.Geometry.TextData.Text = geometryWrapper.Text;
                        geometryWrapper.Geometry.TextData.TextAlignment = geometryWrapper.TextAlignment;
                        geometryWrapper.Geometry.TextData.TextAngle = geometryWrapper.TextAngle;
                        // A labelled wrapper must carry a Pen, because the pen colour becomes the
                        // text colour.
                        geometryWrapper.Geometry.TextData.TextColor = geometryWrapper.Pen.Color;
                        // The height is the wrapper's font size times the scale, in meters, so 2.5
                        // at scale 1000 gives 2500.
                        geometryWrapper.Geometry.TextData.TextHeight = Convert.ToSingle(geometryWrapper.FontSize * scale);
                        geometryWrapper.Geometry.TextData.TextHeightType = VectorData.Enums.WidthTypes.Meter;
                        geometryWrapper.Geometry.TextData.ShowOnlyText = true;
                    }

                    provider.AddFeature(geometryWrapper.Geometry);
                }
                else
                {
                    VeldaZa.Logger.Log.Logger.Info("Importer: Invalid object");
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Set by each Import call and read by the layer factories for Path.
        /// </summary>
        private string m_file;
    }
}
