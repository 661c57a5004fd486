using System.Drawing;
using GisRenderer.Layer;

namespace MelteDor.Legend
{
    /// <summary>
    /// One row of the project legend: a description with a 16 x 16 icon, which is the point
    /// symbol named by ImageFromFile or else a swatch of Color drawn for the layer Type.
    /// </summary>
    public class LegendItem
    {
        private Bitmap m_swatch;
        private Color m_swatchColor;
        private LayerType m_swatchType;

        public Color Color { get; set; } = Color.Black;

        public string Description { get; set; }

        /// <summary>
        /// File name of a point symbol (as PointStyle.PointSymbolFromFile), or null.
        /// </summary>
        public string ImageFromFile { get; set; }

        public LayerType Type { get; set; }

        public Image Image
        {
            get
            {
                if (!string.IsNullOrEmpty(ImageFromFile))
                {
                    Bitmap symbol = FactoryLayer.This.GetSymbol(ImageFromFile);
                    if (symbol != null)
                        return symbol;
                }
                // The swatch is drawn again only when colour or type changed.
                if (m_swatch == null || m_swatchColor != Color || m_swatchType != Type)
                {
                    if (m_swatch != null)
                        m_swatch.Dispose();
                    m_swatch = new Bitmap(16, 16);
                    m_swatchColor = Color;
                    m_swatchType = Type;
                    using (Graphics g = Graphics.FromImage(m_swatch))
                    using (Pen pen = new Pen(Color, 3f))
                    using (Brush brush = new SolidBrush(Color))
                    {
                        if (Type == LayerType.Line)
                            g.DrawLine(pen, 1, 8, 14, 8);
                        else if (Type == LayerType.Point)
                            g.FillEllipse(brush, 3, 3, 10, 10);
                        else
                        {
                            g.FillRectangle(brush, 1, 3, 14, 10);
                            g.DrawRectangle(Pens.Black, 1, 3, 13, 9);
                        }
                    }
                }
                return m_swatch;
            }
        }
    }
}
