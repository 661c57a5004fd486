/*
 * Server list for the "WFS" code, kept as one instance per process.
 */
using System.IO;
using VeldaZa.Tools;

namespace MelteDor.ServerList
{
    internal class WfsServerList : AbstractServerList
    {
        private static WfsServerList m_this;

        protected override string Path
        {
            get
            {
                // Built on each access from the current language, for example "en" gives
                // DefWfs_en.xml. List only reads it once, so a later language change is not picked
                // up.
                return System.IO.Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), string.Format("DefWfs_{0}.xml", ProgramCore.This.Language));
            }
        }

        protected override string CustomPath
        {
            get { return System.IO.Path.Combine(ProgramCore.SettingsFolder, "CustomWfs.xml"); }
        }

        internal override string Code
        {
            get { return "WFS"; }
        }

        private WfsServerList() { }

        public static WfsServerList This
        {
            get
            {
                // The single instance is created on the first read of This.
                if (m_this == null)
                {
                    m_this = new WfsServerList();
                }
                return m_this;
            }
        }
    }
}
