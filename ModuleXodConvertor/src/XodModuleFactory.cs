using System.Windows.Forms;
using System.Xml;
using ModuleXodConvertor.Forms.Dlgs;
using ModuleXodConvertor.Properties;
using ValvaTo.Modules;
using ValvaTo.Project;

namespace ModuleXodConvertor
{
    /// <summary>
    /// The XOD converter as a program module (MelteDor.ModuleProviderFactory finds it in
    /// ModuleXodConvertor.dll). It adds no layers to a project; it only runs its wizard.
    /// </summary>
    public class XodModuleFactory : AbstractModuleFactory, IModuleFactory
    {
        /// <summary>
        /// The open wizard; a second start brings it to the front.
        /// </summary>
        private static FMainWiz m_wizard;

        public XodModuleFactory()
        {
            m_registration = Session.This.Registration;
        }

        public string Code
        {
            get { return "XOD"; }
        }

        public string Name
        {
            get { return ResourceTexts.module_name; }
        }

        public bool OneInstancePerProject
        {
            get { return false; }
        }

        public bool ProjectModule
        {
            get { return false; }
        }

        public IModule CreateInstance(IWin32Window parentForm, ProjectParserBase parser, ProjectBase projectBase, XmlNode node)
        {
            return null;
        }

        /// <summary>
        /// Opens the wizard when the licence can be used (trial days left or registered),
        /// otherwise the module registration first. data[0] may be a source folder.
        /// </summary>
        public IModule RunWizard(IWin32Window parentForm, VectorCanvas.VectorCanvas canvas, ProjectBase projectBase, IModule module, string skinName, ref bool remove, object[] data)
        {
            if (!m_registration.CanBeUsed())
            {
                if (!Session.This.Registration.ShowRegistrationDialog(parentForm, this) || !m_registration.CanBeUsed())
                {
                    return null;
                }
            }

            Session.This.SkinName = skinName;
            if (m_wizard == null || m_wizard.IsDisposed)
            {
                m_wizard = new FMainWiz();
                m_wizard.Show(parentForm);
            }
            else
            {
                m_wizard.Invoke(new FMainWiz.DlgBringFormToFocus(m_wizard.BringFormToFocus));
            }

            if (data != null && data.Length > 0 && data[0] is string)
            {
                m_wizard.InitSourceFolder((string)data[0]);
            }
            return null;
        }

        /// <summary>
        /// Forgets the wizard's stored folders and values.
        /// </summary>
        public void ResetSettings()
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Session.SettingsPath, false);
        }
    }
}
