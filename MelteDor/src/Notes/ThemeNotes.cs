/*
 * Draws annotation notes for line features as a map theme. Each note's appearance lives in
 * attribute columns of its feature row. CreateStructure adds those columns to the layer's
 * in-memory provider, and the Get/Set pairs read and write them, passing fixed fallback values.
 * CallbackDrawing accepts only rows with line geometry and non-empty text. CallbackDraw converts
 * the line's first and last points to screen coordinates, anchors a measured text box at the end
 * point, and draws either a leader line or a rounded callout whose arrow points at the start
 * point, then the text and an optional symbol. Edit opens a modal dialog and forwards its Apply
 * clicks to RefreshMap.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using DataProvider;
using DataProvider.Features;
using DataProvider.Providers;
using ValvaTo;
using MelteDor.Forms.Dlgs;
using MelteDor.Tools;
using GisRenderer;
using GisRenderer.Layer;
using GisRenderer.Style;
using GisRenderer.Theme;
using MelteDor.Properties;
using GisRenderer.Renderer;
using VectorData.Enums;
using VectorData.Geometry;
using VeldaZa;
using VeldaZa.Logger;
using VeldaZa.Settings;
using ThemeProvider;

namespace MelteDor.Notes
{
    public class ThemeNotes : AbstractTheme, ITheme
    {
        /// <summary>
        /// Layer whose provider received the note columns in CreateStructure.
        /// </summary>
        private ILayer m_layer;
        /// <summary>
        /// Stored as an int in the STYLE column. 0 (Simple) is the fallback, and DrawInner draws
        /// the callout shape for every value other than Simple.
        /// </summary>
        public enum EStyle
        {
            Simple,
            ToolTip
        }
        /// <summary>
        /// Side of the line's end point on which the note box sits. Stored as an int in ALIGNMENT,
        /// with 0 (Top) as the fallback.
        /// </summary>
        public enum EAlignment
        {
            Top,
            Bottom,
            Left,
            Right
        }
        public override bool ShowAttributeDialogAfterAdd
        {
            get
            {
                return false;
            }
        }
        public override bool SelectionTheme
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A row is drawn only when it exists, its geometry is an XLineString and its TEXT column
        /// is non-empty. Every other row, points and polygons included, is skipped.
        /// </summary>
        public override bool CallbackDrawing(ILayer layer, IFeatureDataRow row)
        {
            if (row == null)
            {
                return false;
            }
            return (row.Geometry is XLineString && !string.IsNullOrEmpty(GetText(row)));
        }
        /// <summary>
        /// Relies on the geometry being an XLineString, which CallbackDrawing checks.
        /// </summary>
        public override void CallbackDraw(Graphics g, GisRenderer.Map map, ILayer layer, IFeatureDataRow feature)
        {
            this.DrawInner(g, feature.Geometry as XLineString, map, layer, feature);
        }
        /// <summary>
        /// Notes supply no IStyle; all their drawing happens in CallbackDraw.
        /// </summary>
        public IStyle GetStyle(GisRenderer.Map map, ILayer layer, IFeatureDataRow feature)
        {
            return null;
        }
        /// <summary>
        /// Without a MapSpatial, a size stored in meters is used unchanged as a pixel size.
        /// </summary>
        internal Font GetFont(IFeatureDataRow feature)
        {
            return GetFont(null, feature);
        }
        /// <summary>
        /// Builds a new Font that the caller must dispose. Example: FONT_SIZE 5 with FONT_SIZE_TYPE
        /// Meters is converted to pixels for the current map by GeometryRenderer. With any other
        /// size type, or a null spatial, 5 is used as is.
        /// </summary>
        internal Font GetFont(GisRenderer.MapSpatial spatial, IFeatureDataRow feature)
        {
            WidthTypes fontSizeType = GetFontSizeType(feature);
            float fontSize = GetFontSize(feature);
            if (fontSizeType == WidthTypes.Meters && spatial != null)
            {
                fontSize = GeometryRenderer.This.GetFontSizePxFromM(fontSize, spatial);
            }
            string fontName = GetFontName(feature);
            FontStyle fontStyle = GetFontStyle(feature);

            return new Font(fontName, fontSize, fontStyle);
        }
        #region drawing

        /// <summary>
        /// Pixels between the text and the box edge on each side.
        /// </summary>
        private const int PADDING = 2;

        /// <summary>
        /// Only the first and last points of the line are used. The box is anchored at the end
        /// point, and the leader or arrow reaches back to the start point; inner vertices have no
        /// effect.
        /// </summary>
        void DrawInner(Graphics g, XLineString mapPointLine, GisRenderer.Map map, ILayer layer, IFeatureDataRow feature)
        {
            MapSpatial spatial = map.Spatial;
            XCoordinate startPoint = spatial.WorldToMap(mapPointLine.StartPoint);
            XCoordinate endPoint = spatial.WorldToMap(mapPointLine.EndPoint);
            string text = GetText(feature);
            // Checked again here so that a direct call with empty text draws nothing, not even the
            // symbol.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Color backgroundColor = GetBackgroundColor(feature);
            Color textColor = GetTextColor(feature);
            Color borderColor = GetBorderColor(feature);
            EAlignment alignment = GetAlignment(feature);
            float borderWidth = GetBorderWidth(feature);
            string symbol = GetSymbolFile(feature);
            Bitmap symbolBitmap = null;
            // A symbol is looked up only when SYMBOL holds a name. It is drawn after the note,
            // centred on the end point.
            if (!string.IsNullOrEmpty(symbol))
            {
                symbolBitmap = FactoryLayer.This.GetSymbol(symbol);

            }
            double maxZoom = GetZoomLimit(feature);
            // A zoom limit of 0 disables this check; otherwise the note is drawn only while
            // PixelSize is at most the limit. Example: a limit of 2.0 draws at PixelSize 1.5 and
            // skips at 3.0, though the symbol below is still drawn.
            if (maxZoom == 0 || maxZoom >= spatial.PixelSize)
            {
                using (Font font = GetFont(spatial, feature))
                {
                    // Text below half a unit is skipped entirely, box included. This can happen
                    // when a meter-based size is converted to pixels.
                    if (font.Size > 0.5)
                    {
                        SizeF size = g.MeasureString(text, font);
                        // Box size is the measured text plus PADDING on both sides plus one pixel.
                        // Example: text measuring 50.3 x 14.6 gives 50 + 4 + 1 = 55 wide and 14 +
                        // 4 + 1 = 19 high.
                        int width = (int)size.Width + PADDING * 2 + 1;
                        int height = (int)size.Height + PADDING * 2 + 1;
                        int origWidth = width;
                        int origHeight = height;
                        int xPos = 0;
                        int yPos = 0;
                        // Sets the box's top-left corner around the end point, with integer halves
                        // (55/2 is 27). With end point (200,100) and a 55 x 19 box: Top gives
                        // (173,81), placing the box above the point; Bottom (173,100); Right
                        // (200,91); Left (145,91). An alignment value outside the enum leaves
                        // (0,0).
                        if (alignment == EAlignment.Top)
                        {
                            xPos = (int)(endPoint.X - origWidth / 2);
                            yPos = (int)(endPoint.Y - origHeight);
                        }
                        else if (alignment == EAlignment.Bottom)
                        {
                            xPos = (int)(endPoint.X - origWidth / 2);
                            yPos = (int)endPoint.Y;
                        }
                        else if (alignment == EAlignment.Right)
                        {
                            xPos = (int)endPoint.X;
                            yPos = (int)(endPoint.Y - origHeight / 2);
                        }
                        else if (alignment == EAlignment.Left)
                        {
                            xPos = (int)(endPoint.X - origWidth);
                            yPos = (int)(endPoint.Y - origHeight / 2);
                        }
                        EStyle style = GetStyle(feature);

                        // Simple draws no background. With a border width above 0, it draws a bar
                        // along the box edge that touches the end point, as long as that edge,
                        // plus the leader from start to end point. With border width 0, only the
                        // text appears.
                        if (style == EStyle.Simple)
                        {
                            if (borderWidth > 0)
                            {
                                using (Pen pen = new Pen(borderColor, borderWidth))
                                {
                                    if (alignment == EAlignment.Top)
                                    {
                                        g.DrawLine(pen, (float)endPoint.X - origWidth / 2, (float)endPoint.Y, (float)endPoint.X + origWidth / 2, (float)endPoint.Y);
                                    }
                                    else if (alignment == EAlignment.Bottom)
                                    {
                                        g.DrawLine(pen, (float)endPoint.X - origWidth / 2, (float)endPoint.Y, (float)endPoint.X + origWidth / 2, (float)endPoint.Y);
                                    }
                                    else if (alignment == EAlignment.Right)
                                    {
                                        g.DrawLine(pen, (float)endPoint.X, (float)endPoint.Y - origHeight / 2, (float)endPoint.X, (float)endPoint.Y + origHeight / 2);
                                    }
                                    else if (alignment == EAlignment.Left)
                                    {
                                        g.DrawLine(pen, (float)endPoint.X, (float)endPoint.Y - origHeight / 2, (float)endPoint.X, (float)endPoint.Y + origHeight / 2);
                                    }


                                    g.DrawLine(pen, (float)startPoint.X, (float)startPoint.Y, (float)endPoint.X, (float)endPoint.Y);
                                }
                            }
                        }
                        else
                        {
                            // The arrow's half-width is a quarter of the box side it sits on. A
                            // 55-wide box with Top gives 13, so the notch spans 26 px and its tip
                            // sits at the start point.
                            int arrowHeight;
                            if (alignment == EAlignment.Left || alignment == EAlignment.Right)
                            {
                                arrowHeight = (int) (origHeight*0.25);
                            } else
                            {
                                arrowHeight = (int)(origWidth * 0.25);
                            }
                            Rectangle rectangle = new Rectangle(xPos, yPos, width, height);
                            // Corner radius is fixed at 5 px. The path is filled with the
                            // background colour first and only then outlined, so the border stays
                            // on top.
                            using (GraphicsPath path = RoundedRectangle.Create(rectangle, 5, arrowHeight, (int)startPoint.X, (int)startPoint.Y, alignment))
                            {
                                using (Brush brush = new SolidBrush(backgroundColor))
                                {
                                    g.FillPath(brush, path);
                                }
                                if (borderWidth > 0)
                                {
                                    using (Pen pen = new Pen(borderColor, borderWidth))
                                    {
                                        g.DrawPath(pen, path);
                                    }
                                }
                            }
                        }
                        // Text is drawn in both styles, inset by PADDING from the box corner.
                        using (Brush brush = new SolidBrush(textColor))
                        {
                            g.DrawString(text, font, brush, xPos + PADDING, yPos + PADDING);
                        }
                    }
                }
            }
            if (symbolBitmap != null)
            {
                // DrawImageUnscaled draws at the bitmap's own size; subtracting half of that size
                // centres the symbol on the end point.
                g.DrawImageUnscaled(symbolBitmap, (int)endPoint.X - (symbolBitmap.Width / 2), (int)endPoint.Y - (symbolBitmap.Height / 2));
            }
        }
        #endregion
        #region ITheme Members
        /// <summary>
        /// UseSpecialAddingMode and IsEditable are fixed to true for this theme.
        /// </summary>
        public bool UseSpecialAddingMode { get { return true; } }
        /// <summary>
        /// No settings or per-instance setup are read; the theme's data is the note columns on each
        /// feature.
        /// </summary>
        public void Init(ISetting setting)
        {
        }
        public void InitInstance()
        {
        }
        public string Code { get { return "notes"; } }
        public string Name { get { return "Notes"; } }
        public bool IsEditable { get { return true; } }

        /// <summary>
        /// Explicit ITheme implementation that forwards to the base class property, so both views
        /// share one delegate.
        /// </summary>
        RefreshMapType ITheme.RefreshMap
        {
            get { return base.RefreshMap; }
            set { base.RefreshMap = value; }
        }

        /// <summary>
        /// Requires layer.DataProvider to be a FeatureMemoryProvider. Adds thirteen note columns:
        /// TEXT gets length 1000, FONT_NAME and SYMBOL get 100, and the numeric columns get 0. It
        /// then registers a ColumnValues entry for each column on the layer, four of them with a
        /// resource text.
        /// </summary>
        public void CreateStructure(IFeatureDataTable table, ILayer layer)
        {
            m_layer = layer;
            FeatureMemoryProvider provider = layer.DataProvider as FeatureMemoryProvider;

            provider.AddColumn(ColumnText, typeof(string), 1000);
            provider.AddColumn(ColumnFontName, typeof(string), 100);
            provider.AddColumn(ColumnSymbol, typeof(string), 100);
            provider.AddColumn(ColumnTextColor, typeof(Int32), 0);
            provider.AddColumn(ColumnFontFlags, typeof(Int32), 0);
            provider.AddColumn(ColumnBorderColor, typeof(Int32), 0);
            provider.AddColumn(ColumnBackgroundColor, typeof(Int32), 0);
            provider.AddColumn(ColumnFontSize, typeof(float), 0);
            provider.AddColumn(ColumnFontSizeType, typeof(Int32), 0);
            provider.AddColumn(ColumnBorderWidth, typeof(float), 0);
            provider.AddColumn(ColumnLimitZoom, typeof(double), 0);
            provider.AddColumn(ColumnAlignment, typeof(Int32), 0);
            provider.AddColumn(ColumnStyle, typeof(Int32), 0);
            m_layer.AddColumnValues(ColumnText, new ColumnValues(typeof(string), ResourceAttributes.common_text));
            m_layer.AddColumnValues(ColumnFontName, new ColumnValues(typeof(string), false));
            m_layer.AddColumnValues(ColumnSymbol, new ColumnValues(typeof(string), false));
            m_layer.AddColumnValues(ColumnTextColor, new ColumnValues(typeof(int), ResourceAttributes.common_text_color));
            m_layer.AddColumnValues(ColumnFontSize, new ColumnValues(typeof(float), ResourceAttributes.common_text_size));
            m_layer.AddColumnValues(ColumnFontSizeType, new ColumnValues(typeof(int), false));
            m_layer.AddColumnValues(ColumnBackgroundColor, new ColumnValues(typeof(int), ResourceAttributes.common_bg_color));
            m_layer.AddColumnValues(ColumnBorderColor, new ColumnValues(typeof(int), false));
            m_layer.AddColumnValues(ColumnBorderWidth, new ColumnValues(typeof(float), false));
            m_layer.AddColumnValues(ColumnLimitZoom, new ColumnValues(typeof(double), false));
            m_layer.AddColumnValues(ColumnAlignment, new ColumnValues(typeof(int), false));
            m_layer.AddColumnValues(ColumnFontFlags, new ColumnValues(typeof(int), false));
            m_layer.AddColumnValues(ColumnStyle, new ColumnValues(typeof(int), false));

        }

        /// <summary>
        /// These names are the storage keys for every getter and setter below. Renaming one changes
        /// which column existing data is read from.
        /// </summary>
        public string ColumnBorderWidth { get { return "BORDER_WIDTH"; } }
        public string ColumnAlignment { get { return "ALIGNMENT"; } }
        public string ColumnStyle { get { return "STYLE"; } }
        public string ColumnLimitZoom { get { return "LIMIT_ZOOM"; } }
        public string ColumnSymbol { get { return "SYMBOL"; } }
        public string ColumnText { get { return "TEXT"; } }
        public string ColumnTextColor { get { return "TEXT_COLOR"; } }
        public string ColumnFontFlags { get { return "FONT_FLAGS"; } }
        public string ColumnFontName { get { return "FONT_NAME"; } }
        public string ColumnBorderColor { get { return "BORDER_COLOR"; } }
        public string ColumnBackgroundColor { get { return "BACKGROUND_COLOR"; } }
        public string ColumnFontSize { get { return "FONT_SIZE"; } }
        public string ColumnFontSizeType { get { return "FONT_SIZE_TYPE"; } }

        /// <summary>
        /// Colours are stored as ARGB ints. The fallback is yellow for the background and black for
        /// text and border.
        /// </summary>
        public Color GetBackgroundColor(IFeatureDataRow feature)
        {
            return Color.FromArgb(feature.ColumnSafeValueInt(ColumnBackgroundColor, Color.Yellow.ToArgb()));
        }

        public void SetBackgroundColor(IFeatureDataRow feature, Color color)
        {
            feature.SetColumnValue(ColumnBackgroundColor, color.ToArgb());
        }

        public Color GetTextColor(IFeatureDataRow feature)
        {
            return Color.FromArgb(feature.ColumnSafeValueInt(ColumnTextColor, Color.Black.ToArgb()));
        }

        public void SetTextColor(IFeatureDataRow feature, Color color)
        {
            feature.SetColumnValue(ColumnTextColor, color.ToArgb());
        }

        public Color GetBorderColor(IFeatureDataRow feature)
        {
            return Color.FromArgb(feature.ColumnSafeValueInt(ColumnBorderColor, Color.Black.ToArgb()));
        }

        public void SetBorderColor(IFeatureDataRow feature, Color color)
        {
            feature.SetColumnValue(ColumnBorderColor, color.ToArgb());
        }

        /// <summary>
        /// Fallbacks passed for the other settings: border width 1, zoom limit 0 (no limit), font
        /// size 10, font "Tahoma", and an empty symbol and text.
        /// </summary>
        public float GetBorderWidth(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueFloat(ColumnBorderWidth, 1f);
        }
        public void SetBorderWidth(IFeatureDataRow feature, float width)
        {
            feature.SetColumnValue(ColumnBorderWidth, width);
        }
        public double GetZoomLimit(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueDouble(ColumnLimitZoom, 0.0);
        }

        public void SetZoomLimit(IFeatureDataRow feature, double zoom)
        {
            feature.SetColumnValue(ColumnLimitZoom, zoom);
        }

        public float GetFontSize(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueFloat(ColumnFontSize, 10f);
        }

        public void SetFontSize(IFeatureDataRow feature, float size)
        {
            feature.SetColumnValue(ColumnFontSize, size);
        }


        public string GetSymbolFile(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueString(ColumnSymbol, "");
        }

        public void SetSymbolFile(IFeatureDataRow feature, string file)
        {
            feature.SetColumnValue(ColumnSymbol, file);
        }

        public string GetFontName(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueString(ColumnFontName, "Tahoma");
        }

        public void SetFontName(IFeatureDataRow feature, string font)
        {
            feature.SetColumnValue(ColumnFontName, font);
        }

        /// <summary>
        /// FONT_FLAGS holds FontStyle bits, so 0 is Regular and 3 is Bold plus Italic.
        /// </summary>
        public FontStyle GetFontStyle(IFeatureDataRow feature)
        {
            return (FontStyle)feature.ColumnSafeValueInt(ColumnFontFlags, 0);
        }

        public void SetFontStyle(IFeatureDataRow feature, FontStyle style)
        {
            feature.SetColumnValue(ColumnFontFlags, (int)style);
        }

        /// <summary>
        /// Stored ints are cast without range checks. A value of 0 yields Simple, Top, and
        /// WidthTypes value 0.
        /// </summary>
        public EStyle GetStyle(IFeatureDataRow feature)
        {
            return (EStyle)feature.ColumnSafeValueInt(ColumnStyle, 0);
        }

        public void SetStyle(IFeatureDataRow feature, EStyle style)
        {
            feature.SetColumnValue(ColumnStyle, (int)style);
        }

        public WidthTypes GetFontSizeType(IFeatureDataRow feature)
        {
            return (WidthTypes)feature.ColumnSafeValueInt(ColumnFontSizeType, 0);
        }

        public void SetFontSizeType(IFeatureDataRow feature, WidthTypes type)
        {
            feature.SetColumnValue(ColumnFontSizeType, (int)type);
        }

        public string GetText(IFeatureDataRow feature)
        {
            return feature.ColumnSafeValueString(ColumnText, "");
        }

        public void SetText(IFeatureDataRow feature, string text)
        {
            feature.SetColumnValue(ColumnText, text);
        }

        public EAlignment GetAlignment(IFeatureDataRow feature)
        {
            return (EAlignment)feature.ColumnSafeValueInt(ColumnAlignment, 0);
        }

        public void SetAlignment(IFeatureDataRow feature, EAlignment alignment)
        {
            feature.SetColumnValue(ColumnAlignment, (int)alignment);
        }


        /// <summary>
        /// Every column counts as important.
        /// </summary>
        public bool IsImportantColumn(string column)
        {
            return true;
        }
        /// <summary>
        /// Case-insensitive match against the background, border and text colour columns only.
        /// </summary>
        public bool IsColorColumn(string column)
        {
            return column.Equals(ColumnBackgroundColor, StringComparison.OrdinalIgnoreCase) || column.Equals(ColumnBorderColor, StringComparison.OrdinalIgnoreCase) || column.Equals(ColumnTextColor, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Shows the note dialog modally for row and returns its result. changedFeature is always
        /// the same row object that was passed in.
        /// </summary>
        public DialogResult Edit(IWin32Window parent, ILayer layer, IFeatureDataRow row, bool isNew, out IFeatureDataRow changedFeature)
        {
            changedFeature = row;
            using (FNote dlg = new FNote())
            {
                dlg.Init(layer.Map, this, row, isNew);
                dlg.ButtonApplyClicked += new EventHandler<ValvaTo.Forms.FDlgOkCancel.EventDataArgs>(dlg_ButtonApplyClicked);
                return dlg.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Apply in the dialog passes its data to RefreshMap when a handler is attached.
        /// </summary>
        void dlg_ButtonApplyClicked(object sender, ValvaTo.Forms.FDlgOkCancel.EventDataArgs e)
        {
            if (RefreshMap != null)
                RefreshMap(e.Data);
        }

        /// <summary>
        /// No configuration dialog exists; always returns false.
        /// </summary>
        public bool Configure(IWin32Window parent, ILayer layer, IDataProvider dataProvider)
        {
            return false;
        }

        /// <summary>
        /// Returns false for every layer type.
        /// </summary>
        public bool IsUsable(LayerType layerType)
        {
            return false;
        }

        /// <summary>
        /// No XML is read or written; all note settings live in the feature columns.
        /// </summary>
        public void LoadFromXml(ILayer layer, XmlTextReader reader, XmlNode node)
        {
        }

        public void SaveToXml(XmlTextWriter writer, XmlNode node)
        {
        }
        #endregion
    }
}
