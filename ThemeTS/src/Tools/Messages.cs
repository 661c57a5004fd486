/*
 * Static helpers that show DevExpress message boxes with one shared caption, owned by the given
 * window. The question variants return the button the user chose.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ThemeTS.Tools
{
    class Messages
    {
      /// <summary>
      /// Caption shared by every helper below.
      /// </summary>
      private static String TITLE = "Evsanex - Dopravní značení";
        public static void ShowInfo(IWin32Window win, String text)
        {
            XtraMessageBox.Show(win, text, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(IWin32Window win, String text)
        {
            XtraMessageBox.Show(win, text, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(IWin32Window win, String text)
        {
            XtraMessageBox.Show(win, text, TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Offers only Yes and No.
        /// </summary>
        public static DialogResult ShowQuestion(IWin32Window win, String text)
        {
            return XtraMessageBox.Show(win, text, TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Adds Cancel, so callers must handle three outcomes.
        /// </summary>
        public static DialogResult ShowQuestionCancel(IWin32Window win, String text)
        {
            return XtraMessageBox.Show(win, text, TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

    }
}
