/*
 * Renders the project's legend list into a bitmap in printer pixels, using the styling and width
 * kept by the base LegendTableData. Each overridden setter stores its value in the base, rebuilds
 * the bitmap through Reset and raises LegendChanged; Visible is the only one that skips both when
 * the value is unchanged. The Bitmap getter builds lazily. CreateHeaderBmp stacks one row per
 * legend item on a tall scratch image while it tracks the used height, then copies just that part
 * into the kept bitmap.
 */
using System;
using MelteDor.Project;
using System.Drawing;
using VeldaZa.Logger;

namespace MelteDor.Forms.Dlgs.Print
{
    class LegendTable : LegendTableData
    {
        /// <summary>
        /// Raised after an overridden style or width setter, or a real Visible change, has rebuilt
        /// the bitmap.
        /// </summary>
        public event EventHandler<EventArgs> LegendChanged;

        private MelteDor.Project.Project m_project;

        private PaperSettings m_paperSetting;

        /// <summary>
        /// Last built legend image; it is null until a build succeeds and is kept as it is when a
        /// build returns early or throws.
        /// </summary>
        private Bitmap m_headerBmp;

        public LegendTable(PaperSettings paperSetting, MelteDor.Project.Project project)
        {
            m_project = project;
            m_paperSetting = paperSetting;
        }

        public override bool Visible
        {
            set
            {
                // Only a real change rebuilds and notifies.
                if (base.Visible != value)
                {
                    base.Visible = value;

                    Reset();
                    if (LegendChanged != null)
                    {
                        LegendChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Bitmapa obsahujici nahled na tabulku tisku
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                // Built on first read; the field stays null, and null is returned, when the width
                // is zero or negative or the build fails.
                if (m_headerBmp == null)
                {
                    CreateHeaderBmp();
                }
                return m_headerBmp;
            }
        }

        /// <summary>
        /// Rebuilds unconditionally from the current project legends, so it must be called after
        /// the legend list changes.
        /// </summary>
        public void Reset()
        {
            CreateHeaderBmp();
        }

        public override int WidthMM
        {
            set
            {
                // Unlike Visible, this and the other style setters rebuild and notify even when
                // the value is unchanged.
                base.WidthMM = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        public override Color BackgroundColor
        {
            set
            {
                base.BackgroundColor = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        public override Color BorderColor
        {
            set
            {
                base.BorderColor = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        public override Color TextColor
        {
            set
            {
                base.TextColor = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        public override Font Font
        {
            set
            {
                base.Font = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        public override float BorderWidth
        {
            set
            {
                base.BorderWidth = value;

                Reset();
                if (LegendChanged != null)
                {
                    LegendChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// pocita rozmery a tiskne popisek do Bitmapy
        /// </summary>
        private void CreateHeaderBmp()
        {
            // Millimetres are converted to pixels at the current Dpi, e.g. 60 mm at 200 dpi is
            // about 472.4 px.
            float hSizePx = m_paperSetting.SizeToPxHorizontal(this.WidthMM);

            // A zero or negative width builds nothing and keeps the previous bitmap.
            if (this.WidthMM <= 0)
            {
                return;
            }

            try
            {
                int vSizePx = 2000; //image height will be detected later

                using (Bitmap imgHeader = new Bitmap((int)hSizePx, vSizePx))
                {
                    imgHeader.SetResolution(m_paperSetting.Dpi, m_paperSetting.Dpi);
                    float headerHeight = 0;
                    using (Graphics gfx = Graphics.FromImage(imgHeader))
                    {
                        using (Brush brush = new SolidBrush(this.BackgroundColor))
                        {
                            // The whole scratch image is filled so the copied part has the
                            // background colour.
                            gfx.FillRectangle(brush, 0, 0, imgHeader.Width, imgHeader.Height);
                        }

                        float padd_M = m_paperSetting.SizeToPxVertical(1f);
                        float padd_L_x = m_paperSetting.SizeToPxHorizontal(2);
                        float padd_R_x = m_paperSetting.SizeToPxHorizontal(2);
                        float contentWidth = (float)imgHeader.Width - padd_L_x - padd_R_x;
                        float brdWidthTenthMm = (float)m_paperSetting.SizeToPxHorizontal(2);
                        using (Pen borderPen = new Pen(this.BorderColor, this.BorderWidth))
                        {
                            for (int idx = 0; idx < m_project.Legends.Count; idx++)
                            {
                                MelteDor.Legend.LegendItem legendItem = m_project.Legends[idx];

                                // Text wrap width is the content width minus the icon and a second
                                // left gap, e.g. 472 - 15.7 - 15.7 - 16 - 15.7, about 408.7 px at
                                // 200 dpi with a 16 px icon.
                                float rowWidth = (float)imgHeader.Width - padd_L_x - padd_R_x - legendItem.Image.Width - padd_L_x;

                                headerHeight += padd_M;
                                float maxRowHeight = 0;
                                float cellX = padd_L_x;
                                // Text starts after the left padding, the icon width and one more
                                // left padding, e.g. 15.7 + 16 + 15.7, about 47.5 px.
                                float textX = padd_L_x + padd_L_x + legendItem.Image.Width;

                                string text = legendItem.Description;
                                // The font size is a quarter of the base Font size, read as
                                // millimetres and converted at the current Dpi.
                                Font font = new Font(this.Font.FontFamily, m_paperSetting.SizeToPxVertical(this.Font.Size / 4), this.Font.Style, GraphicsUnit.Pixel);
                                SizeF stringSize = gfx.MeasureString(text, font, (int)rowWidth);

                                // The row is as tall as the larger of the icon and the wrapped
                                // text.
                                maxRowHeight = Math.Max(legendItem.Image.Height, stringSize.Height);

                                // The icon is centred vertically in the row and drawn at 16 by 16
                                // pixels; with a 30 px row and a 16 px icon it sits 15 - 8 = 7 px
                                // below the row top.
                                gfx.DrawImage(legendItem.Image, (int)cellX, (int)headerHeight + (maxRowHeight / 2 - legendItem.Image.Height / 2), 16f, 16f);
                                using (Brush brush = new SolidBrush(this.TextColor))
                                {
                                    gfx.DrawString(text, font, brush, new RectangleF(textX, headerHeight, stringSize.Width, stringSize.Height));
                                }
                                // Rows are separated only by the top padding; no lines are drawn
                                // between them.
                                headerHeight += maxRowHeight;
                            }

                            // Only an outer border is drawn, one pixel inside the used area.
                            gfx.DrawRectangle(borderPen, 0, 0, imgHeader.Width - 1, headerHeight - 1);
                        }
                    }

                    // The top headerHeight + 1 rows are copied unscaled into a bitmap of that size
                    // at the same resolution; with no legend items that is a single pixel row.
                    m_headerBmp = new Bitmap(imgHeader.Width, (int)headerHeight + 1);
                    m_headerBmp.SetResolution(m_paperSetting.Dpi, m_paperSetting.Dpi);
                    using (Graphics gfx = Graphics.FromImage(m_headerBmp))
                    {
                        gfx.DrawImageUnscaledAndClipped(imgHeader, new Rectangle(0, 0, imgHeader.Width, (int)headerHeight + 1));
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed; the height in the message is the fixed
                // scratch height.
                Log.Logger.Error(string.Format("Error during printing LegendTable (img width {0}, img height {1})", (int)hSizePx, 2000), e);                
            }
        }
    }
}
