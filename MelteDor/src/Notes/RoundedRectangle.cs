using System.Drawing;
using System.Drawing.Drawing2D;

namespace MelteDor.Notes
{
    /// <summary>
    /// Helper class for creating rounded rectangles.
    /// </summary>
    internal static class RoundedRectangle
    {
        /// <summary>
        /// These are bit flags and can be combined. All (15) is the OR of the four corners.
        /// </summary>
        internal enum RectangleCorners
        {
            None = 0,
            TopLeft = 1,
            TopRight = 2,
            BottomLeft = 4,
            BottomRight = 8,
            All = 15
        }

        /// <summary>
        /// Creates a round rectangle <see cref="GraphicsPath"/> structure.
        /// </summary>
        /// <param name="x">The x-coordinate for the top-left corner of the rectangle.</param>
        /// <param name="y">The y-coordinate for the top-left corner of the rectangle.</param>
        /// <param name="width">Width of the rounded rectangle</param>
        /// <param name="height">Height of the rounded rectangle-</param>
        /// <param name="radius">Radius of rounded corners</param>
        /// <param name="corners">Which of the four rectangle corners should be rounded.</param>
        /// <returns></returns>
        public static GraphicsPath Create(int x, int y, int width, int height, int radius, RectangleCorners corners, int arrowX, int arrowY, int arrowWidth, ThemeNotes.EAlignment alignment)
        {
            // This builds a closed outline that runs clockwise from the top-left corner: top edge,
            // right, bottom, then left. A triangular arrow to (arrowX, arrowY) is spliced into the
            // edge that faces the anchor. For example, with alignment Bottom the box sits below
            // its anchor, so the arrow leaves the top edge. The arrow base spans arrowWidth on
            // each side of the middle of that edge.
            int right = x + width;
            int bottom = y + height;
            int right_curve_x = right - radius;
            int bottom_curve_y = bottom - radius;
            int left_curve_x = x + radius;
            int top_curve_y = y + radius;
            // AddArc takes the bounding square of the full circle, so its size is twice the
            // radius. For example, a radius of 5 gives a 10×10 square.
            int magicRadius = radius * 2;
            int right_diff = right - magicRadius;
            int bottom_diff = bottom - magicRadius;

            // Create the arc for the rectangle sides and declare
            // a graphics path object for the drawing
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            // top left arc  
            if (((int)corners & (int)RectangleCorners.TopLeft) == (int)RectangleCorners.TopLeft)
            {
                path.AddArc(x, y, magicRadius, magicRadius, 180, 90);
            }
            else
            {
                path.AddLine(x, top_curve_y, x, y);
                path.AddLine(x, y, left_curve_x, y);
            }

            // a-b line (top)
            if (alignment == ThemeNotes.EAlignment.Bottom)
            {
                path.AddLine(left_curve_x, y, x + width / 2 - arrowWidth, y);
                path.AddLine(x + width / 2 - arrowWidth, y, arrowX, arrowY);
                path.AddLine(arrowX, arrowY, x + width / 2 + arrowWidth, y);
                path.AddLine(x + width / 2 + arrowWidth, y, right_curve_x, y);
            }
            else
            {
                path.AddLine(left_curve_x, y, right_curve_x, y);
            }

            // top right arc
            if (((int)corners & (int)RectangleCorners.TopRight) == (int)RectangleCorners.TopRight)
            {
                path.AddArc(right_diff, y, magicRadius, magicRadius, 270, 90);
            }
            else
            {
                path.AddLine(right_curve_x, y, right, y);
                path.AddLine(right, y, right, top_curve_y);
            }

            // b-c line (right)
            if (alignment == ThemeNotes.EAlignment.Left)
            {
                // Unlike the other three edges, the first segment here runs backwards, from the
                // arrow base up to top_curve_y. The outline depends on how GDI+ connects
                // consecutive figure segments.
                path.AddLine(right, y + height / 2 - arrowWidth, right, top_curve_y);
                path.AddLine(right, y + height / 2 - arrowWidth, arrowX, arrowY);
                path.AddLine(arrowX, arrowY, right, y + height / 2 + arrowWidth);
                path.AddLine(right, y + height / 2 + arrowWidth, right, bottom_curve_y);
            }
            else
            {
                path.AddLine(right, top_curve_y, right, bottom_curve_y);
            }

            // bottom right arc
            if (((int)corners & (int)RectangleCorners.BottomRight) == (int)RectangleCorners.BottomRight)
            {
                path.AddArc(right_diff, bottom_diff, magicRadius, magicRadius, 0, 90);
            }
            else
            {
                path.AddLine(right, bottom_curve_y, right, bottom);
                path.AddLine(right, bottom, right_curve_x, bottom);
            }

            // c-d line (bottom)
            if (alignment == ThemeNotes.EAlignment.Top)
            {
                path.AddLine(right_curve_x, bottom, x + width / 2 + arrowWidth, bottom);
                path.AddLine(x + width / 2 + arrowWidth, bottom, arrowX, arrowY);
                path.AddLine(arrowX, arrowY, x + width / 2 - arrowWidth, bottom);
                path.AddLine(x + width / 2 - arrowWidth, bottom, left_curve_x, bottom);
            }
            else
            {
                path.AddLine(right_curve_x, bottom, left_curve_x, bottom);
            }

            // bottom left arc 
            if (((int)corners & (int)RectangleCorners.BottomLeft) == (int)RectangleCorners.BottomLeft)
            {
                path.AddArc(x, bottom_diff, magicRadius, magicRadius, 90, 90);
            }
            else
            {
                path.AddLine(left_curve_x, bottom, x, bottom);
                path.AddLine(x, bottom, x, bottom_curve_y);
            }

            // d-a line (left)
            if (alignment == ThemeNotes.EAlignment.Right)
            {
                // The left edge runs upwards, so the arrow base is given from bottom to top.
                // bottom - height/2 is the vertical middle of the box.
                path.AddLine(x, bottom_curve_y, x, bottom - height / 2 + arrowWidth);
                path.AddLine(x, bottom - height / 2 + arrowWidth, arrowX, arrowY);
                path.AddLine(arrowX, arrowY, x, bottom - height / 2 - arrowWidth);
                path.AddLine(x, bottom - height / 2 - arrowWidth, x, top_curve_y);
            }
            else
            {
                path.AddLine(x, bottom_curve_y, x, top_curve_y);
            }

            // CloseFigure joins the last point back to the start of the top-left arc, so the
            // outline can be filled.
            path.CloseFigure();
            return path;
        }


        /// <summary>
        /// Creates a round rectangle <see cref="GraphicsPath"/> structure.
        /// </summary>
        /// <param name="rect"><see cref="Rectangle"/> structure which defines the round rectangles outer boundary.</param>
        /// <param name="radius">Radius of rounded corners</param>
        /// <returns></returns>
        public static GraphicsPath Create(Rectangle rect, int radius, int arrowHeight, int arrowX, int arrowY, ThemeNotes.EAlignment alignment)
        {
            return Create(rect.X, rect.Y, rect.Width, rect.Height, radius, RectangleCorners.All, arrowX, arrowY, arrowHeight, alignment);
        }
    }
}
