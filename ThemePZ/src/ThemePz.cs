/*
 * Chooses a per-feature rendering style from the value of one attribute column. That value names a
 * PNG in the pz data folder, drawn as a scaled symbol on point layers and as a tiled texture on
 * polygon layers. GetStyle dispatches by layer type to the point or polygon builder. Each builder
 * reads the code, looks in its cache and falls back to ThemePzImages to load from disk. Bitmaps
 * and brushes are kept for the life of the instance, keyed by code; codes with no image are not
 * cached, so their file lookup repeats on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using GisRenderer.Style;
using VeldaZa.Tools;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ThemePZ
{
    internal class ThemePz
    {
        /// <summary>
        /// Shared by both paths: it holds point images loaded from disk and polygon symbols taken
        /// from the brushes, so whichever path first stores a code fixes the bitmap the other
        /// reuses.
        /// </summary>
        private IDictionary<string, Bitmap> m_cache = new Dictionary<string, Bitmap>();
        private IDictionary<string, Brush> m_brushCache = new Dictionary<string, Brush>();
        private float m_scale = 1.0f;
        private string m_columnCode = DEF_COLUMN_CODE;

        internal const string CODE = "pz";
        internal const string DEF_COLUMN_CODE = "Druh_kod";
        internal const string DEF_POLYGON_COLUMN_CODE = "Druh_kod";

        public static string DataFolder
        {
            // The application folder plus a pz subfolder; ThemePzImages looks for <code>.png here.
            get { return System.IO.Path.Combine(Tools.getApplicationFolder(), CODE); }
        }

        public float Scale
        {
            get { return m_scale; }
            set { m_scale = value; }
        }
        public string ColumnCode
        {
            get { return m_columnCode; }
            set { m_columnCode = value; }
        }

        #region Private
        private Bitmap GetBitmapFromCache(string code)
        {
            if (m_cache.Keys.Contains(code))
                return m_cache[code];

            return null;
        }

        private Brush GetBrushFromCache(string code)
        {
            if (m_brushCache.Keys.Contains(code))
                return m_brushCache[code];

            return null;
        }
        private IStyle GetStylePoint(GisRenderer.Map map, DataProvider.Features.IFeatureDataRow feature)
        {
            if(feature == null)
                return null;

            string code = feature.ColumnSafeValueString(ColumnCode, "");
            Bitmap img = GetBitmapFromCache(code);
            if (img == null)
            {
                img = ThemePzImages.This.GetImage(code);
                if (img != null)
                    m_cache.Add(code, img);
            }

            PointStyle ps = new PointStyle();

            if (img != null)
            {
                ps.PointSymbol = img;
                // Lifts the symbol by half its height, e.g. a 40-pixel-high image gets offset (0,
                // -20).
                ps.PointSymbolOffset = new System.Drawing.Point(0, -img.Height / 2);
                // The symbol size follows the map: with PixelSize 0.02 and Scale 1 the factor is
                // 0.06 / 0.02 = 3, and with PixelSize 0.12 it is 0.5, so a smaller PixelSize gives
                // a larger symbol.
                ps.PointSymbolScale = (float)(0.06 / map.Spatial.PixelSize) * this.Scale;
            }

            // Without an image, the style comes back with no symbol set.
            return ps;
        }


        private IStyle GetStylePolygon(GisRenderer.Map map, DataProvider.Features.IFeatureDataRow feature)
        {
            string code = feature.ColumnSafeValueString(ColumnCode,"");

            Brush brush = GetBrushFromCache(code);
            if (brush == null)
            {
                Bitmap img = ThemePzImages.This.GetImage(code);
                if (img != null)
                {
                    // Tile repeats the image across the whole polygon interior.
                    brush = new TextureBrush(img);
                    (brush as TextureBrush).WrapMode = WrapMode.Tile;
                    m_brushCache.Add(code, brush);
                }
            }

            if (brush != null)
            {
                PolygonStyle st = new PolygonStyle();
                // The renderer builds its texture brush from the symbol and tells the textures apart
                // by their Tag; the brush hands out a new copy of its image, so one is kept per code.
                Bitmap symbol = GetBitmapFromCache(code);
                if (symbol == null)
                {
                    symbol = (Bitmap)(brush as TextureBrush).Image;
                    // The tag has the form pz:<code>, giving each code its own tag.
                    symbol.Tag = CODE + ":" + code;
                    m_cache.Add(code, symbol);
                }
                st.PolygonSymbol = symbol;

                return st;
            }

            // No image for the code means no style for this feature.
            return null;
        }

        #endregion

        public IStyle GetStyle(GisRenderer.Map map, GisRenderer.Layer.ILayer layer, DataProvider.Features.IFeatureDataRow feature)
        {
            if (layer.LayerType == GisRenderer.Layer.LayerType.Point)
            {
                return GetStylePoint(map, feature);
            }
            else if (layer.LayerType == GisRenderer.Layer.LayerType.Polygon)
            {
                return GetStylePolygon(map, feature);
            }
            // Layer types other than point and polygon get no style.
            return null;
        }
    }
}
