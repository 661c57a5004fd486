using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using GisRenderer.Layer;
using VectorCanvas;
using ValvaTo.Project;
using System.Xml;
using VeldaZa.Evaluators;

namespace ValvaTo.Modules
{
    /// <summary>
    /// Contract for a pluggable map module: its layers, ribbon GUI, project settings and expression
    /// evaluators.
    /// </summary>
    public interface IModule
    {
        string Code { get; set; }

        /// <summary>
        /// Název modulu zobrazovaný v uživatelském rozhraní EVSANEX
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Taktéž název, ale pouze pro některé moduly. Zde je například možnost uložit název souboru kde jsou data vrsvy definována
        /// </summary>
        object Context { get; set; }

        IList<ILayer> Layers { get; }

        /// <summary>
        /// Init takes the parent window, InitMap binds the module to the map canvas, and InitGui
        /// adds its ribbon content.
        /// </summary>
        void Init(IWin32Window parentForm);
        void InitMap(VectorCanvas.VectorCanvas canvas);

        /// <summary>
        /// Vytvoří content v ribbonu a vytvoří menu pro práci s modulem
        /// </summary>
        /// <param name="ctrl">ribbonControl</param>
        void InitGui(RibbonControl ctrl);

        /// <summary>
        /// Odstraní content, který v ribboncontrolu vytvořila Init. Neodstraňuje menu
        /// </summary>
        /// <param name="ctrl">ribbonControl</param>
        void RemoveGui(RibbonControl ctrl);

        /// <summary>
        /// SaveSettings writes the module's state through the project writer; LoadSettings reads it
        /// back from the module's XML node.
        /// </summary>
        void SaveSettings(ProjectBase projectBase, ProjectWriterBase writer);

        void LoadSettings(IWin32Window parentForm, ProjectParserBase parser, ProjectBase projectBase, XmlNode node);

        /// <summary>
        /// Volána po uložení a před zavřením projektu
        /// </summary>
        void ProjectClosed();

        /// <summary>
        /// Vrací EvaluatorFactory vytvoření pro daný layer implementující IFeatureDataLayerExt
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="expression">Výraz pro EvaluatorFactory. Výrazy jsou v syntaxi vystavené v VeldaZa - Evaluators</param>
        IEvaluator GetEvaluator(ILayer layer, string expression);

        /// <summary>
        /// Vrací seznam kódů pro pseudoatributy v syntaxi aktivní value presentation pro daný layer implementující IFeatureDataLayerExt
        /// </summary>
        /// <param name="layer"></param>
        /// <returns>[GroupIndex][ItemIndex]</returns>
        string[][] GetListOfPseudoAttributeCodes(ILayer layer);

        /// <summary>
        /// Vrací název pro psedoatributovou skupinu, pokud není používána vrací null
        /// </summary>
        /// <returns></returns>
        string GetPseudoAttributeGroupName();
    }
}
