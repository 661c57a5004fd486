using System;
using System.Drawing;
using System.Windows.Forms;

namespace ThemeTS.Control
{
    /// <summary>
    /// Crossroads shape of the E2B sign: eight arms clockwise from the top one, one code character
    /// per arm ("n" none, "v" thin, "h" thick line). A click on an arm cycles its line through
    /// n, v, h; TrafficSignImages draws the picture.
    /// </summary>
    public class CrossShape : UserControl
    {
        private string m_code = "nnnnnnnn";

        public CrossShape()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        /// <summary>
        /// Code of the shape, e.g. "hnvnhnnn"
        /// </summary>
        public string Code
        {
            get { return m_code; }
            set
            {
                m_code = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Bitmap bmp = TrafficSignImages.This.GetImage("E2B", m_code, false))
            {
                if (bmp != null)
                {
                    // The whole picture fits in the middle, keeping its aspect ratio.
                    float scale = Math.Min((float)ClientSize.Width / bmp.Width, (float)ClientSize.Height / bmp.Height);
                    float w = bmp.Width * scale;
                    float h = bmp.Height * scale;
                    e.Graphics.DrawImage(bmp, (ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Angle clockwise from the top arm, 45 degrees per arm.
            double angle = Math.Atan2(e.X - ClientSize.Width / 2.0, ClientSize.Height / 2.0 - e.Y) * 180 / Math.PI;
            if (angle < 0)
            {
                angle += 360;
            }
            int index = (int)Math.Round(angle / 45) % 8;

            TrafficSignImages.LineStyle[] lineStyles = TrafficSignImages.This.DecodeTrafficShape(m_code);
            lineStyles[index] = (TrafficSignImages.LineStyle)(((int)lineStyles[index] + 1) % 3);
            this.Code = TrafficSignImages.This.EncodeTrafficShape(lineStyles);
        }
    }
}
