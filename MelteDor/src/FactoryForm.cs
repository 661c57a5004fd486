/*
 * Shows a modal dialog above the wait indicator. If the wait wrapper is visible, it is hidden
 * before the dialog opens and restored after it closes, whatever the dialog returns.
 */
using System.Windows.Forms;

namespace MelteDor {
	public class FactoryForm {

		private static FactoryForm m_this;
		public static FactoryForm This {
			get {
				if (m_this == null) {
					m_this = new FactoryForm();
				}
				return m_this;
			}
		}

		public DialogResult ShowDialog(Form form, IWin32Window parent) {
			bool show = false;
			if (MelteDor.Tools.DlgWaitWrapper.Visible) {
				show = true;
				MelteDor.Tools.DlgWaitWrapper.Hide();
			}
			DialogResult res = form.ShowDialog(parent);
			if (show) {
				MelteDor.Tools.DlgWaitWrapper.Restore();
			}
			return res;
		}
	}
}
