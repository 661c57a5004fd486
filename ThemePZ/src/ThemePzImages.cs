/*
 * Loads the PNG symbol for a code from the theme's data folder through one lazily created shared
 * instance. It keeps no cache, so each call reads the file again; ThemePz holds the results.
 */
using System.IO;
using System.Drawing;

namespace ThemePZ
{
    internal class ThemePzImages
    {
        private static ThemePzImages m_this = null;

        internal static ThemePzImages This
        {
            get
            {
                if (m_this == null)
                    m_this = new ThemePzImages();
                return m_this;
            }
        }

        private ThemePzImages()
        {
        }

        private Bitmap GetImageInner(string code)
        {
            string path = Path.Combine(ThemePz.DataFolder, code+".png");
            if (File.Exists(path))
            {
                Bitmap bImage = (Bitmap)(Bitmap.FromFile(path));
                // Fixing 96 DPI ties the drawing size to the pixel size, whatever DPI the file
                // carries; the method returns null when no file exists.
                bImage.SetResolution(96, 96);

                return bImage;
            }

            return null;
        }

        public Bitmap GetImage(string code)
        {
            return GetImageInner(code);
        }
    }
}
