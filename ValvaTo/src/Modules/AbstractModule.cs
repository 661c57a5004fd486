using System.Collections.Generic;
using GisRenderer.Layer;
using DevExpress.XtraBars.Ribbon;
using VectorCanvas;
using System.Windows.Forms;
using ValvaTo.Project;
using System.Xml;
using VeldaZa.Evaluators;
using GisRenderer;

namespace ValvaTo.Modules
{
    /// <summary>
    /// This class represents application module.
    /// </summary>
    public abstract class AbstractModule : IModule
    {
        /// <summary>
        /// Created once per module; Layers returns this same list, so callers add and remove layers
        /// on it directly.
        /// </summary>
        private IList<ILayer> m_layers = new List<ILayer>();

        #region IModule Members
        /// <summary>
        /// Gets/Sets parent form (FormMain).
        /// </summary>
        public IWin32Window ParentForm
        {
            get;
            set;
        }

        /// <summary>
        /// This method is called after application start.
        /// </summary>
        /// <param name="parentForm">Parent form (FormMain).</param>
        public void Init(IWin32Window parentForm)
        {
            // Only stores the parent form; the canvas is attached later through InitMap.
            ParentForm = parentForm;
        }

        public virtual void InitMenu(VectorCanvas.VectorCanvas canvas, GisRenderer.Layer.ILayer layer, RibbonControl ctrl)
        {
        }

        public VectorCanvas.VectorCanvas Canvas
        {
            get;
            set;
        }

        public Map Map
        {
            // Throws NullReferenceException until InitMap or the setter has assigned Canvas.
            get { return Canvas.Map; }
        }

        /// <summary>
        /// This method is called to attach the module to a map canvas.
        /// </summary>
        /// <param name="canvas">Vector canvas.</param>
        public virtual void InitMap(VectorCanvas.VectorCanvas canvas)
        {
            // Overrides should call the base so Canvas and Map are available to the module.
            Canvas = canvas;
        }

        /// <summary>
        /// This method is called to initialize GUI after initialization.
        /// </summary>
        /// <param name="ctrl">RibbonControl control.</param>
        public virtual void InitGui(RibbonControl ctrl)
        {
        }

        public virtual void RemoveGui(RibbonControl ctrl)
        {
        }

        /// <summary>
        /// This method is called when project should be saved.
        /// </summary>
        /// <param name="writer">Writer to write saved parameters.</param>
        public virtual void SaveSettings(ProjectBase projectBase, ProjectWriterBase writer)
        {
        }

        /// <summary>
        /// This method is called when project should be loaded.
        /// </summary>
        /// <param name="parser">Parser reading saved parameters.</param>
        public virtual void LoadSettings(IWin32Window parentForm, ProjectParserBase parser, ProjectBase projectBase, XmlNode node)
        {
        }


        /// <summary>
        /// This method is called, when there is no opened project.
        /// </summary>
        public virtual void ProjectClosed()
        {
        }

        /// <summary>
        /// Layers in this module.
        /// </summary>
        public IList<ILayer> Layers
        {
            get { return m_layers; }
        }


        /// <summary>
        /// Should return evaluator for an expression on a layer.
        /// </summary>
        /// <param name="expression">Expression to evaluate.</param>
        /// <returns>Returns evaluator.</returns>
        public virtual IEvaluator GetEvaluator(ILayer layer, string expression)
        {
            // Null means this module supplies no evaluator for the expression.
            return null;
        }
        #endregion // IModule Members


        public virtual string[][] GetListOfPseudoAttributeCodes(ILayer layer) 
        {
            // Null by default; an override returns a jagged array of codes.
            return null;
        }

        public virtual string GetPseudoAttributeGroupName()
        {
            // By default the group is named after the module.
            return Name;
        }

        public abstract string Name
        {
            get;
        }
        public string Code
        {
            // ProjectBase.GetModule finds modules by this value with an exact, case-sensitive
            // match.
            get;set;
        }
        public object Context
        {
            // Arbitrary object; nothing here reads or sets it.
            get;
            set;
        }
    }
}
