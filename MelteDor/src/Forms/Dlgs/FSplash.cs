/*
 * Borderless 400×200 window, centred and kept out of the taskbar, with a large bold title filling
 * it and a fixed waiting line docked along the bottom.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Frameless window with the program title shown while the main window starts; FMain closes
    /// it once the start tab is open.
    /// </summary>
    public class FSplash : XtraForm
    {
        private LabelControl lblTitle;
        private LabelControl lblWait;

        public FSplash()
        {
            InitializeComponent();
            // Only the title is set at run time; the waiting text stays as laid out.
            lblTitle.Text = ProgramCore.This.ProgramTitle;
        }

        #region Layout

        private void InitializeComponent()
        {
            lblTitle = new LabelControl();
            lblWait = new LabelControl();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = false;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new Font(Font.FontFamily, 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.Name = "lblTitle";
            // 
            // lblWait
            // 
            lblWait.AutoSize = false;
            lblWait.Dock = DockStyle.Bottom;
            lblWait.Height = 30;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            lblWait.Text = "Spouštění...";
            lblWait.Name = "lblWait";
            // 
            // FSplash
            // 
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 200);
            Controls.Add(lblTitle);
            Controls.Add(lblWait);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FSplash";
            ResumeLayout(false);
        }

        #endregion // Layout
    }
}
