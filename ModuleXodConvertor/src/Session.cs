using System.Collections.Generic;
using GisRenderer.Raster;
using ValvaTo.Registration;
using VeldaZa.Settings;
using VectorData.Geometry;

namespace ModuleXodConvertor
{
    /// <summary>
    /// State of the module shared by its factory, the wizard and the workers.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Registry key of the module's settings, beside the program's own.
        /// </summary>
        internal const string SettingsPath = @"SOFTWARE\QuaroTec\EvsanexPro2\ModuleXod\";

        private static Session m_this;

        private Session()
        {
            Settings = new RegistrySetting(Microsoft.Win32.Registry.CurrentUser, SettingsPath);
            Registration = new RegistrationModuleXod();
            Layers = new List<RasterLayer>();
        }

        public static Session This
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new Session();
                }
                return m_this;
            }
        }

        /// <summary>
        /// Skin of the program that started the wizard.
        /// </summary>
        public string SkinName { get; set; }

        public ISetting Settings { get; private set; }

        /// <summary>
        /// The module's licence: trial days and the remaining GB that may be converted.
        /// </summary>
        public RegistrationModuleXod Registration { get; private set; }

        public bool IsTrial
        {
            get { return Registration.IsTrial(); }
        }

        /// <summary>
        /// Images of the analysed folder, filled by the Analyzator.
        /// </summary>
        public IList<RasterLayer> Layers { get; private set; }

        /// <summary>
        /// Extent of all analysed images; null when there are none.
        /// </summary>
        public XBox GetTotalEnvelope()
        {
            XBox box = null;
            foreach (RasterLayer layer in Layers)
            {
                box = layer.Envelope().Join(box);
            }
            return box;
        }
    }
}
