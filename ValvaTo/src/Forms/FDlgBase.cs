using System.Windows.Forms;

namespace ValvaTo.Forms
{
	/// <summary>
	/// Base of the program's dialogs: a fixed, centred window without minimize and maximize boxes
	/// and without a taskbar entry. Dialogs that need a resizable frame set FormBorderStyle
	/// themselves.
	/// </summary>
	public class FDlgBase : DevExpress.XtraEditors.XtraForm
	{
		public FDlgBase()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
