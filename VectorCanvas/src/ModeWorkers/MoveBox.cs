using System.Drawing;
using System.Drawing.Drawing2D;
using VectorData.Geometry;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Draws the frame around the selected objects for the tools that move or turn the whole
    /// selection (move by line, rotate by line): the dotted box with a marker in each corner, as
    /// ObjectsWorker draws it, but without the resize and rotate handles.
    /// </summary>
    internal static class MoveBox
    {
        private const int RECT_SIZE = 5;

        /// <summary>
        /// The box is in map (screen) coordinates. A box with no area, such as a single point, is
        /// drawn as one marker square centred on it.
        /// </summary>
        public static void Draw(Graphics graphics, XBox box)
        {
            if (box.Area > 0)
            {
                using (Pen borderPen = new Pen(Color.Gray))
                {
                    borderPen.DashStyle = DashStyle.Dot;
                    graphics.DrawRectangle(borderPen, (float)box.Min.X, (float)box.Min.Y, (float)box.Width, (float)box.Height);
                }
                DrawMarker(graphics, (float)box.Min.X, (float)box.Min.Y);
                DrawMarker(graphics, (float)box.Max.X - RECT_SIZE, (float)box.Min.Y);
                DrawMarker(graphics, (float)box.Min.X, (float)box.Max.Y - RECT_SIZE);
                DrawMarker(graphics, (float)box.Max.X - RECT_SIZE, (float)box.Max.Y - RECT_SIZE);
            }
            else
            {
                DrawMarker(graphics, (float)box.Min.X - 2, (float)box.Min.Y - 2);
            }
        }

        private static void DrawMarker(Graphics graphics, float x, float y)
        {
            graphics.FillRectangle(Brushes.White, x, y, RECT_SIZE, RECT_SIZE);
            graphics.DrawRectangle(Pens.Black, x, y, RECT_SIZE, RECT_SIZE);
        }
    }
}
