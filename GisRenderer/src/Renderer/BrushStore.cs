/*
 * Builds and caches GDI+ brushes for polygon fills. GetBrush picks the fill color, background
 * color, hatch style and texture symbol, either from the geometry's own BrushWrapper or from the
 * style, feature columns and rules. It then asks a per-instance BrushCache, which returns the same
 * Brush object for the same four values. BrushStyle and LineStyle replace out-of-range integer
 * style codes with a caller's default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VeldaZa;
using System.Drawing;
using VectorData.Geometry;
using GisRenderer.Style;
using DataProvider.Features;
using System.Drawing.Drawing2D;
using VectorData;
using GisRenderer.Layer;
using GisRenderer.Rules;

namespace GisRenderer.Renderer
{
    public class BrushStore
    {
        /// <summary>
        /// The geometry's wrapper is used only for a region geometry with UseBrush set on a
        /// non-selection layer. Otherwise, style values may be overridden by feature columns and
        /// then by rules. The style's PolygonSymbol is the fallback when no rule gives a symbol.
        /// Brush style is never passed through rules.
        /// </summary>
        public Brush GetBrush(ILayer layer, PolygonStyle style, IFeatureDataRow feature, AbstractGeometry geometry)
        {
            AbstractRegionGeometry.BrushWrapperData brushWrapper = null;
            if (geometry is AbstractRegionGeometry && ((AbstractRegionGeometry)geometry).BrushWrapper.UseBrush && !layer.SelectionLayer)
            {
                brushWrapper = ((AbstractRegionGeometry)geometry).BrushWrapper;
            }

            Color fillColor = (brushWrapper != null) ? brushWrapper.FillBrushColor : Tools.GetColorFromFeature(layer, style.UseFillColorFromColumn, style.UseFillColorFromColumnOpacity, feature, style.FillBrushColor);
            Color backgroundColor = (brushWrapper != null) ? brushWrapper.BackgroundBrushColor : Tools.GetColorFromFeature(layer, style.UseBgColorFromColumn, style.UseBgColorFromColumnOpacity, feature, style.BackgroundBrushColor);            
            int brushStyle = (brushWrapper != null) ? brushWrapper.FillBrushStyle : GetBrushStyleFromFeature(layer, style.UseBrushStyleFromColumn, feature, style.FillBrushStyle);
            Bitmap symbol = null;
            
            if (brushWrapper == null)
            {
                fillColor = GisRenderer.Rules.RuleEvaluator.GetColor(layer, feature, style, Rule.EValueType.FillColor, fillColor);
                backgroundColor = GisRenderer.Rules.RuleEvaluator.GetColor(layer, feature, style, Rule.EValueType.BackgroundColor, backgroundColor);
                symbol = GisRenderer.Rules.RuleEvaluator.GetSymbol(layer, feature, style);

                if (symbol == null)
                {
                    symbol = style.PolygonSymbol;
                }

            }
            else
            {
                symbol = brushWrapper.Bitmap;
            }


            return m_brushCache.GetBrush(brushStyle, fillColor, backgroundColor, symbol);
        }

        public Brush GetBrush(Color color)
        {
            return m_brushCache.GetBrush(color);
        }      

        /// <summary>
        /// Reads the column as an int and checks it with BrushStyle.Check, so a value outside 0..53
        /// falls back to def. A missing column name or a null feature also falls back to def.
        /// </summary>
        private int GetBrushStyleFromFeature(ILayer layer, string column, IFeatureDataRow feature, int def)
        {
            if (!string.IsNullOrEmpty(column) && feature != null)
            {
                int brushStyle = layer.GetColumnValueInt(feature, column, def);               
                return BrushStyle.Check(brushStyle, def);
            }

            return def;
        }

        private BrushCache m_brushCache = new BrushCache();

        #region Nested Classes

        /// <summary>
        /// Cached brushes are never removed or disposed, and callers receive shared instances.
        /// </summary>
        class BrushCache
        {
            private long m_cnt;
            public Brush GetBrush(Color color)
            {
                return GetBrush(0, color, color, null);
            }

            public Brush GetBrush(int brushStyle, Color color, Color backgroundColor, Bitmap symbol)
            {
                m_cnt++;
                // Symbol identity comes only from Bitmap.Tag. Symbols with no Tag all get the id
                // "" and share one texture brush for the same style and colors.
                string symbolId = (symbol != null && symbol.Tag != null) ? symbol.Tag.ToString() : "";
                // For example, style 3 with symbol id "s1" gives the key "3-s1:" followed by the
                // two ARGB integers.
                string key = string.Format("{0}-{3}:{1}:{2}", brushStyle, color.ToArgb(), backgroundColor.ToArgb(), symbolId);
                if (!m_brushCache.Keys.Contains(key))
                {
                    Brush brush;
                    // A symbol always makes a texture brush, whatever the style and colors.
                    // Otherwise, a nonzero code n selects HatchStyle n-1, and code 0 gives a solid
                    // brush in the fill color.
                    if (symbol != null)
                    {

                        brush = new TextureBrush(symbol);
                    }
                    else if (brushStyle != 0)
                    {
                        brush = new HatchBrush((HatchStyle)(brushStyle - 1), color, backgroundColor);
                    }
                    else
                    {
                        brush = new SolidBrush(color);
                    }

                    m_brushCache.Add(key, brush);
                }
                return m_brushCache[key];
            }

            IDictionary<string, Brush> m_brushCache = new Dictionary<string, Brush>();          
        }
        #endregion Nested Classes
    }

    /// <summary>
    /// Code 0 means a solid fill in BrushCache, and codes 1..53 are hatch patterns.
    /// </summary>
    public class BrushStyle
    {
        public const int MIN = 0;
        public const int MAX = 53;

        public static int Check(int hatchStyle, int def)
        {
            if (hatchStyle < MIN || hatchStyle > MAX)
            {
                return def;
            }
            return hatchStyle;
        }
    }

    /// <summary>
    /// The class cannot be instantiated. Check keeps dash codes in 0..5 and returns def otherwise.
    /// </summary>
    public class LineStyle
    {
        public const int MIN = 0;
        public const int MAX = 5;

        private LineStyle() { }

        public static int Check(int dashStyle, int def)
        {
            if (dashStyle < MIN || dashStyle > MAX)
            {
                return def;
            }
            return dashStyle;
        }
    }
}
