using System.Drawing;

namespace MelteDor.FormsUtils
{
    /// <summary>
    /// Placing the blocks of a printed map page (title block, legend).
    /// </summary>
    public static class FormsPrintUtils
    {
        /// <summary>
        /// The page corner a block sits in.
        /// </summary>
        public enum Align
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        /// <summary>
        /// Upper left point of a block of the given size in the given corner of the page; a
        /// 100 x 50 block at the bottom right of a 1000 x 800 page starts at 900, 750.
        /// </summary>
        public static Point GetLocation(Align align, Size page, Size block)
        {
            int x = (align == Align.TopRight || align == Align.BottomRight) ? page.Width - block.Width : 0;
            int y = (align == Align.BottomLeft || align == Align.BottomRight) ? page.Height - block.Height : 0;
            return new Point(x, y);
        }
    }
}
