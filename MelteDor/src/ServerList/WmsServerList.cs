/*
 * Server list for the "WMS" code, kept as one instance per process.
 */
using System.IO;
using VeldaZa.Tools;

namespace MelteDor.ServerList
{
    internal class WmsServerList : AbstractServerList
    {
        private static WmsServerList m_this;

        protected override string Path
        {
            get
            {
                // Built on each access from the current language, for example "en" gives
                // DefWms_en.xml. List only reads it once, so a later language change is not picked
                // up.
                return System.IO.Path.Combine(VeldaZa.Tools.Tools.getApplicationFolder(), string.Format("DefWms_{0}.xml", ProgramCore.This.Language));
            }
        }

        protected override string CustomPath
        {
            get { return System.IO.Path.Combine(ProgramCore.SettingsFolder, "CustomWms.xml"); }
        }

        internal override string Code
        {
            get { return "WMS"; }
        }

        private WmsServerList() { }

        public static WmsServerList This
        {
            get
            {
                // The single instance is created on the first read of This.
                if (m_this == null)
                {
                    m_this = new WmsServerList();
                }
                return m_this;
            }
        }
    }
}
