/*
 * Holds the proxy and login settings that HttpDownloader reads through the shared instance This
 * for every request. The values are copied from Properties.Settings.Default once, when This is
 * first read. Setters change only the in-memory fields. Save writes all four fields back and
 * persists them, so edits made without Save are lost when the process ends.
 */
namespace Updater
{
    class ConnectionInfo
    {
        private static ConnectionInfo m_this = null;

        /// <summary>
        /// Settings are read only here, so later changes made directly to Settings.Default are not
        /// seen by the instance.
        /// </summary>
        private ConnectionInfo()
        {
            m_ProxyEnabled = Properties.Settings.Default.ProxyEnabled;
            m_ProxyURL = Properties.Settings.Default.ProxyUrl;
            m_LoginUserName = Properties.Settings.Default.ProxyLogin;
            m_LoginUserPass = Properties.Settings.Default.ProxyPwd;
        }


        public void Save()
        {
            Properties.Settings.Default.ProxyEnabled = m_ProxyEnabled;
            Properties.Settings.Default.ProxyUrl = m_ProxyURL;
            Properties.Settings.Default.ProxyLogin = m_LoginUserName;
            Properties.Settings.Default.ProxyPwd = m_LoginUserPass;
            // Without this call, the values assigned above to Default stay in memory only.
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Creates the instance on first read and returns that same object afterwards.
        /// </summary>
        public static ConnectionInfo This
        {
            get {
                if (m_this == null) {
                    m_this = new ConnectionInfo();
                }
                return m_this;
            }
        }


        /// <summary>
        /// Field initializers run before the constructor body, so these defaults are always
        /// replaced by the stored settings.
        /// </summary>
        private bool m_ProxyEnabled = false;
        private string m_ProxyURL = "";
        private string m_LoginUserName = "";
        private string m_LoginUserPass = "";


        public bool ProxyEnabled
        {
            get { return m_ProxyEnabled; }
            set { m_ProxyEnabled = value; }
        }

        public string ProxyURL
        {
            get { return m_ProxyURL; }
            set { m_ProxyURL = value; }
        }

        
        public string LoginUserName
        {
            get { return m_LoginUserName; }
            set { m_LoginUserName = value; }
        }

        public string LoginUserPass
        {
            get { return m_LoginUserPass; }
            set { m_LoginUserPass = value; }
        }
    }
}
