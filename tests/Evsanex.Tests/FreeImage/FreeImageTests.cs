using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FreeImageAPI;
using Xunit;

namespace Evsanex.Tests.FreeImage
{
    /// <summary> FreeImageAPI over libfreeimage3: a PNG read back with its size, format and pixels (row order kept). </summary>
    public class FreeImageTests
    {
        [Fact]
        public void LoadsImageIntoBitmap()
        {
            string file = Path.Combine(Path.GetTempPath(), "fi_" + System.Guid.NewGuid().ToString("N") + ".png");
            using (var src = new Bitmap(7, 5))
            {
                using (var g = Graphics.FromImage(src))
                    g.Clear(Color.Blue);
                src.SetPixel(2, 3, Color.Red);
                src.Save(file, ImageFormat.Png);
            }
            FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_UNKNOWN;
            FIBITMAP dib = FreeImageAPI.FreeImage.LoadEx(file, ref format);
            Assert.False(dib.IsNull);
            Assert.Equal(13, (int)format); // FIF_PNG
            Assert.Equal(7u, FreeImageAPI.FreeImage.GetWidth(dib));
            Assert.Equal(5u, FreeImageAPI.FreeImage.GetHeight(dib));
            using (Bitmap bmp = FreeImageAPI.FreeImage.GetBitmap(dib))
            {
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(2, 3).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(2, 1).ToArgb());
            }
            FreeImageAPI.FreeImage.Unload(dib);
            File.Delete(file);
        }
    }
}
