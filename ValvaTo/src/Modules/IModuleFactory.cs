using System.Drawing;
using VectorCanvas;
using GisRenderer.Layer;
using System.Windows.Forms;
using System.Xml;
using ValvaTo.Project;
using ValvaTo.Registration;

namespace ValvaTo.Modules
{
    /// <summary>
    /// Factory that creates one kind of map module and supplies its metadata.
    /// </summary>
    public interface IModuleFactory
    {
        Image Icon { get; }
        string Code { get; }
        string Name { get; }

        /// <summary>
        /// Může být vytvořena pouze jedna instance tohoto modulu
        /// </summary>
        bool OneInstancePerProject { get; }

        /// <summary>
        /// Modul je svázán s projektem, nelze jej vytvořit bez projektu
        /// </summary>
        bool ProjectModule { get; }

        /// <summary>
        /// Modul nelze otevřít nebo vytvořit z uživatelského rozhraní
        /// </summary>
        bool Hidden { get; }

        RegistrationCore Registration { get; }

        /// <summary>
        /// Recreates a module from its saved XML node when a project is loaded.
        /// </summary>
        IModule CreateInstance(IWin32Window parentForm, ProjectParserBase parser, ProjectBase projectBase, XmlNode node);
        /// <summary>
        /// remove is passed by ref so the wizard can ask the caller to remove the module.
        /// </summary>
        IModule RunWizard(IWin32Window parentForm, VectorCanvas.VectorCanvas canvas, ProjectBase projectBase, IModule module, string skinName, ref bool remove, object[] data);

        void ResetSettings();

        ILayerCreator GetLayerCreator();
    }
}
