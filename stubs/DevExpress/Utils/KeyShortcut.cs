// Replacement for the DevExpress WinForms library, written from the project's callers.
// A keyboard shortcut; Keys.None means none.
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public partial class KeyShortcut
	{
		private readonly Keys m_key;

		public KeyShortcut(Keys key) { m_key = key; }
	}

	/// <summary>A rich tooltip; the project only passes null for it.</summary>
	public partial class SuperToolTip
	{
	}
}
