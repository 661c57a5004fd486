using System.Drawing;

namespace MelteDor.Forms.Dlgs.Print
{
    /// <summary>
    /// Settings of the printed legend block that the project stores (Legend/Settings); the
    /// defaults match the header table's.
    /// </summary>
    class LegendTableData
    {
        public virtual bool Visible { get; set; } = true;

        /// <summary>
        /// The width in millimetres. A value of zero or less leaves the block out.
        /// </summary>
        public virtual int WidthMM { get; set; } = 60;

        public virtual Color BackgroundColor { get; set; } = Color.White;

        public virtual Color BorderColor { get; set; } = Color.Black;

        public virtual Color TextColor { get; set; } = Color.Black;

        public virtual Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 12f);

        public virtual float BorderWidth { get; set; } = 1f;
    }
}
