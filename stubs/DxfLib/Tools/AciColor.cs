// Replacement for the DXF library (DataLoader) written from the project's callers.
using System.Drawing;

namespace DataLoader.Tools
{
    /// <summary>
    /// AutoCAD Color Index: 1..255 index the standard palette, 0 is ByBlock and 256 is ByLayer.
    /// </summary>
    public class AciColor
    {
        internal const short ByBlock = 0;
        internal const short ByLayer = 256;

        private static readonly Color[] m_palette = CreatePalette();

        internal AciColor(short index)
        {
            Index = index;
        }

        /// <summary>
        /// The palette colour nearest to the given colour (its alpha is ignored).
        /// </summary>
        public AciColor(Color color)
        {
            int best = int.MaxValue;
            for (short i = 1; i <= 255; i++)
            {
                Color c = m_palette[i];
                int dr = c.R - color.R, dg = c.G - color.G, db = c.B - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < best)
                {
                    best = distance;
                    Index = i;
                }
            }
        }

        public short Index { get; set; }

        /// <summary>
        /// The palette colour; ByBlock and ByLayer give the default colour 7 (white).
        /// </summary>
        public Color ToColor()
        {
            return Index >= 1 && Index <= 255 ? m_palette[Index] : m_palette[7];
        }

        #region Palette

        /// <summary>
        /// The standard ACI palette: 1..9 are named colours, 10..249 run through 24 hues in steps of
        /// 15 degrees, each in five brightnesses (100, 80, 60, 50, 30 %) at full (even index) and
        /// half (odd index) saturation, and 250..255 are greys.
        /// </summary>
        static Color[] CreatePalette()
        {
            Color[] palette = new Color[256];
            palette[0] = Color.FromArgb(0, 0, 0);
            palette[1] = Color.FromArgb(255, 0, 0);
            palette[2] = Color.FromArgb(255, 255, 0);
            palette[3] = Color.FromArgb(0, 255, 0);
            palette[4] = Color.FromArgb(0, 255, 255);
            palette[5] = Color.FromArgb(0, 0, 255);
            palette[6] = Color.FromArgb(255, 0, 255);
            palette[7] = Color.FromArgb(255, 255, 255);
            palette[8] = Color.FromArgb(128, 128, 128);
            palette[9] = Color.FromArgb(192, 192, 192);

            double[] values = { 1.0, 0.8, 0.6, 0.5, 0.3 };
            for (int i = 10; i < 250; i++)
            {
                double hue = (i / 10 - 1) * 15.0;
                double value = values[(i % 10) / 2];
                double saturation = i % 2 == 0 ? 1.0 : 0.5;
                palette[i] = FromHsv(hue, saturation, value);
            }

            int[] greys = { 51, 91, 132, 173, 214, 255 };
            for (int i = 0; i < greys.Length; i++)
            {
                palette[250 + i] = Color.FromArgb(greys[i], greys[i], greys[i]);
            }
            return palette;
        }

        static Color FromHsv(double hue, double saturation, double value)
        {
            double max = 255 * value;
            double min = max * (1 - saturation);
            int sector = (int)(hue / 60);
            double f = hue / 60 - sector;
            double rising = min + (max - min) * f;
            double falling = max - (max - min) * f;
            double r, g, b;
            switch (sector)
            {
                case 0: r = max; g = rising; b = min; break;
                case 1: r = falling; g = max; b = min; break;
                case 2: r = min; g = max; b = rising; break;
                case 3: r = min; g = falling; b = max; break;
                case 4: r = rising; g = min; b = max; break;
                default: r = max; g = min; b = falling; break;
            }
            return Color.FromArgb((int)r, (int)g, (int)b);
        }

        #endregion
    }
}
