using DevExpress.XtraEditors;

namespace MelteDor.Forms.MDIChildren
{
    /// <summary>
    /// Base of the tabs of the main window (MDI children of FMain): the start tab and the map tabs.
    /// </summary>
    public class FMDIBase : XtraForm
    {
        private FMain m_mainForm;

        /// <summary>
        /// A tab made this way has no main window; MainForm stays null.
        /// </summary>
        public FMDIBase()
            : this(null)
        {
        }

        public FMDIBase(FMain mainForm)
        {
            m_mainForm = mainForm;
        }

        /// <summary>
        /// The main window the tab was opened in; modules started from the tab are parented to it
        /// and take its skin.
        /// </summary>
        public FMain MainForm
        {
            get { return m_mainForm; }
        }
    }
}
