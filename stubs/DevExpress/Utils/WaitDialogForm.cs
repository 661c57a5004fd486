// Replacement for the DevExpress WinForms library, written from the project's callers.
// A small borderless window shown at once, centred on the screen, with a caption and a text,
// telling the user to wait; the caller closes and disposes it when the work is done.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public partial class WaitDialogForm : Form
	{
		public WaitDialogForm(string caption, string title)
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			Text = title;
			ClientSize = new Size(260, 50);
			Label lbl = new Label();
			lbl.Dock = DockStyle.Fill;
			lbl.TextAlign = ContentAlignment.MiddleCenter;
			lbl.Text = caption;
			Controls.Add(lbl);
			Show();
			Refresh();
		}
	}
}
