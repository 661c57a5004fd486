/*
 * Draws a regular grid of vertical and horizontal lines over a map onto a Graphics surface. In
 * pixel mode, lines sit every RepeatXBy/RepeatYBy screen pixels, shifted by OriginX/OriginY.
 * Otherwise the spacing and origin are in world units and each line is placed through the map's
 * spatial transform. Enabled raises GridVisibilityChanged only when its value actually changes.
 * Color and LineWidth drop the cached pen, so the next Draw builds a new one from the current
 * values.
 */
using System;
using VectorData.Geometry;
using System.Drawing;

namespace VectorCanvas
{
    public class Grid
    {
        public event EventHandler<EventArgs> GridVisibilityChanged;

        private bool m_enabled;
        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                // Assigning the value it already has raises no event.
                if (m_enabled != value)
                {
                    m_enabled = value;
                    if(GridVisibilityChanged != null)
                    {
                        GridVisibilityChanged(this, new EventArgs());
                    }
                }
            }
        }

        private Color m_color;
        public Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
                // The old pen is disposed here, and the Pen getter rebuilds it lazily on the next
                // draw.
                ResetPen();
            }
        }
      
        private float m_lineWidth;
        public float LineWidth
        {
            get { return m_lineWidth; }
            set
            {
                m_lineWidth = value;
                ResetPen();
            }
        }
   
        public double RepeatXBy { get; set; }

        public double RepeatYBy { get; set; }

        public bool InPixels { get; set; }

        public double OriginX { get; set; }
        public double OriginY { get; set; }

        private Pen m_pen;
        private Pen Pen
        {
            get
            {
                // Repeated Draw calls share this one pen until Color or LineWidth resets it.
                if (m_pen == null)
                    m_pen = new Pen(this.Color, this.LineWidth);
                return m_pen;
            }
        }

        public Grid()
        {
            this.Color = Color.FromArgb(180, Color.LightGray);
            this.LineWidth = 1f;
            this.RepeatXBy = 40;
            this.RepeatYBy = 40;
            this.InPixels = true;
            // m_enabled already defaults to false, so this assignment raises no
            // GridVisibilityChanged during construction.
            this.Enabled = false;
        }

        private void ResetPen()
        {
            if (m_pen != null)
            {
                m_pen.Dispose();
                m_pen = null;
            }
        }
        public void Draw(Graphics g, GisRenderer.Map map)
        {
            // While disabled, Draw paints nothing, even if the spacing or origin has been set.
            if (!Enabled)
                return;

            if (this.InPixels)
            {
                // In pixel mode the loop index starts from the signed offset of the left edge
                // from the origin. For example, origin 10 with spacing 40 gives index1 -1; width
                // 500 gives index2 ceil(490/40) = 13. Lines are drawn at -30, 10 up to 530, and
                // the first and last fall past the edges.
                int index1 = (Int32)Math.Floor((0 - this.OriginX) / this.RepeatXBy);
                int index2 = (Int32)Math.Ceiling(Math.Abs(this.OriginX - map.Size.Width) / this.RepeatXBy);
                for (int i = index1; i <= index2; i++)
                {
                    float xx = Convert.ToSingle(this.OriginX + i * this.RepeatXBy);
                    g.DrawLine(this.Pen, xx, 0, xx, map.Size.Height);
                }

                // Rows use the same index rule as columns, applied to OriginY, RepeatYBy and the
                // map height.
                index1 = (Int32)Math.Floor((0 - this.OriginY) / this.RepeatYBy);
                index2 = (Int32)Math.Ceiling(Math.Abs(this.OriginY - map.Size.Height) / this.RepeatYBy);
                for (int i = index1; i <= index2; i++)
                {
                    float yy = Convert.ToSingle(this.OriginY + i * this.RepeatYBy);
                    g.DrawLine(this.Pen, 0, yy, map.Size.Width, yy);
                }
            }
            else
            {
                // In world mode the grid stays anchored at OriginX/OriginY in world units. The
                // visible range is taken as the map centre plus or minus half the map size times
                // PixelSize.
                XCoordinate orig = map.Spatial.Center;
                XCoordinate origPix = map.Spatial.WorldToMap(orig);
                XPoint repPix = map.Spatial.WorldToMap(orig.X + RepeatXBy, orig.Y + RepeatYBy);

                // If one repeat step spans fewer than 5 screen pixels on either axis, nothing is
                // drawn. For example, a step that maps to 4 pixels apart returns here.
                if (Math.Abs(origPix.X - repPix.X) < 5 || Math.Abs(origPix.Y - repPix.Y) < 5)
                    return;

                // Example: centre X 1000, width 800 and PixelSize 2 give minX 1000 - 400*2 = 200
                // and maxX 1800.
                double minX = orig.X - map.Size.Width / 2 * map.Spatial.PixelSize;
                double maxX = orig.X + map.Size.Width / 2 * map.Spatial.PixelSize;
                double minY = orig.Y - map.Size.Height / 2 * map.Spatial.PixelSize;
                double maxY = orig.Y + map.Size.Height / 2 * map.Spatial.PixelSize;

                // Continuing the example with OriginX 0 and RepeatXBy 100: index1 = floor(2) = 2
                // and index2 = ceil(18) = 18, so lines fall at world X 200 through 1800.
                int index1 = (Int32)Math.Floor((minX - this.OriginX) / this.RepeatXBy);
                int index2 = (Int32)Math.Ceiling((maxX - this.OriginX) / this.RepeatXBy);
                // Min/Max keep the loop running upward even when a negative spacing makes index1
                // larger than index2.
                for (int i = Math.Min(index1, index2); i <= Math.Max(index1, index2); i++)
                {
                    float xx = Convert.ToSingle(this.OriginX + i * this.RepeatXBy);
                    // Only the X of the converted point is used, and the line spans the full map
                    // height.
                    XPoint xxx = map.Spatial.WorldToMap(xx, xx);
                    g.DrawLine(this.Pen, (float)xxx.X, 0, (float)xxx.X, map.Size.Height);
                }


                index1 = (Int32)Math.Floor((minY - this.OriginY) / this.RepeatYBy);
                index2 = (Int32)Math.Ceiling((maxY - this.OriginY) / this.RepeatYBy);
                for (int i = Math.Min(index1, index2); i <= Math.Max(index1, index2); i++)
                {
                    float yy = Convert.ToSingle(this.OriginY + i * this.RepeatYBy);
                    // Only the Y of the converted point is used, and the line spans the full map
                    // width.
                    XPoint rowPoint = map.Spatial.WorldToMap(yy, yy);
                    g.DrawLine(this.Pen, 0, (float)rowPoint.Y, map.Size.Width, (float)rowPoint.Y);
                }
            }
        }
    }
}
