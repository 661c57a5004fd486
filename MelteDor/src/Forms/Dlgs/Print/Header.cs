/*
 * Renders the print title block described by the project's HeaderTable into a bitmap sized in
 * printer pixels. The Bitmap getter builds it lazily, and Reset rebuilds it at once. Visible and
 * Scale changes rebuild it and then raise HeaderChanged, while SetScaleSilent rebuilds without the
 * event. CreateHeaderBmp draws onto a tall scratch image, stacking rows of cells from top to
 * bottom while it adds up the used height, then copies only that height into the kept bitmap.
 * Millimetre sizes go through PaperSettings, so its Dpi must be set before a build, and cell text
 * passes through ProcessText to fill in tags.
 */
using System;
using VeldaZa.Logger;
using System.Drawing.Printing;
using System.Drawing;
using MelteDor.Project;
using MelteDor.FormsUtils;

namespace MelteDor.Forms.Dlgs.Print
{
    class Header
    {
        /// <summary>
        /// Raised after a real change of Visible or Scale has rebuilt the bitmap, so listeners can
        /// redraw the preview.
        /// </summary>
        public event EventHandler<EventArgs> HeaderChanged;

        /// <summary>
        /// Last built image; it is null until the first build succeeds and is left as it is when a
        /// build returns early or fails.
        /// </summary>
        private Bitmap m_headerBmp;
        
        /// <summary>
        /// The paper size 
        /// </summary>
        private PaperSettings m_paperSetting;

        private MelteDor.Project.Project m_project;

        private FormsPrintUtils.Align m_align;

        /// <summary>
        /// Value put in place of the measure tag in cell text, e.g. 500 turns 1:${measure} into
        /// 1:500.
        /// </summary>
        private int m_scale;
        

        public Header(PaperSettings paperSetting, MelteDor.Project.Project project)
        {
            m_paperSetting = paperSetting;
            m_project = project;
            m_visible = true;
        }

        public FormsPrintUtils.Align Align {
            get { return m_align; }
            set { m_align = value; }
        }

        private bool m_visible;
        public bool Visible {
            get { return m_visible; }
            set 
            {
                // Only a real change rebuilds and notifies; setting the same value does nothing.
                if (m_visible != value)
                {
                    m_visible = value;

                    this.Reset();
                    if (HeaderChanged != null)
                    {
                        HeaderChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Stores the scale and rebuilds the bitmap like the Scale setter, but raises no
        /// HeaderChanged and rebuilds even when the value is unchanged.
        /// </summary>
        public void SetScaleSilent(int scale)
        {
            m_scale = scale;
            Reset();
        }

        public int Scale
        {
            get { return m_scale; }
            set
            {
                if (m_scale != value)
                {
                    m_scale = value;
                    this.Reset();
                    if (HeaderChanged != null)
                    {
                        HeaderChanged(this, new EventArgs());
                    }
                }
            }
        }

        private DateTime Date
        {
            get
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Bitmapa obsahujici nahled na tabulku tisku
        /// </summary>
        public Bitmap Bitmap 
        {
            get 
            {
                // Built on first read; if the table width is zero or negative or the build throws,
                // the field stays null and null is returned.
                if (m_headerBmp == null)
                {
                    CreateHeaderBmp();
                }
                return m_headerBmp; 
            }
        }

        /// <summary>
        /// Rebuilds unconditionally and replaces any earlier bitmap, so it must be called after the
        /// project's table or the paper Dpi changes.
        /// </summary>
        public void Reset()
        {
            CreateHeaderBmp();
        }

        /// <summary>
        /// Replaces the date, measure and project-name tags in one cell's text; null or empty text
        /// yields an empty string, and the date is taken anew in short date format on every build.
        /// </summary>
        private string ProcessText(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return "";
            }

            string res = text.Replace(HeaderTable.REP_TAG_DATE, DateTime.Now.ToShortDateString());
            res = res.Replace(HeaderTable.REP_TAG_MEASURE, Scale.ToString());
            res = res.Replace(HeaderTable.REP_TAG_PROJECT_NAME, m_project.Name);
            return res;
        }

        /// <summary>
        /// Pocita rozmery a tiskne popisek do Bitmapy
        /// </summary>
        private void CreateHeaderBmp()
        {
            HeaderTable table = m_project.PrintHeaderTable;
            // Width in pixels is millimetres / 10 / 2.54 * Dpi, so the default 60 mm at 200 dpi
            // gives about 472.4, truncated to 472 for the bitmap.
            float hSizePx = m_paperSetting.SizeToPxHorizontal((float)table.WidthMM);

            // A zero or negative width builds nothing and keeps the previous bitmap.
            if (table.WidthMM <= 0)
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
                        using (Brush brush = new SolidBrush(table.BackgroundColor))
                        {
                            // The whole scratch image is filled first so the part that gets copied
                            // has the table background.
                            gfx.FillRectangle(brush, 0, 0, imgHeader.Width, imgHeader.Height);
                        }

                        // At 200 dpi the top padding of a row is 1 mm, about 7.9 px, and each side
                        // padding is 2 mm, about 15.7 px.
                        float padd_M = m_paperSetting.SizeToPxVertical(1f);
                        float padd_L_x = m_paperSetting.SizeToPxHorizontal(2);
                        float padd_R_x = m_paperSetting.SizeToPxHorizontal(2);
                        float contentWidth = (float)imgHeader.Width - padd_L_x - padd_R_x;
                        float brdWidthTenthMm = (float)m_paperSetting.SizeToPxHorizontal(2);
                        using (Pen borderPen = new Pen(table.BorderColor, table.BorderWidth))
                        {
                            for (int rowIdx = 0; rowIdx < table.Rows.Count; rowIdx++)
                            {
                                HeaderTable.HeaderRow row = table.Rows[rowIdx];

                                // Cells share the width equally using integer division, so 472 px
                                // and two cells give 236 px slots and text wraps at 236 - 2 *
                                // 15.7, about 204.5 px; a row with no cells throws here and the
                                // catch below logs it.
                                float cellWidth = imgHeader.Width / row.Cells.Count - padd_L_x - padd_R_x;

                                // headerHeight is the running y of the next row; the padding is
                                // added before each row's content.
                                headerHeight += padd_M;
                                float maxRowHeight = 0;

                                for (int cellIdx = 0; cellIdx < row.Cells.Count; cellIdx++)
                                {
                                    // Left edge of this cell's text is the slot start plus the
                                    // left padding, e.g. 236 + 15.7 for the second of two cells.
                                    float cellX = imgHeader.Width / row.Cells.Count * cellIdx + padd_L_x;

                                    HeaderTable.HeaderCell cell = row.Cells[cellIdx];
                                    string text = ProcessText(cell.Text); 
                                    // The cell's font size is divided by four and read as
                                    // millimetres, so 18 becomes 4.5 mm, about 35.4 px at 200 dpi,
                                    // and 12 becomes 3 mm, about 23.6 px; the size therefore
                                    // follows Dpi.
                                    Font font = new Font(cell.Font.FontFamily, m_paperSetting.SizeToPxVertical(cell.Font.Size / 4), cell.Font.Style, GraphicsUnit.Pixel);
                                    using (Brush brush = new SolidBrush(cell.Color))
                                    {
                                        // Measuring with the wrap width gives the height of the
                                        // wrapped block, and the tallest block sets the row
                                        // height.
                                        SizeF stringSize = gfx.MeasureString(text, font, (int)cellWidth);
                                        gfx.DrawString(text, font, brush, new RectangleF(cellX, headerHeight, stringSize.Width, stringSize.Height));

                                        if (stringSize.Height > maxRowHeight)
                                        {
                                            maxRowHeight = stringSize.Height;
                                        }
                                    }
                                    //last cell dont have the ending line
                                }

                                // Separators start at the second cell, so n cells get n - 1 lines;
                                // they use float division and run from the top padding to the
                                // bottom of the row.
                                for (int cellIdx = 1; cellIdx < row.Cells.Count; cellIdx++)
                                {
                                    float cellX = (float)imgHeader.Width / (float)row.Cells.Count * cellIdx;
                                    gfx.DrawLine(borderPen, cellX, headerHeight - padd_M, cellX, headerHeight + maxRowHeight);
                                }

                                // Moves past the tallest cell, then rules a line under the row
                                // across the full width.
                                headerHeight += maxRowHeight;
                                gfx.DrawLine(borderPen, 0, headerHeight, hSizePx, headerHeight);
                            }                        

                            // A fixed centred text line sits under the last row; it is measured
                            // against the padded content width and its height is added to the
                            // total.
                            Font greenFont = new Font("Tahoma", m_paperSetting.SizeToPxVertical(2), FontStyle.Regular, GraphicsUnit.Pixel);

                            string greenText = "Evsanex  http://www.mapvendor.example";
                            SizeF greenTextSize = gfx.MeasureString(greenText, greenFont, (int)contentWidth);
                            gfx.DrawString(greenText, greenFont, Brushes.Black, new RectangleF(imgHeader.Width / 2 - greenTextSize.Width / 2, headerHeight, greenTextSize.Width, greenTextSize.Height));
                            headerHeight += greenTextSize.Height;

                            //nastaveni pozadi - zatim stejne jako zbytek table
                            using (Brush brush = new SolidBrush(table.BackgroundColor))
                            {
                                // Everything below the used height is repainted with the
                                // background.
                                gfx.FillRectangle(brush, (float)0, (float)headerHeight, (float)imgHeader.Width, (float)imgHeader.Height);
                            }

                            // The outer border is drawn one pixel inside the used area so that its
                            // right and bottom edges stay on the image.
                            gfx.DrawRectangle(borderPen, 0, 0, imgHeader.Width - 1, headerHeight - 1);
                        }
                    }

                    // The top headerHeight + 1 rows of the scratch image are copied unscaled into
                    // a bitmap of that size with the same resolution; the scratch image is
                    // disposed when its using block ends.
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
                // Any failure is logged and swallowed; the height in the message is the fixed
                // scratch height, not the measured one.
                Log.Logger.Error(string.Format("Error during printing HeaderTable (img width {0}, img height {1})", (int)hSizePx, 2000), e);
            }
        }
    }
}
