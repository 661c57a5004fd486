/*
 * Builds six custom mouse cursors from bitmap resources on first use and keeps each one in a
 * static field. Every later read returns that same cached Cursor. Each getter repeats the same
 * steps. While its field is null, it takes the resource bitmap, opens a Graphics on it and flushes
 * it, gets an icon handle from it, and wraps that handle in a Cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VectorCanvas.Properties;

namespace VectorCanvas
{
    class CustomCursor
    {
        /// <summary>
        /// Each of these fields stays null until its property is first read. From then on it holds
        /// the cursor built for that property for the life of the process.
        /// </summary>
        private static Cursor m_CursorRotate;
        private static Cursor m_CursorCrossPlus;
        private static Cursor m_CursorCrossPoint;
        private static Cursor m_CursorCrossMinus;
        private static Cursor m_CursorCrossMinusSelected;
        private static Cursor m_CursorCrossPlusSelected;

        /// <summary>
        /// Cursor built from the c_plus resource. The cursor exists only after the first read.
        /// </summary>
        public static Cursor CursorCrossPlus
        {
            get
            {
                if (m_CursorCrossPlus == null)
                {
                    // Each read of a Resources property produces the bitmap that the following
                    // steps turn into a cursor.
                    Bitmap bmp = Resources.c_plus;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    // GetHicon creates a Windows icon handle from the bitmap. The Cursor is
                    // constructed from that handle, not from the bitmap itself.
                    IntPtr bm = bmp.GetHicon();
                    m_CursorCrossPlus = new Cursor(bm);
                }
                return m_CursorCrossPlus;
            }
        }
        /// <summary>
        /// Cursor built from the cursor_rotate resource. It is created the same way as the cross
        /// cursors.
        /// </summary>
        public static Cursor CursorRotate
        {
            get
            {
                if (m_CursorRotate == null)
                {
                    Bitmap bmp = Resources.cursor_rotate;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    IntPtr bm = bmp.GetHicon();
                    m_CursorRotate = new Cursor(bm);
                }
                return m_CursorRotate;
            }
        }
        /// <summary>
        /// Cursor built from the c_minus resource.
        /// </summary>
        public static Cursor CursorCrossMinus
        {
            get
            {
                if (m_CursorCrossMinus == null)
                {
                    Bitmap bmp = Resources.c_minus;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    IntPtr bm = bmp.GetHicon();
                    m_CursorCrossMinus = new Cursor(bm);
                }
                return m_CursorCrossMinus;
            }
        }
        /// <summary>
        /// Cursor built from the c_minus_selected resource.
        /// </summary>
        public static Cursor CursorCrossMinusSelected
        {
            get
            {
                if (m_CursorCrossMinusSelected == null)
                {
                    Bitmap bmp = Resources.c_minus_selected;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    IntPtr bm = bmp.GetHicon();
                    m_CursorCrossMinusSelected = new Cursor(bm);
                }
                return m_CursorCrossMinusSelected;
            }
        }
        /// <summary>
        /// Cursor built from the c_plus_selected resource.
        /// </summary>
        public static Cursor CursorCrossPlusSelected
        {
            get
            {
                if (m_CursorCrossPlusSelected == null)
                {
                    Bitmap bmp = Resources.c_plus_selected;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    IntPtr bm = bmp.GetHicon();
                    m_CursorCrossPlusSelected = new Cursor(bm);
                }
                return m_CursorCrossPlusSelected;
            }
        }
        /// <summary>
        /// The CrossPoint cursor is built from the c_selected resource rather than a resource named
        /// after the property.
        /// </summary>
        public static Cursor CursorCrossPoint
        {
            get
            {
                if (m_CursorCrossPoint == null)
                {
                    Bitmap bmp = Resources.c_selected;
                    Graphics g = Graphics.FromImage(bmp);
                    g.Flush();
                    IntPtr bm = bmp.GetHicon();
                    m_CursorCrossPoint = new Cursor(bm);
                }
                return m_CursorCrossPoint;
            }
        }
    }
}
