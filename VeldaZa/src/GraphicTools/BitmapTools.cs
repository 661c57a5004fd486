using System.Drawing;
using System.Drawing.Imaging;

namespace VeldaZa.GraphicTools
{
    public class BitmapTools
    {
        /// <summary>
        /// Returns a new grey copy of the image (luminance 0.3 R + 0.59 G + 0.11 B, alpha kept);
        /// the source image is not changed.
        /// </summary>
        public static Image ImageToGrayScale(Image image)
        {
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            ColorMatrix matrix = new ColorMatrix(new float[][] {
                new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 } });

            using (Graphics g = Graphics.FromImage(bmp))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height),
                    0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            return bmp;
        }
    }
}
