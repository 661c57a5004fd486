using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VectorData.Enums;

namespace MelteDor.Forms.Dlgs.Controls
{
    /// <summary>
    /// A width (line width, text height) with its unit: screen pixels, metres on a screen basis
    /// (Absolute) or world metres (Meter), in the order of the style dialogs' radio buttons.
    /// </summary>
    public class LineWidthCtrl : UserControl
    {
        private static readonly WidthTypes[] TYPES = { WidthTypes.Pixel, WidthTypes.Absolute, WidthTypes.Meter };

        private SpinEdit seWidth;
        private ComboBoxEdit cbType;

        public LineWidthCtrl()
        {
            seWidth = new SpinEdit();
            cbType = new ComboBoxEdit();
            seWidth.Properties.IsFloatValue = true;
            seWidth.Properties.Increment = 0.5m;
            seWidth.Properties.MaxValue = 100000m;
            seWidth.Dock = DockStyle.Fill;
            cbType.Properties.Items.AddRange(new object[] { "px", "m", "abs. m" });
            cbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbType.SelectedIndex = 0;
            cbType.Dock = DockStyle.Right;
            cbType.Width = 55;
            Controls.Add(seWidth);
            Controls.Add(cbType);
            Size = new System.Drawing.Size(120, 20);
            // A table cell sizes the control by its preferred size, which the docked editors leave
            // empty.
            MinimumSize = Size;
        }

        public float LineWidth
        {
            get { return Convert.ToSingle(seWidth.Value); }
            set { seWidth.Value = Convert.ToDecimal(value); }
        }

        public WidthTypes LineWidthType
        {
            get { return TYPES[Math.Max(0, cbType.SelectedIndex)]; }
            set { cbType.SelectedIndex = Math.Max(0, Array.IndexOf(TYPES, value)); }
        }
    }
}
