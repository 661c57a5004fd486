using System;
using System.Drawing;
using System.Windows.Forms;

namespace ThemeTS.Control
{
    /// <summary>
    /// Tvar křižovatky značky E2B: osm ramen po směru hodinových ručiček od horního, jeden znak
    /// kódu na rameno ("n" žádná, "v" tenká, "h" tlustá čára). Klepnutí na rameno přepne jeho čáru
    /// dokola n, v, h; obrázek kreslí TrafficSignImages.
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
        /// Kód tvaru, např. "hnvnhnnn"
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
                    // obrázek se vejde celý doprostřed, poměr stran zůstává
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

            // úhel od horního ramene po směru hodinových ručiček, po 45 stupních na rameno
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
