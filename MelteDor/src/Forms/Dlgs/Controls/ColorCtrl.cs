/*
 * Edits one ARGB color as two parts: colEdit holds the opaque RGB, and seTransparency holds alpha
 * as a percent from 0 to 100, where 100 gives alpha 255. The Color property splits and rejoins
 * them, and a change in either editor is passed on as this control's EditValueChanged.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace MelteDor.Forms.Dlgs.Controls
{
    public partial class ColorCtrl : UserControl
    {
        #region ValueChanged Event
        public event EventHandler<EventArgs> EditValueChanged;
        #endregion ValueChanged Event

        public ColorCtrl()
        {
            InitializeComponent();
        }

        private void ColorCtrl_Resize(object sender, EventArgs e)
        {
        }

        public void OpacityLabelVisible(bool visible)
        {
            lblOpacity.Visible = visible;
        }

        public Color Color
        {
            get
            {
                decimal percent = seTransparency.Value / 100;
                // The int cast truncates alpha: a value of 50 gives 0.5 × 255 = 127.5, which
                // becomes 127.
                Color colorWithOpacity = Color.FromArgb((int)(percent * 255m), colEdit.Color);
                return colorWithOpacity;
            }
            set
            {
                Color vColor = value;
                // Alpha 128 becomes 128 / 255 × 100 = 50.2, which rounds to 50, and reading Color
                // back then gives 127.
                this.seTransparency.Value = Math.Round((decimal)vColor.A / 255m * 100m, 0);
                this.colEdit.Color = System.Drawing.Color.FromArgb(255, vColor);
            }
        }

        private void colEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null)
                EditValueChanged(this, new EventArgs());
        }

        private void seTransparency_EditValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null)
                EditValueChanged(this, new EventArgs());
        }
    }
}
