/*
 * Keeps the page setup for printing and converts millimetre sizes into pixels at a fixed Dpi,
 * which the header and legend renderers use. Assigning PageSettings copies its orientation,
 * margins and paper size into local fields, forces its printer resolution to Dpi on both axes and
 * raises PageSettingsChanged. The margin, orientation and paper-size setters write through to that
 * PageSettings object, so Init or an assignment must come first. The derived width and height
 * properties swap axes in landscape and subtract the margins, giving the printable area and its
 * size in pixels.
 */
using System;
using System.Drawing.Printing;

namespace MelteDor.Forms.Dlgs.Print
{
    class PaperSettings
    {
        /// <summary>
        /// Raised by UpdateSettings, which the PageSettings setter calls after copying the values;
        /// the other setters do not raise it.
        /// </summary>
        public event EventHandler<EventArgs> PageSettingsChanged;

        private VectorCanvas.VectorCanvas m_vcnv;

        public PaperSettings(VectorCanvas.VectorCanvas vcnv)
        {
            m_vcnv = vcnv;
        }

        public void Init()
        {
            this.PageSettings = new PageSettings();
        }

        /// <summary>
        /// Printer dots per inch used by every size conversion; it is 200 unless set.
        /// </summary>
        private int m_Dpi = 200;

        public int Dpi
        {
            get { return m_Dpi; }
            set { m_Dpi = value; }
        }

        /// <summary>
        /// Divides millimetres by 10 for centimetres and by 2.54 for inches, then multiplies by
        /// Dpi, so 2 mm at 200 dpi is about 15.7 px; the vertical version uses the same formula.
        /// </summary>
        public float SizeToPxHorizontal(float sizeMm)
        {
            return (float)(((sizeMm) / 10) / 2.54 * Dpi);
        }

        public float SizeToPxVertical(float sizeMm)
        {
            return (float)(((sizeMm) / 10) / 2.54 * Dpi);
        }

        private PrinterSettings m_PrinterSettings;

        public PrinterSettings PrinterSettings 
        {
            get { return m_PrinterSettings; }
            set { m_PrinterSettings = value; }
        }

        private PageSettings m_pageSettings;

        public PageSettings PageSettings
        {
            get { return m_pageSettings; }
            set
            {
                // The field is stored first because the setters below write back into PageSettings
                // and would otherwise reach the old or null object.
                m_pageSettings = value;
                PaperLandscape = m_pageSettings.Landscape;
                PaperMarginTop = m_pageSettings.Margins.Top;
                PaperMarginBottom = m_pageSettings.Margins.Bottom;
                PaperMarginLeft = m_pageSettings.Margins.Left;
                PaperMarginRight = m_pageSettings.Margins.Right;
                PaperSizeWidth = PageSettings.PaperSize.Width;
                PaperSizeHeight = PageSettings.PaperSize.Height;

                // Replaces the page's printer resolution with a custom one of Dpi by Dpi.
                PrinterResolution res = new PrinterResolution();
                res.Kind = PrinterResolutionKind.Custom;
                res.X = Dpi;
                res.Y = Dpi;
                PageSettings.PrinterResolution = res;

                UpdateSettings();
            }
        }

        /// <summary>
        /// Vyvolá událost EventHandler PaperSettings.PageSettingsChanged.
        /// </summary>
        public void UpdateSettings()
        {
            if (PageSettingsChanged != null)
            {
                PageSettingsChanged(this, new EventArgs());
            }
        }

        private int m_PaperMarginTop;

        public int PaperMarginTop
        {
            get { return m_PaperMarginTop; }
            set 
            { 
                // Writes the margin to PageSettings as well as to the field, so it throws when
                // PageSettings has not been set yet.
                this.PageSettings.Margins.Top = value;
                m_PaperMarginTop = value;
            }
        }
        
        private int m_PaperMarginBottom;

        public int PaperMarginBottom
        {
            get { return m_PaperMarginBottom; }
            set 
            { 
                this.PageSettings.Margins.Bottom = value;
                m_PaperMarginBottom = value;
            }
        }

        private int m_PaperMarginLeft;

        public int PaperMarginLeft
        {
            get { return m_PaperMarginLeft; }
            set 
            { 
                this.PageSettings.Margins.Left = value;
                m_PaperMarginLeft = value;
            }
        }

        private int m_PaperMarginRight;

        public int PaperMarginRight
        {
            get { return m_PaperMarginRight; }
            set 
            {
                this.PageSettings.Margins.Right = value; 
                m_PaperMarginRight = value;
            }
        }

        private int m_PaperSizeWidth;

        /// <summary>
        /// Paper sizes and margins here are in hundredths of an inch, as System.Drawing.Printing
        /// reports them.
        /// </summary>
        public int PaperSizeWidth 
        {
            get { return m_PaperSizeWidth; }
            set { m_PaperSizeWidth = value; }
        }

        private int m_PaperSizeHeight;

        public int PaperSizeHeight
        {
            get { return m_PaperSizeHeight; }
            set { m_PaperSizeHeight = value; }
        }

        public PaperSize PaperSize
        {
            get { return this.PageSettings.PaperSize; }
            set
            {
                // Refreshes the cached width and height from the new paper size; the orientation
                // is left unchanged.
                this.PageSettings.PaperSize = value;
                PaperSizeWidth = PageSettings.PaperSize.Width;
                PaperSizeHeight = PageSettings.PaperSize.Height;
            }
        }

        private bool m_PaperLandscape;

        public bool PaperLandscape
        {
            get { return m_PaperLandscape; }
            set { 
                PageSettings.Landscape = value; 
                m_PaperLandscape = value; 
            }
        }

        public int PaperWidth
        {
            get
            {
                // In landscape the paper's width and height swap, e.g. 827 by 1169 becomes 1169 by
                // 827.
                if (!this.PaperLandscape)
                {
                    return (this.PaperSizeWidth);
                }
                else
                {
                    return (this.PaperSizeHeight);
                }
            }
        }

        public int PaperHeight
        {
            get
            {
                if (!this.PaperLandscape)
                {
                    return (this.PaperSizeHeight);
                }
                else
                {
                    return (this.PaperSizeWidth);
                }
            }
        }

        #region tisk

        /// <summary>
        /// Sirka pro tisk (netisknuta oblast)
        /// </summary>
        public int PaperPrintingWidth
        {
            get
            {
                // Printable width is the paper width minus the left and right margins, in
                // hundredths of an inch.
                return (PaperWidth - (PaperMarginLeft + PaperMarginRight));
            }
        }

        public int PaperPrintingHeight
        {
            get
            {
                return (PaperHeight - (PaperMarginTop + PaperMarginBottom));
            }
        }

        public int ResultImgWidthPx
        {
            get
            {
                // Printable size in pixels is hundredths of an inch * Dpi / 100 in integer
                // arithmetic, e.g. 627 * 200 / 100 = 1254.
                return this.PaperPrintingWidth * Dpi / 100;
            }
        }

        public int ResultImgHeightPx
        {
            get
            {
                return this.PaperPrintingHeight * Dpi / 100;
            }
        }
        #endregion
    }
}
