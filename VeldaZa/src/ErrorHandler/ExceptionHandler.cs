using System;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace VeldaZa.ErrorHandler
{
    /// <summary>
    /// Catches the errors nobody else caught (Application.ThreadException and
    /// AppDomain.UnhandledException): each one is logged as fatal and, if wanted, shown through
    /// the program's delegate.
    /// </summary>
    public static class ExceptionHandler
    {
        public delegate void ShowErrorDelegate(string message);

        private static ShowErrorDelegate m_showError;
        private static bool m_exitApplication;
        private static bool m_showErrorMessage;
        private static bool m_showDetails;
        private static ILog m_log;

        /// <param name="showError">Shows the message to the user.</param>
        /// <param name="exitApplication">Ends the program after a UI thread error; false keeps it
        /// running.</param>
        /// <param name="showErrorMessage">Passes the message to showError.</param>
        /// <param name="showDetails">The message is the whole exception with its stack trace, not
        /// only its Message.</param>
        /// <param name="logName">Name of the log4net logger the errors go to.</param>
        public static void AddHandler(ShowErrorDelegate showError, bool exitApplication,
            bool showErrorMessage, bool showDetails, string logName)
        {
            m_showError = showError;
            m_exitApplication = exitApplication;
            m_showErrorMessage = showErrorMessage;
            m_showDetails = showDetails;
            m_log = LogManager.GetLogger(logName);

            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        public static void RemoveHandler()
        {
            Application.ThreadException -= Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
            if (m_exitApplication)
            {
                Application.Exit();
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The runtime ends the program after this event whatever the handler does.
            HandleException(e.ExceptionObject as Exception);
        }

        private static void HandleException(Exception ex)
        {
            m_log.Fatal("Unhandled exception", ex);
            if (m_showErrorMessage && m_showError != null && ex != null)
            {
                m_showError(m_showDetails ? ex.ToString() : ex.Message);
            }
        }
    }
}
