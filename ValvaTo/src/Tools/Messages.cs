/*
 * Wraps DevExpress XtraMessageBox for the dialogs the application shows: information, error and
 * warning boxes with only an OK button, plus yes/no questions with an optional Cancel. Every
 * method shows its box owned by the given window, passing text before title as XtraMessageBox
 * expects, and waits until the user closes it.
 */
using System.Windows.Forms;

namespace ValvaTo.Tools
{
    public class Messages
    {
        public static void ShowInfo(IWin32Window win, string title, string text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(win,
                text,
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        public static void ShowError(IWin32Window win, string title, string text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(win,
                text,
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public static void ShowWarning(IWin32Window win, string title, string text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(win,
                text,
                title,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The caller gets DialogResult.Yes or DialogResult.No and decides what to do from it.
        /// </summary>
        public static DialogResult ShowQuestion(IWin32Window win, string title, string text)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(win,
                text,
                title,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
        }

        /// <summary>
        /// Adds a Cancel button, so callers must handle DialogResult.Cancel as a third outcome
        /// besides Yes and No.
        /// </summary>
        public static DialogResult ShowQuestionCancel(IWin32Window win, string title, string text)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(win,
                text,
                title,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
        }
    }
}
