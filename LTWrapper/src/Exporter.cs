/*
 * Flattens a renderer layer tree into named export layers of styled geometry wrappers and writes
 * them to a file in a chosen format. Export builds a one-off instance and stores the map so pen
 * and font lookups can use its spatial setting. It then walks the tree through CreateLayerList and
 * hands the collected list, with the root layer's envelope, to SaveToFile. Each leaf layer's
 * feature rows become wrappers that carry the geometry plus the pen, brush or text settings the
 * renderer would use. Layers that share a name are merged into one export layer. Format 58, the
 * code the importer assigns to .dxf files, goes to the DXF writer, and other formats go through
 * the library saver.
 */
using System;
using System.Collections.Generic;
using GisRenderer;
using GisRenderer.Layer;
using VectorData.Geometry;
using LTWrapperEx;
using VectorData.Wrappers;
using System.Drawing;
using GisRenderer.Style;

namespace LTWrapper
{
    public class Exporter
    {
        /// <summary>
        /// Set once by Export before the walk; only its Spatial value is read, for the pen and font
        /// lookups.
        /// </summary>
        private GisRenderer.Map m_map;

        /// <summary>
        /// Holds export layers in first-seen order; GetExLayer searches it by name, so each name
        /// appears once.
        /// </summary>
        private IList<ExLayer> m_resultList = new List<ExLayer>();

        /// <summary>
        /// Private, so instances come only from Export, which sets m_map before any other call.
        /// </summary>
        private Exporter()
        {
        }

        #region Exceptions

        /// <summary>
        /// Private nested type, so callers outside Exporter can catch it only as Exception.
        /// </summary>
        private class ExportException : Exception
        {
            public ExportException()
            {
            }

            public ExportException(string message, Exception e) :
                base(message, e)
            {
            }

        }
        #endregion

        public static void Export(GisRenderer.Map map, string file, ILayer layer, int format)
        {
            var exporter = new Exporter();
            exporter.m_map = map;

            // The list must be filled before saving; the root layer's envelope passed on is used
            // only by the DXF branch.
            exporter.CreateLayerList(layer);
            exporter.SaveToFile(file, format, layer.Envelope());
        }

        private void SaveToFile(string file, int format, XBox extent)
        {
            // check if export format is DXF
            if (format == 58)
            {
                // DXF output skips the unlock call and the saver, and is the one path that uses
                // the extent.
                Dxf.DxfWriter.WriteToDxf(file, m_resultList, extent);
                return;
            }

            Tools.UnlockVectorSupport();

            Saver saver = new Saver();

            int status = saver.Save(file, m_resultList, format);
            // Any status other than API.SUCCESS becomes an ExportException whose message comes
            // from ErrorCodes.
            if (status != API.SUCCESS)
            {
                throw new ExportException(ErrorCodes.GetMessage(status), null);
            }
        }

        /// <summary>
        /// Depth-first walk: groups contribute only their children, in stored order, nested groups
        /// expand the same way, and each non-group layer goes to CreateLayerListInner.
        /// </summary>
        private void CreateLayerList(ILayer layer)
        {
            if (layer is LayerGroup)
            {
                foreach (var childLayer in (layer as LayerGroup).Layers)
                {
                    CreateLayerList(childLayer);
                }
            }
            else
            {
                CreateLayerListInner(layer);
            }
        }

        private void CreateLayerListInner(ILayer layer)
        {
            // Returns before GetExLayer, so a layer without a provider adds nothing, not even an
            // empty export layer.
            if (layer == null || layer.DataProvider == null) return;

            var tempDataProvider = new List<ExWrapper>();
            // Fetched before the rows, so a layer with no rows still yields an empty export layer
            // or reuses one with the same name.
            var resultLayer = GetExLayer(layer.Name, layer.Enabled);

            var dataTable = layer.DataProvider.GetFullFeatureDataTable();
            foreach (DataProvider.Features.IFeatureDataRow featureRow in dataTable.Rows)
            {
                var wrapper = new ExWrapper();

                wrapper.Geometry = featureRow.Geometry;
                if (wrapper.Geometry is AbstractLineGeometry)
                {
                    wrapper.Pen = GisRenderer.Renderer.GeometryRenderer.This.PenStore.GetPen(layer, layer.GetStyleForObject(wrapper.Geometry.GeometryType) as VectorStyle, featureRow, featureRow.Geometry, m_map.Spatial);
                }
                if (wrapper.Geometry is AbstractRegionGeometry)
                {
                    wrapper.Brush = GisRenderer.Renderer.GeometryRenderer.This.BrushStore.GetBrush(layer, layer.GetStyleForObject(wrapper.Geometry.GeometryType) as PolygonStyle, featureRow, featureRow.Geometry);
                }
                if (wrapper.Geometry is XPoint)
                {
                    var style = layer.GetStyleForObject(wrapper.Geometry.GeometryType);
                    var text = GisRenderer.Renderer.GeometryRenderer.This.GetText(layer, style, featureRow);
                    if (string.IsNullOrEmpty(text))
                    {
                        // Points with empty label text are dropped: continue skips the Add below,
                        // so they never reach the export.
                        continue;
                    }
                    var font = GisRenderer.Renderer.GeometryRenderer.This.GetFont(layer, m_map.Spatial, style, featureRow);
                    wrapper.Brush = GisRenderer.Renderer.GeometryRenderer.This.GetTextBrush(layer, style, featureRow);
                    // The pen copies the text brush colour; the importer later reads text colour
                    // back from Pen.Color.
                    wrapper.Pen = new System.Drawing.Pen((wrapper.Brush as System.Drawing.SolidBrush).Color);
                    var fontSizeMeter = GisRenderer.Renderer.GeometryRenderer.This.GetFontSizeM(layer, style, featureRow);
                    wrapper.TextAlignment = GisRenderer.Renderer.GeometryRenderer.This.GetTextAlignment(layer, style, featureRow);
                    wrapper.TextAngle = GisRenderer.Renderer.GeometryRenderer.This.GetTextAngle(layer, style, featureRow);
                    // Non-positive sizes fall back to 100: a size of 0 or -3 exports as 100, while
                    // 2.5 stays 2.5.
                    wrapper.FontSize = fontSizeMeter <= 0 ? 100 : fontSizeMeter;
                    wrapper.Text = text;
                }

                // Geometries that are not a line, region or point are still added, with no pen,
                // brush or text.
                resultLayer.Objects.Add(wrapper);
            }
        }

        /// <summary>
        /// The linear search by name merges equally named layers from different groups, and the
        /// first one seen keeps its visibility: a disabled second Roads layer joins an enabled
        /// first one and stays visible.
        /// </summary>
        private ExLayer GetExLayer(string layerName, bool visible)
        {
            foreach (var layer in m_resultList)
            {
                if (layer.Name == layerName)
                {
                    return layer;
                }
            }
            var resultLayer = new ExLayer(layerName, visible);
            m_resultList.Add(resultLayer);
            return resultLayer;
        }
        

        /// <summary>
        /// Checks only the API.ESaveFormat values, not the DXF branch code used in SaveToFile.
        /// </summary>
        public static bool IsSaveable(int format)
        {
            foreach (int value in Enum.GetValues(typeof(API.ESaveFormat)))
            {
                if (value == format)
                {
                    return true;
                }
            }
            return false;
        }
    }


}
