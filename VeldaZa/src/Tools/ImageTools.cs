/*
 * Rotates images with GDI+ onto new bitmaps. The three-argument RotateImage sizes its canvas with
 * rotateDimensions and rotates about the image centre through a world transform. The two-argument
 * version computes the rotated bounding box per quadrant, draws into it through a three-point
 * parallelogram on a transparent background, then scales the result back to the original width and
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VeldaZa.Tools {

public class ImageTools {

	/// <summary>
	/// The returned bitmap is new and owned by the caller; the source image is only read.
	/// </summary>
	public static Bitmap RotateImage(System.Drawing.Image img, float rotation, bool crop)
	{
		Size size = rotateDimensions(img.Width, img.Height, rotation, crop);
		Bitmap b = new Bitmap(size.Width, size.Height);
		Graphics g = Graphics.FromImage(b);
		g.SmoothingMode = SmoothingMode.HighQuality;
		g.InterpolationMode = InterpolationMode.HighQualityBicubic;
		g.PixelOffsetMode = PixelOffsetMode.HighQuality;

        // Rotation is applied first and the translation appended after it, so the image turns
        // about the origin and is then moved to the canvas centre; drawing at minus half the size
        // puts the image centre on that origin.
        g.RotateTransform(rotation);
        g.TranslateTransform(b.Width / 2, b.Height / 2, MatrixOrder.Append);
		//move image back
        g.DrawImage(img, -img.Width / 2, -img.Height / 2);
		g.Dispose();
		return b;
	}

	/// <summary>
	/// Vrati velikost otoceneho bitmapu (dosehnuti)?
	/// </summary>
	public static Size rotateDimensions(int imgwidth, int imgheight, float rotation, bool crop)
	{
		Size size = new Size();
		//calculate width and height
		if (crop)
		{
			double al = de_ra(rotation);
			double sinus = Math.Abs(Math.Sin(al));
			double cosinus = Math.Abs(Math.Cos(al));
			// Bounding box of the rotated rectangle: a 100x50 image at 90 degrees gives sin 1 and
			// cos 0, so 50 wide and 100 tall.
			size.Width = (int)(sinus * imgheight + cosinus * imgwidth);
			size.Height = (int)(sinus * imgwidth + cosinus * imgheight);
		}
		else
		{
			// Square side equals the diagonal, which fits every angle: 30x40 gives 50x50.
			size.Width = (int)Math.Sqrt(((double)imgwidth * imgwidth + (double)imgheight * imgheight));
			size.Height = size.Width;
		}
		return (size);
	}

	// degrees to radians conversion
	private static double de_ra(double de)
	{
		return de * 0.017453292519943295;
	}

	// image with transparent background

	public static Bitmap RotateImage(Image image, float angleDegrees) {
		if (image == null)
			throw new ArgumentNullException("image");

		double w = image.Width;
		double h = image.Height;

		double ang = angleDegrees * System.Math.PI / 180.0;

		double rad = ang;
		while (rad < 0) rad += System.Math.PI * 2;
		double width, height;
		int widthi, heighti;

		double n,p,n1,p1;

		if (rad >= 0 && rad < (System.Math.PI / 2) ||
			rad >= System.Math.PI && rad < System.Math.PI * 1.5) {
			// up or down
			n  = System.Math.Abs(System.Math.Cos(rad)) * (double)w;
			p  = System.Math.Abs(System.Math.Sin(rad)) * (double)w;
			n1 = System.Math.Abs(System.Math.Cos(rad)) * (double)h;
			p1 = System.Math.Abs(System.Math.Sin(rad)) * (double)h;
		}
		else {
			n  = System.Math.Abs(System.Math.Sin(rad)) * (double)h;
			p  = System.Math.Abs(System.Math.Cos(rad)) * (double)h;
			n1 = System.Math.Abs(System.Math.Sin(rad)) * (double)w;
			p1 = System.Math.Abs(System.Math.Cos(rad)) * (double)w;
		}

		// For 0 radians n is w, n1 is h and p, p1 are 0, so the box is exactly w by h.
		width = n + p1;
		height = n1 + p;

		widthi = (int)System.Math.Ceiling(width);
		heighti = (int)System.Math.Ceiling(height);

		Bitmap bmp = new Bitmap(widthi, heighti);

		using (Graphics g = Graphics.FromImage(bmp)) {
			g.Clear(Color.Transparent);

			// Point Down Right
			Point []pts;
			if (rad >= 0 && rad < (System.Math.PI / 2)) {
				// DrawImage maps the image's upper-left, upper-right and lower-left corners to
				// these three points; at 0 radians they are (0,0), (w,0), (0,h).
				pts = new Point[] { new Point((int)p1, 0), new Point(widthi, (int)p), new Point(0, (int)n1) };
			}
			// Point Left
			else if (rad >= (System.Math.PI / 2) && rad < (System.Math.PI)) {
				pts = new Point[] { new Point(widthi, (int)p), new Point((int)n, heighti), new Point((int)p1, 0) };
			}
			// Point Up
			else if (rad >= System.Math.PI && rad < (System.Math.PI * 1.5)) {
				pts = new Point[] { new Point((int)n, heighti), new Point(0, (int)n1), new Point(widthi, (int)p) };
			}
			// Point Right
			else {
				pts = new Point[] { new Point(0, (int)n1), new Point((int)p1, 0), new Point((int)n, heighti) };
			}
			g.DrawImage(image, pts);
		}

		Bitmap bmp2 = new Bitmap((int)w, (int)h);

		using (Graphics g = Graphics.FromImage(bmp2)) {
			g.Clear(Color.Transparent);
			// Stretches the whole rotated box into the original size, so the output keeps the
			// input dimensions but the content is scaled, and unevenly when the box's aspect ratio
			// differs.
			g.DrawImage(bmp, 0, 0, bmp2.Width, bmp2.Height);
		}

		// Dispose
		bmp.Dispose();
		bmp = null;

		return bmp2;
	}
}
}
