/*
 * Shows DevExpress message boxes for info, error, warning and question prompts, all with a common
 * caption. The caption is Title, which falls back to the program title from ProgramCore while no
 * title of its own is set.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace MelteDor.Tools
{
    public class Messages
    {
        #region Properties

        #region Title

        private static string m_title;

        /// <summary>
        /// Setting null or an empty string brings back the program title.
        /// </summary>
        public static string Title
        {
            get 
            {
                if (String.IsNullOrEmpty(m_title))
                {
                    return ProgramCore.This.ProgramTitle;
                }
                return m_title; 
            }
            set { m_title = value; }
        }

        #endregion

        #endregion

        #region Public methods

        public static void ShowInfo(IWin32Window win, string text)
        {
            XtraMessageBox.Show(win, text, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(IWin32Window win, string text)
        {
            XtraMessageBox.Show(win, text, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(IWin32Window win, string text)
        {
            XtraMessageBox.Show(win, text, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns Yes or No. The wait dialog is hidden so it doesn't cover the question, and the
        /// finally block restores it even if showing the box throws.
        /// </summary>
        public static DialogResult ShowQuestion(IWin32Window win, string text)
        {
            try
            {
                DlgWaitWrapper.Hide();
                return XtraMessageBox.Show(win, text, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            finally
            {
                DlgWaitWrapper.Restore();
            }
        }

        public static DialogResult ShowQuestionCancel(IWin32Window win, string text)
        {
            // Returns Yes, No or Cancel.
            return XtraMessageBox.Show(win, text, Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #endregion
    }
}
