using System.Drawing;

namespace LTWrapperEx
{
    public class Tools
    {
        /// <summary>
        /// Hands the unlock key to the vector engine; it must run before any load or save.
        /// </summary>
        public static void UnlockLeadTools(string key)
        {
            VectorEngine.UnlockSupport(key);
        }

        /// <summary>
        /// Inverse of ConvertToWin32Color: byte 0 becomes red, byte 1 green, byte 2 blue, and the
        /// top byte is dropped. For example, 0x0000FF gives opaque pure red.
        /// </summary>
        internal static Color ConvertFromWin32Color(int color)
        {
            Color wc;

            int alpha = (color & 255);
            int red = (color & (255 << 8)) >> 8;
            int green = (color & (255 << 16)) >> 16;
            wc = Color.FromArgb(alpha, red, green);

            return wc;

        }

        /// <summary>
        /// Packs red into byte 0, green into byte 1 and blue into byte 2, and drops alpha.
        /// </summary>
        internal static int ConvertToWin32Color(Color color)
        {
            int nc = 0;

            nc |= color.R;
            nc |= color.G << 8;
            nc |= color.B << 16;

            return nc;
        }
    }
}
