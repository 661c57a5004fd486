/*
 * Holds the state of one open map project: its viewports, layer filters, print header and legend
 * data, background colour, legend items and an editable note layer. It extends ProjectBase with
 * hooks into the canvas map. Once a canvas with a map is assigned, the map calls back here to
 * filter each batch of loaded features through the first active LayerFilter and to ask the
 * project's modules for expression evaluators. Close removes those hooks. Viewport changes are
 * announced through ViewPortsChanged. Edits on the note layer mark the whole project dirty instead
 * of the layer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ValvaTo.Modules;
using ValvaTo.Project;
using VectorData;
using GisRenderer.Layer;
using MelteDor.Filter;
using static GisRenderer.Map;
using GisRenderer.Theme;
using DataProvider.Providers;
using MelteDor.Notes;
using DataProvider.Features;
using MelteDor.Properties;
using System.Collections;
using GisRenderer;
using VectorCanvas;
using System.Drawing;
using MelteDor.Forms.Dlgs.Print;
using VeldaZa.Tools;
using MelteDor.Legend;
using MelteDor.Tools;

namespace MelteDor.Project
{
  public class Project
	  : ProjectBase
  {
    /// <summary>
    /// Raised with empty EventArgs after any viewport add, remove or update, so subscribers must
    /// re-read ViewPorts to learn what changed.
    /// </summary>
    public event EventHandler<EventArgs> ViewPortsChanged;
    public event EventHandler<EventArgs> ActiveFilterChanged;


    private const string DEFAULT_TEMPLATE= "new_project_{0}.xgp";

    public const string ProjectTemplateFolder = "PTemplates";
    public static string TemplateFolder {
      get {
        return Path.Combine(
          VeldaZa.Tools.Tools.getApplicationFolder(),
          ProjectTemplateFolder);
      }
    }

    /// <summary>
    /// Nothing in this class calls this method, so code that flips a filter's Active flag has to
    /// call it to notify listeners.
    /// </summary>
    public void OnActiveFilterChanged () {
      if (ActiveFilterChanged != null) {
        ActiveFilterChanged(this, new EventArgs());
      }
    }


    #region filters

    /// <summary>
    /// List order matters: when several filters are active, GetActiveFilter picks the earliest one.
    /// </summary>
    private IList<LayerFilter> m_filters = new List<LayerFilter>();
    public IList<LayerFilter> Filters {
      get { return m_filters; }
    }


  #endregion

    /// <summary>
    /// For example, a Language of "en" yields "new_project_en.xgp" inside the PTemplates folder
    /// under the application folder.
    /// </summary>
    public static string DefaultTemplatePath {
      get {
        string name = string.Format(DEFAULT_TEMPLATE, ProgramCore.This.Language);
        return Path.Combine(TemplateFolder, name);
      }
    }
    public static bool ExistsDefaultTemplate {
      get {
        return false;
      }
    }





    #region members
      #region m_printHeaderTable
    private HeaderTable m_printHeaderTable = new HeaderTable();
    internal HeaderTable PrintHeaderTable
    {
      get { return m_printHeaderTable; }
      set { m_printHeaderTable = value; }
    }
      #endregion
      #region m_printLegendData
    private LegendTableData m_printLegendData = new LegendTableData();
    internal LegendTableData PrintLegendData
    {
      get { return m_printLegendData; }
      set { m_printLegendData = value; }
    }
      #endregion

      #region m_backgroundColor

    private Color m_backgroundColor = Color.White;

    /// <summary>
    /// The colour is pushed to the map only when a map exists at the time of setting; a map
    /// attached later does not receive it from this setter.
    /// </summary>
    public Color BackgroundColor {
      get { return m_backgroundColor; }
      set {
        m_backgroundColor = value;
        if (Map != null) {
          Map.BackgroundColor = BackgroundColor;
        }
      }
    }
      #endregion


      #region m_legends
    private IList<LegendItem> m_legends = new List<LegendItem>();

    internal IList<LegendItem> Legends {
      get { return m_legends; }
    }
    #endregion

    private IList<ViewPort> m_viewPorts = new List<ViewPort>();


    #region method_Project

    /// <summary>
    /// create an empty project
    /// </summary>
    public Project() {
      
    }


    /// <summary>
    /// create a new project with the given name
    /// </summary>
    /// <param name="name">name of the new project</param>
    public Project(string name)
    {
      Name = name;
    }
      #endregion

    #region method_ViewPortLoaded

    public bool ViewPortLoaded
    {
      get { return m_viewPortLoaded; }
      set { m_viewPortLoaded = value; }
    }
      #endregion

    #region method_ViewPorts

    /// <summary>
    /// available list of viewports in the project
    /// </summary>
    public IList<ViewPort> ViewPorts
    {
      get { return m_viewPorts; }
      set { m_viewPorts = value; }
    }

    /// <summary>
    /// Returns the first viewport flagged IsDefault in list order, or null when none is flagged or
    /// the list is empty.
    /// </summary>
    public ViewPort GetDefaultViewPort() {
      foreach (ViewPort vp in m_viewPorts) {
        if (vp.IsDefault)
          return vp;
      }
      return null;
    }

    /// <summary>
    /// adds a viewport to the project; raises corresponding event
    /// </summary>
    /// <param name="vp">viewport to be added</param>
    public void ViewPortAdd(ViewPort vp)
    {
      // Adds through the ViewPorts property, so the item goes into whatever list was last assigned
      // to ViewPorts.
      ViewPorts.Add( vp );
      if (ViewPortsChanged != null)
        ViewPortsChanged(this, new EventArgs());
    }

    /// <summary>
    /// removes a viewport from the project; raises corresponding event
    /// </summary>
    /// <param name="vp">viewport to be removed</param>
    public void ViewPortRemove(ViewPort vp)
    {
      // The event is raised even when the viewport was not in the list and nothing was removed.
      ViewPorts.Remove( vp );
      if (ViewPortsChanged != null)
        ViewPortsChanged(this, new EventArgs());
    }

    /// <summary>
    /// notifies that the given viewport has changed; raises corresponding event
    /// </summary>
    /// <param name="vp">viewport in use</param>
    public void ViewPortUpdate(ViewPort vp)
    {
      // The vp argument is not used; the only effect is raising ViewPortsChanged.
      if (ViewPortsChanged != null)
        ViewPortsChanged(this, new EventArgs());
    }
      #endregion
      #region method_Template

    private bool m_template;
    private bool m_viewPortLoaded;
    private ILayer m_noteLayer;
    

    public bool Template
    {
      get { return m_template; }
      set
      {
        m_template = value;
      }
    }
    #endregion

    /// <summary>
    /// reset the project object to its default state (clears the viewports and the dirty flag)
    /// </summary>
    public void Reset()
    {
      // Only the viewports and the dirty field are reset: filters, legends, the note layer and
      // print data are kept, and no ViewPortsChanged event is raised. The field is written
      // directly, bypassing the Dirty property.
      m_viewPorts.Clear();
      m_dirty = false;
    }
    #endregion

    public override VectorCanvas.VectorCanvas Canvas {
      get {
        return base.Canvas;
      }
      set {
        base.Canvas = value;
        if (value != null && value.Map != null) {
          // These subscriptions make the map route feature loading and expression evaluation
          // through this project. Close removes them, but only from the map of the canvas current
          // at that time.
          value.Map.ModuleEvaluatorCallback += new System.EventHandler<GisRenderer.Map.ModuleEvaluatorEventArgs>(Map_ModuleEvaluatorCallback);
          value.Map.FeatureLoadCallback += new System.EventHandler<FeaturesEventArgs>(Map_FeatureLoadCallback);
        }
        if (value != null) {
          // Applied whenever a non-null canvas is set, even one without a map.
          Canvas.CoordinateNumberFormat = Settings.RealNumberFormat;
        }
        
      }
    }

    public void Close() {
      // The handlers are removed by equal delegates (same method and target), which matches the
      // ones added in the Canvas setter.
      if (Canvas != null && Canvas.Map != null) {
        Canvas.Map.ModuleEvaluatorCallback -= new System.EventHandler<GisRenderer.Map.ModuleEvaluatorEventArgs>(Map_ModuleEvaluatorCallback);
        Canvas.Map.FeatureLoadCallback -= new System.EventHandler<FeaturesEventArgs>(Map_FeatureLoadCallback);
      }
    }
    /// <summary>
    /// When no filter is active, the loaded features pass through untouched. Otherwise e.Features
    /// is replaced by a new list holding only the accepted rows, which may be empty.
    /// </summary>
    private void Map_FeatureLoadCallback(object sender, FeaturesEventArgs e) {
      LayerFilter filter = GetActiveFilter();

      if (filter!=null) {
        IList<IFeatureDataRow> features = new List<IFeatureDataRow>();
        foreach (IFeatureDataRow f in e.Features) {
          // For a selection layer, the filter is tested against the map's SelectedLayer, so
          // selected features follow the same rules as their source layer.
          if (filter.Accept(e.Layer.SelectionLayer?Map.SelectedLayer:e.Layer, f)) {
            features.Add(f);
          }
        }
        e.Features = features;
      }
    }

    public LayerFilter GetActiveFilter() {
      foreach (LayerFilter f in Filters) {
        if (f.Active)
          return f;
      }
      return null;
    }

    /// <summary>
    /// Modules are asked in order, and only those whose Layers contain the layer. The first
    /// non-null evaluator wins. A module that returns null overwrites e.Evaluator with null, and
    /// the search continues. If no module owns the layer, e.Evaluator is left as it came.
    /// </summary>
    void Map_ModuleEvaluatorCallback(object sender, GisRenderer.Map.ModuleEvaluatorEventArgs e) {
      foreach(IModule module in Modules) {
        if (module.Layers.Contains(e.Layer)) {
          e.Evaluator = module.GetEvaluator(e.Layer, e.Expression);
          if (e.Evaluator != null)
            break;
        }
      }
    }

    public ILayer NoteLayer {
      get {
        return m_noteLayer;
      }
      set {
        m_noteLayer = value;
      }
    }

    /// <summary>
    /// This is a reference comparison, so passing null returns true while no note layer exists.
    /// </summary>
    public bool IsNoteLayer(ILayer layer) {
      return layer == NoteLayer;
    }

    /// <summary>
    /// Each call replaces any previous note layer with a new editable line layer. Its features are
    /// kept in memory, and its notes theme is built from the provider's feature table.
    /// </summary>
    public ILayer CreateNoteLayer() {
      m_noteLayer = new VectorLayer(LayerType.Line);
      m_noteLayer.Name = ResourceTexts.layer_notes;
      m_noteLayer.Editable = true;
      m_noteLayer.IsNoteLayer = true;
      FeatureMemoryProvider f = new FeatureMemoryProvider();
      m_noteLayer.DataProvider = f;
      m_noteLayer.Theme = new ThemeNotes();
      m_noteLayer.Theme.CreateStructure(f.GetFullFeatureDataTableNoClone(), m_noteLayer);
      (m_noteLayer as AbstractLayer).DirtyChanging += new EventHandler<AbstractLayer.DirtyCancelEventArgs>(Project_DirtyChanging);
      return m_noteLayer;
    }

    /// <summary>
    /// The layer's own dirty change is always cancelled. A change to dirty marks the project dirty
    /// instead, and a change to clean leaves the project flag alone.
    /// </summary>
    void Project_DirtyChanging(object sender, AbstractLayer.DirtyCancelEventArgs e) {
      e.Cancel = true;

      if (e.Dirty) {
        this.Dirty = true;
      }
    }
  }
}
