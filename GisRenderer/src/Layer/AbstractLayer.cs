/*
 * Provides shared layer behaviour. It resolves column values either from the data provider or from
 * pseudo columns computed by cached expression evaluators, builds the forward and inverse
 * coordinate transformations between the layer's coordinate system and the map's, and forwards
 * feature reads and edits to the provider. It also pushes dirty and editable state up toward a
 * multilayered-file ancestor. Setting Map or CoordinateSystem rebuilds the transformations, and
 * setting DataProvider moves the geometry event subscriptions so that edits reach the Map
 * callbacks. Selection layers delegate string and object lookups to their parent layer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GisRenderer.Theme;
using DataProvider;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorData.Geometry;
using GisRenderer.Style;
using GisRenderer.Connector;
using System.ComponentModel;
using System.Collections;
using VectorData;
using DataProvider.Features;
using DataProvider.Providers;
using VeldaZa.Evaluators;
using SharpMap.CoordinateSystems.Transformations;
using SharpMap.CoordinateSystems;
using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.CoordinateSystems;

namespace GisRenderer.Layer
{
  public partial class AbstractLayer
  {
    /// <summary>
    /// The style lists start empty, yet DefaultStyle and DefaultSelectionStyle index the last
    /// element, so at least one style must be added before either is read.
    /// </summary>
    public AbstractLayer()
    {
      LabelColor = Color.Black;
      Styles = new List<IStyle>();
      SelectionStyles = new List<IStyle>();
      Scale = 1;
      Opacity = 1f;
      ShowAttrDialogAfterAdd = true;
      HotLinkRelativePath = true;
      HotLinkColumns = new List<string>();
      Enabled = true;
    }

    /// <summary>
    /// Backing delegate for DirtyChanging. The synchronized accessors lock on the instance, so
    /// concurrent subscribe and unsubscribe calls are serialized.
    /// </summary>
    event EventHandler<DirtyCancelEventArgs> m_dirtyChanging;

    public event EventHandler<DirtyCancelEventArgs> DirtyChanging
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { m_dirtyChanging += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { m_dirtyChanging -= value; }
    }

    bool m_editable;
    IDataProvider m_dataProvider;
    bool m_dirty;

    IDictionary<string, ColumnValues> m_columnValues = new Dictionary<string, ColumnValues>();   // ключ - имя столбца в верхнем регистре!

    IList<PseudoColumn> m_pseudoColumns = new List<PseudoColumn>();

    /// <summary>
    /// Live list of selected rows. IsFeatureSelected matches against it by reference or by
    /// non-negative Id.
    /// </summary>
    IList<IFeatureDataRow> m_selectedGeometries = new List<IFeatureDataRow>();

    /// <summary>
    /// Висячие колонки. Не являются частью dataTable.
    /// Значения колонок вычисляются для каждой записи.
    /// Вычисления производятся из основных или из других висячих колонок.
    /// </summary>
    public IList<PseudoColumn> PseudoColumns
    {
      get { return m_pseudoColumns; }
    }

    /// <summary>
    /// Linear, case-insensitive search in which the first match wins. columnName must be non-null
    /// because Equals is called on it.
    /// </summary>
    public PseudoColumn GetPseudoColumn(string columnName)
    {
      foreach (PseudoColumn c in PseudoColumns)
      {
        if (columnName.Equals(c.ColumnName, StringComparison.OrdinalIgnoreCase))
          return c;
      }
      return null;
    }

    /// <summary>
    /// Слой-дубликат для хранения выделенных объектов. Если он создается для другого слоя, то используются стили и столбцы родительского слоя.
    /// </summary>
    public bool SelectionLayer { get; set; }
    public ILayer ParentLayerForSelection { get; set; }

    /// <summary>
    /// Столбец. В том числе - висячие столбцы, которые отсутствуют в базе данных но их надо вычислять выражениями типа (x||y)
    /// </summary>
    public IFeatureDataColumn GetColumn(string columnName, bool withPseudo)
    {
      // Provider columns come before pseudo columns in the list, so here a provider column hides a
      // pseudo column of the same name.
      foreach (IFeatureDataColumn c in GetColumnsList(withPseudo))
      {
        if (c.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
          return c;
      }

      return null;
    }

    /// <summary>
    /// Builds a fresh list on each call, which is empty when there is no provider and withPseudo is
    /// false. The foreach casts every provider column to FeatureDataColumn.
    /// </summary>
    public IList<IFeatureDataColumn> GetColumnsList(bool withPseudo)
    {
      IList<IFeatureDataColumn> columns = new List<IFeatureDataColumn>();
      if (DataProvider != null)
      {
        IFeatureDataColumnsCollection providerColumns = DataProvider.GetFeatureColumns();
        if (providerColumns != null)
        {
          foreach (FeatureDataColumn column in providerColumns)
            columns.Add(column);
        }
      }

      if (withPseudo)
      {

        foreach (PseudoColumn column in PseudoColumns)
          columns.Add(column);
      }

      return columns;
    }

    /// <summary>
    /// Получить значение свойства объекта - из базы данных или из вычисленных висячих колонок
    /// </summary>
    public object EvaluateColumnValue(IFeatureDataRow feature, string columnName)
    {
      // Unlike GetColumn, pseudo columns take precedence over provider attributes here.
      PseudoColumn pseudoColumn = GetPseudoColumn(columnName);
      if (pseudoColumn != null)
      {
        // Starting at depth 1 lets nested pseudo columns be evaluated at depths 2 to 4. A
        // reference reached at depth 5 yields null.
        object value = EvaluatePseudoColumnValue(pseudoColumn, feature, 1);
        if (value == null || value is DBNull)
          return null;
        object result;
        try
        {
          // Coerces the result to the declared DataType, so a result of 3.0 with DataType int
          // becomes 3. If the conversion throws, for example text into a number, the raw value is
          // returned unchanged.
          result = Convert.ChangeType(value, pseudoColumn.DataType);
        }
        catch
        {
          result = value;
        }
        return result;
      }
      else
        return feature.ColumnSafeValue(columnName);
    }

    /// <summary>
    /// The cache is keyed by column name only, so after a pseudo column's Expression changes, the
    /// old parse keeps being used until this runs.
    /// </summary>
    public void ResetEvaluators()
    {
      m_evaluators.Clear();
    }

    /// <summary>
    /// Null, DBNull, or a value Convert.ToSingle rejects all produce defValue.
    /// </summary>
    public float GetColumnValueFloat(IFeatureDataRow feature, string columnName, float defValue)
    {
      object val = EvaluateColumnValue(feature, columnName);
      if (val == null || val is DBNull) return defValue;
      try { return Convert.ToSingle(val); }
      catch { return defValue; }
    }

    /// <summary>
    /// Convert.ToInt32 rounds half to even, so 2.5 gives 2 and 3.5 gives 4. A value such as 3e10
    /// overflows, and the catch turns that into defValue. Unlike the string getter, this one does
    /// not delegate for selection layers.
    /// </summary>
    public int GetColumnValueInt(IFeatureDataRow feature, string columnName, int defValue)
    {
      object val = EvaluateColumnValue(feature, columnName);
      if (val == null || val is DBNull) return defValue;
      try { return Convert.ToInt32(val); }
      catch { return defValue; }
    }

    /// <summary>
    /// Same contract as the int getter, but over the Int64 range.
    /// </summary>
    public long GetColumnValueLong(IFeatureDataRow feature, string columnName, long defValue)
    {
      object val = EvaluateColumnValue(feature, columnName);
      if (val == null || val is DBNull) return defValue;
      try { return Convert.ToInt64(val); }
      catch { return defValue; }
    }

    /// <summary>
    /// A selection layer reads through its parent, so the parent's pseudo columns and evaluators
    /// are used instead of its own.
    /// </summary>
    public string GetColumnValueString(IFeatureDataRow feature, string columnName, string defValue)
    {
      if (SelectionLayer && ParentLayerForSelection != null)
        return ParentLayerForSelection.GetColumnValueString(feature, columnName, defValue);

      object val = EvaluateColumnValue(feature, columnName);
      if (val == null || val is DBNull) 
        return defValue;

      return val.ToString();
    }

    /// <summary>
    /// Delegates straight to the parent's EvaluateColumnValue rather than to its GetColumnValue.
    /// </summary>
    public object GetColumnValue(IFeatureDataRow feature, string columnName)
    {
      if (SelectionLayer && ParentLayerForSelection != null)
        return ParentLayerForSelection.EvaluateColumnValue(feature, columnName);
      
      return EvaluateColumnValue(feature, columnName);
    }

    public string GetColumnValueString(IFeatureDataRow feature, string columnName)
    {
      return GetColumnValueString(feature, columnName, "");
    }

    /// <summary>
    /// Evaluator cache keyed by the lower-cased column name. Pseudo column evaluation and
    /// EvaluateExpression share it, so one name always maps to one parsed evaluator.
    /// </summary>
    IDictionary<string, IEvaluator> m_evaluators = new Dictionary<string, IEvaluator>();

    /// <summary>
    /// Получить калькулятор по имени колонки и по его выражению
    /// </summary>
    private IEvaluator GetEvaluator(string columnName, string expression)
    {
      // On a cache miss an evaluator is chosen in order. An expression starting with "module:"
      // (any case) goes to the map's module evaluator, a string-typed pseudo column gets a
      // TextEvaluator, and everything else gets a MathEvaluator. Parsing and infix-to-postfix
      // conversion happen once, before the evaluator is cached.
      if (!m_evaluators.Keys.Contains(columnName.ToLower()))
      {
        PseudoColumn pc = GetPseudoColumn(columnName);

        IEvaluator evaluator = null;

        if (!string.IsNullOrEmpty(expression) && expression.StartsWith("module:", StringComparison.OrdinalIgnoreCase))
          evaluator = Map.GetModuleEvaluator(this as ILayer, expression);
        else if (pc != null && pc.DataType == typeof(string))
          evaluator = new TextEvaluator();
        else
          evaluator = new MathEvaluator();

        // If the map returns no module evaluator, nothing is parsed or cached and null flows back
        // to the callers. The next call tries again.
        if (evaluator != null)
        {
          evaluator.Parse(expression);
          evaluator.Infix2Postfix();

          // With an empty column name the evaluator is returned but not cached, so it is re-parsed
          // on every call.
          if (!string.IsNullOrEmpty(columnName))
            m_evaluators.Add(columnName.ToLower(), evaluator);
        }
        return evaluator;
      }
      // Returns the cached instance as is. Its variable values are overwritten on each evaluation,
      // and a different expression passed under the same name is ignored.
      return m_evaluators[columnName.ToLower()];
    }

    private object EvaluatePseudoColumnValue(PseudoColumn column, IFeatureDataRow feature, int depth)
    {
      // The depth cap stops reference cycles, for example A using B and B using A. At depth 5 null
      // is returned and becomes the referring variable's value.
      if (depth >= 5) return null;

      IEvaluator evaluator = GetEvaluator(column.ColumnName, column.Expression);

      if (evaluator != null)
      {

        foreach (var el in evaluator.Variables)
        {
          if (el.Type == Element.ElementType.Variable)
          {
            // x, y and z are bound only for XPoint geometries. For a line or polygon, a variable
            // named x falls through to the pseudo column and attribute lookup below. perimeter and
            // area are read from any geometry.
            if (el.Name.Equals("x", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).X;
            else if (el.Name.Equals("y", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).Y;
            else if (el.Name.Equals("z", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).Z;
            else if (el.Name.Equals("perimeter", StringComparison.OrdinalIgnoreCase))
              el.Value = feature.Geometry.Perimeter;
            else if (el.Name.Equals("area", StringComparison.OrdinalIgnoreCase))
              el.Value = feature.Geometry.Area;
            else
            {
              // A nested pseudo column is evaluated recursively one level deeper. Any other name
              // is read as a stored attribute through ColumnSafeValue.
              PseudoColumn pc = GetPseudoColumn(el.Name);
              if (pc != null)
                el.Value = EvaluatePseudoColumnValue(pc, feature, depth + 1);
              else
                el.Value = feature.ColumnSafeValue(el.Name);
            }
          }
        }

        // All variables are bound before the postfix evaluation runs, and the result is fetched
        // with the expression text as the key.
        evaluator.EvaluatePostfix();
        return evaluator.GetResult(column.Expression);
      }

      return null;
    }

    /// <summary>
    /// Works like the pseudo column path, but the caller supplies both the cache name and the
    /// formula, plus a starting depth. Starting at 0 allows one more nesting level than
    /// EvaluateColumnValue.
    /// </summary>
    public object EvaluateExpression(string columnName, string expression, IFeatureDataRow feature, int depth)
    {
      if (depth >= 5) return null;

      IEvaluator evaluator = GetEvaluator(columnName, expression);

      if (evaluator != null)
      {
        foreach (var el in evaluator.Variables)
        {
          if (el.Type == Element.ElementType.Variable)
          {
            if (el.Name.Equals("x", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).X;
            else if (el.Name.Equals("y", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).Y;
            else if (el.Name.Equals("z", StringComparison.OrdinalIgnoreCase) && feature.Geometry is XPoint)
              el.Value = (feature.Geometry as XPoint).Z;
            else if (el.Name.Equals("perimeter", StringComparison.OrdinalIgnoreCase))
              el.Value = feature.Geometry.Perimeter;
            else if (el.Name.Equals("area", StringComparison.OrdinalIgnoreCase))
              el.Value = feature.Geometry.Area;
            else
            {
              // Nested pseudo columns are evaluated under their own names, so they reuse the same
              // cache entries that EvaluatePseudoColumnValue creates.
              PseudoColumn pc = GetPseudoColumn(el.Name);
              if (pc != null)
                el.Value = EvaluateExpression(pc.ColumnName, pc.Expression, feature, depth + 1);
              else
                el.Value = feature.ColumnSafeValue(el.Name);

            }
          }
        }
        evaluator.EvaluatePostfix();
        return evaluator.GetResult(expression);
      }

      return null;
    }

    //у слоя задана пара точек в X и Y
    public bool IsNoteLayer { get; set; }

    //У слоя задается только линия (полилиния)
    public virtual bool IsSimpleLineLayer
    {
      // Subclasses override this and the three point-editing flags below. The base layer allows
      // adding, removing and moving points.
      get { return false; }
    }

    public virtual bool IsAllowPointAdding
    {
      get { return true; }
    }

    public virtual bool IsAllowPointRemoving
    {
      get { return true; }
    }

    public virtual bool IsAllowPointMoving
    {
      get { return true; }
    }

    Map m_map = null;
    /// <summary>
    /// Assigning a map rebuilds the transformations, because they depend on the map's coordinate
    /// system.
    /// </summary>
    virtual public Map Map
    {
      get { return m_map; }
      set
      {
        m_map = value;
        InitCoordinateTransformation();
      }
    }

    /// <summary>
    /// Inverse transformation from the map's system to the layer's, built in
    /// InitCoordinateTransformation alongside the forward one.
    /// </summary>
    ICoordinateTransformation m_InverseCoordinateTransformation = null;
    public ICoordinateTransformation InverseCoordinateTransformation
    {
      get { return m_InverseCoordinateTransformation; }
      set { m_InverseCoordinateTransformation = value; }
    }

    /// <summary>
    /// Forward transformation from the layer's system to the map's. When null, all Transform
    /// helpers pass coordinates through untouched.
    /// </summary>
    ICoordinateTransformation m_CoordinateTransformation = null;
    public ICoordinateTransformation CoordinateTransformation
    {
      get { return m_CoordinateTransformation; }
      set { m_CoordinateTransformation = value; }
    }

    ICoordinateSystem m_CoordinateSystem = null;
    virtual public ICoordinateSystem CoordinateSystem
    {
      set
      {
        // Stored locally and also pushed to a coordinated provider, because the getter prefers the
        // provider's value.
        m_CoordinateSystem = value;
        if (this.DataProvider is IDataProviderCoordinated)
          (this.DataProvider as IDataProviderCoordinated).CoordinateSystem = value;
        // This runs the transformation setup; before the layer has a map, no transformation is
        // built.
        InitCoordinateTransformation();
      }
      // The local field is returned only when the provider does not implement
      // IDataProviderCoordinated.
      get
      {
        if (this.DataProvider is IDataProviderCoordinated)
          return (this.DataProvider as IDataProviderCoordinated).CoordinateSystem;

        return m_CoordinateSystem;
      }
    }

    /// <summary>
    /// Without a transformation the same geometry instance is returned. inverse true converts from
    /// the map's system back to the layer's.
    /// </summary>
    public AbstractGeometry Transform(AbstractGeometry geometry, bool inverse)
    {
      if (CoordinateTransformation == null)
        return geometry;

      return CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, geometry, inverse);
    }

    /// <summary>
    /// Box counterpart of the geometry overload, with the same passthrough when no transformation
    /// exists.
    /// </summary>
    public XBox Transform(XBox box, bool inverse)
    {
      if (CoordinateTransformation == null)
        return box;

      return CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, box, inverse);
    }

    /// <summary>
    /// Pure pass-through to the provider with no reprojection. A null provider throws.
    /// </summary>
    public virtual IList<IFeatureDataRow> GetFeatures(XBox box)
    {
      return DataProvider.GetFeatures(box);
    }

    /// <summary>
    /// The map argument is not used by the base implementation.
    /// </summary>
    public virtual IList<IFeatureDataRow> GetFeaturesReadOnly(Map map, XBox box)
    {
      return DataProvider.GetFeaturesReadOnly(box);
    }

    public virtual IFeatureDataTable GetFullFeatureDataTable()
    {
      return DataProvider.GetFullFeatureDataTable();
    }

    public virtual IFeatureDataRow GetFeature(long id)
    {
      return DataProvider.GetFeature(id);
    }

    /// <summary>
    /// The editing methods go through EditableDataProvider, which is null for a provider that does
    /// not implement IDataProviderEditable, so they then throw.
    /// </summary>
    public virtual int UpdateFeature(IFeatureDataRow feature)
    {
      return EditableDataProvider.UpdateFeature(feature);
    }

    public virtual void RemoveFeature(IFeatureDataRow feature)
    {
      EditableDataProvider.RemoveFeature(feature);
    }

    public virtual IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag)
    {
      return EditableDataProvider.AddFeature(data, geometry, tag);
    }

    public virtual IFeatureDataRow AddFeature(IDictionary<FeatureDataColumn, object> data, AbstractGeometry geometry, object tag)
    {
      return EditableDataProvider.AddFeature(data, geometry, tag);
    }

    public void InitCoordinateTransformation()
    {
      // Transformations are built only when both systems are known and their authority codes
      // differ; equal codes mean no reprojection. Without a map, no transformation is built.
      if (this.CoordinateSystem != null && this.Map != null && this.Map.Spatial.CoordinateSystem != null && this.CoordinateSystem.AuthorityCode != this.Map.Spatial.CoordinateSystem.AuthorityCode)
      {
        // Both directions are created from the same factory: layer to map, then map to layer.
        CoordinateTransformationFactory ctfac = new CoordinateTransformationFactory();
        // Exceptions are swallowed. Whatever was assigned before the failure stays, so the
        // previous inverse can remain paired with a new forward transformation.
        try
        {
          CoordinateTransformation = ctfac.CreateFromCoordinateSystems(this.CoordinateSystem, this.Map.Spatial.CoordinateSystem);
          m_InverseCoordinateTransformation = ctfac.CreateFromCoordinateSystems(this.Map.Spatial.CoordinateSystem, this.CoordinateSystem);
        }
        catch
        { }
      }
      else
      {
        // Clearing both turns the Transform, WorldToMap and box helpers into pass-throughs.
        m_InverseCoordinateTransformation = null;
        CoordinateTransformation = null;
      }

      // A group also rebuilds every child, each against its own Map reference.
      if (this is LayerGroup)
      {
        LayerGroup lg = this as LayerGroup;
        foreach (ILayer l in lg.Layers)
          l.InitCoordinateTransformation();
      }
    }

    /// <summary>
    /// Reprojects into the map's system first when a transformation exists, then converts through
    /// Map.Spatial. Map must be set.
    /// </summary>
    protected XPoint WorldToMap(double x, double y)
    {
      if (CoordinateTransformation == null)
        return Map.Spatial.WorldToMap(x, y);

      XPoint point = CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, new XPoint(x, y), false);
      return Map.Spatial.WorldToMap(point);
    }

    /// <summary>
    /// Forward direction: a box in the layer's system becomes a box in the map's system.
    /// </summary>
    protected XBox TransformLocalBox(XBox localBox)
    {
      if (CoordinateTransformation == null)
        return localBox;

      return CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, localBox, false);
    }

    /// <summary>
    /// Inverse direction: the view box in the map's system becomes a box in the layer's own system,
    /// suitable for querying the provider.
    /// </summary>
    protected XBox TransformWorldBox(XBox worldBox)
    {
      if (CoordinateTransformation == null)
        return worldBox;

      return CoordinatesTransformer.Transform(CoordinateTransformation, InverseCoordinateTransformation, worldBox, true);
    }

    /// <summary>
    /// Empty in the base layer. Subclasses draw here using a box already in the layer's system.
    /// </summary>
    public virtual void DrawInner(Graphics g, XBox trWorldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
    {
    }

    /// <summary>
    /// Рисование слоя
    /// </summary>
    public virtual void Draw(Graphics g, XBox worldBox, Map map, bool withSelection, bool forceAllData, IDataProvider selectedGeometriesProvider)
    {
      // Converts the view box before calling DrawInner. An override of Draw that skips this step
      // hands DrawInner a box in map coordinates.
      DrawInner(g, TransformWorldBox(worldBox), map, withSelection, forceAllData, selectedGeometriesProvider);
    }

    public IDictionary<string, ColumnValues> ColumnValues
    {
      get { return m_columnValues; }
    }

    /// <summary>
    /// True when any style, any selection style, or the theme treats the column as a colour column.
    /// </summary>
    public bool IsColorColumn(string columnName)
    {
      foreach (IStyle style in Styles)
      {
        if (style.IsColorColumn(columnName))
          return true;
      }

      foreach (IStyle style in SelectionStyles)
      {
        if (style.IsColorColumn(columnName))
          return true;
      }

      if (Theme != null && Theme.IsColorColumn(columnName))
        return true;

      return false;
    }

    /// <summary>
    /// Upper-casing here makes lookups ignore case, matching the upper-case keys of the dictionary.
    /// </summary>
    public ColumnValues GetColumnValues(string column)
    {
      column = column.ToUpper();
      if (m_columnValues.Keys.Contains(column))
        return m_columnValues[column];

      return null;
    }

    /// <summary>
    /// Falls back to the name exactly as passed when there is no entry or its alias is empty.
    /// </summary>
    public string GetColumnAlias(string column)
    {
      ColumnValues values = GetColumnValues(column);
      if (values != null && !string.IsNullOrEmpty(values.Alias))
        return values.Alias;

      return column;
    }

    /// <summary>
    /// Columns without an entry count as visible.
    /// </summary>
    public bool IsColumnVisible(string column)
    {
      ColumnValues values = GetColumnValues(column);
      return values == null || values.Visible;
    }

    /// <summary>
    /// Визуально изменить столбец. Изменить псевдоним и пр.
    /// </summary>
    public ColumnValues AddColumnValues(string column, ColumnValues values)
    {
      // Insert or replace. Adding values for "name" replaces the entry stored under "NAME". The
      // argument itself is stored and returned.
      column = column.ToUpper();
      if (GetColumnValues(column) == null)
        m_columnValues.Add(column, values);
      else
        m_columnValues[column] = values;

      return values;
    }

    public double Scale { get; set; }

    public IList<string> HotLinkColumns { get; set; }

    /// <summary>
    /// Null or empty names are ignored, but duplicates are not filtered, so calling CopySettingsTo
    /// twice into the same layer lists each column twice.
    /// </summary>
    public void AddHotLinkColumn(string column)
    {
      if (!string.IsNullOrEmpty(column))
        HotLinkColumns.Add(column);
    }

    public bool HotLinkRelativePath { get; set; }

    /// <summary>
    /// List.Contains uses default string equality, so this check is case-sensitive, unlike the
    /// column lookups.
    /// </summary>
    public bool IsHotLinkColumn(string column)
    {
      return HotLinkColumns.Contains(column);
    }

    public void ClearHotlinks()
    {
      HotLinkColumns.Clear();
    }

    /// <summary>
    /// Bits accumulate: adding JoinedLayer (1) and then LoadOnline (4) leaves Flags at 5.
    /// </summary>
    public void AddFlags(EFlags flag)
    {
      Flags |= (int)flag;
    }

    /// <summary>
    /// True if any bit of the argument is set, so IsFlags(Nothing) is always false.
    /// </summary>
    public bool IsFlags(EFlags flag)
    {
      return (Flags & (int)flag) != 0;
    }

    public int Flags { get; set; }

    public bool Is3D { get; set; }

    public bool BackgroundLayer { get; set; }

    public IConnector Connector { get; set; }

    public ITheme Theme { get; set; }

    public virtual bool Dirty
    {
      get { return m_dirty; }
      // Handlers may cancel; they are invoked even when the value would not change. Next, a
      // provider that saves immediately ignores attempts to set true but accepts false. Only a
      // real change is stored and propagated.
      set
      {
        if (m_dirtyChanging != null)
        {
          DirtyCancelEventArgs args = new DirtyCancelEventArgs(value);
          m_dirtyChanging(this, args);
          if (args.Cancel)
            return;
        }

        if (DataProvider != null && DataProvider.ImmediateSaveChanges)
        {
          if (value)
            return;
        }

        if (m_dirty != value)
        {
          m_dirty = value;
          // If any ancestor is a file layer, the change goes to the immediate Parent, which
          // repeats this walk. For layer → group → file, setting true marks the group and then the
          // file.
          for (ILayer layer = Parent; layer != null; layer = layer.Parent)
          {
            if (layer.LayerType == LayerType.MultilayeredFile)
            {
              Parent.Dirty = value;
              return;
            }
          }
        }
      }
    }

    public ILayer Parent { get; set; }

    public LayerType LayerType { get; set; }

    public LayerMode LayerMode { get; set; }

    /// <summary>
    /// The live list is exposed; callers add and remove selections on it directly.
    /// </summary>
    public IList<IFeatureDataRow> SelectedGeometries
    {
      get { return m_selectedGeometries; }
    }

    public IDataProviderEditable EditableDataProvider
    {
      get { return DataProvider as IDataProviderEditable; }
    }

    /// <summary>
    /// Reference equality is tried first. Rows with negative Ids can match only by reference.
    /// </summary>
    public bool IsFeatureSelected(IFeatureDataRow feature)
    {
      if (SelectedGeometries.Contains(feature))
        return true;

      if (feature.Id >= 0)
      {
        foreach (IFeatureDataRow selected in SelectedGeometries)
        {
          if (selected.Id == feature.Id)
            return true;
        }
      }

      return false;
    }

    public bool IsDbLayer
    {
      get { return m_dataProvider != null && m_dataProvider is IDbDataProvider; }
    }

    public IDataProvider DataProvider
    {
      get { return m_dataProvider; }
      set
      {
        // Handlers are detached from the old provider before replacement, so it no longer forwards
        // geometry events here. Transformations are not rebuilt, although the CoordinateSystem
        // getter reads from the provider.
        if (m_dataProvider != null && m_dataProvider is IDataProviderEditable)
        {
          (m_dataProvider as IDataProviderEditable).BeforeGeometryAdded -= new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_BeforeGeometryAdded);
          (m_dataProvider as IDataProviderEditable).GeometryAdded -= new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_GeometryAdded);
          (m_dataProvider as IDataProviderEditable).GeometryRemoved -= new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_GeometryRemoved);
          (m_dataProvider as IDataProviderEditable).GeometryUpdated -= new EventHandler<AbstractDataProvider.EventGeometryArgs>(AbstractLayer_GeometryUpdated);
        }

        m_dataProvider = value;

        if (m_dataProvider != null && m_dataProvider is IDataProviderEditable)
        {
          (m_dataProvider as IDataProviderEditable).BeforeGeometryAdded += new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_BeforeGeometryAdded);
          (m_dataProvider as IDataProviderEditable).GeometryAdded += new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_GeometryAdded);
          (m_dataProvider as IDataProviderEditable).GeometryRemoved += new EventHandler<AbstractDataProvider.EventGeometryArgs>(m_dataProvider_GeometryRemoved);
          (m_dataProvider as IDataProviderEditable).GeometryUpdated += new EventHandler<AbstractDataProvider.EventGeometryArgs>(AbstractLayer_GeometryUpdated);
        }
      }
    }

    /// <summary>
    /// All four geometry handlers skip selection layers, so edits to selection copies never reach
    /// the map callbacks. Other layers need Map set.
    /// </summary>
    void AbstractLayer_GeometryUpdated(object sender, AbstractDataProvider.EventGeometryArgs e)
    {
      if (!SelectionLayer)
        Map.FeatureGeometryUpdatedCallback(this as ILayer, e.Feature);
    }

    void m_dataProvider_GeometryRemoved(object sender, AbstractDataProvider.EventGeometryArgs e)
    {
      if (!SelectionLayer)
        Map.FeatureGeometryRemovedCallback(this as ILayer, e.Feature);
    }

    void m_dataProvider_BeforeGeometryAdded(object sender, AbstractDataProvider.EventGeometryArgs e)
    {
      if (!SelectionLayer)
        Map.BeforeFeatureGeometryAddedCallback(this as ILayer, e.Feature);
    }

    void m_dataProvider_GeometryAdded(object sender, AbstractDataProvider.EventGeometryArgs e)
    {
      if (!SelectionLayer)
        Map.FeatureGeometryAddedCallback(this as ILayer, e.Feature);
    }

    /// <summary>
    /// Enabled only when this layer and every ancestor up the Parent chain are enabled.
    /// </summary>
    public bool IsRealEnabled()
    {
      if (!Enabled)
        return false;

      for (ILayer layer = Parent; layer != null; layer = layer.Parent)
      {
        if (!layer.Enabled)
          return false;
      }

      return true;
    }

    public virtual bool Enabled { get; set; }

    /// <summary>
    /// Depth-first pre-order: each group is listed before its children.
    /// </summary>
    void EnumerateAllLayers(IList<ILayer> layers, IList<ILayer> resultLayers)
    {
      foreach (ILayer layer in layers)
      {
        resultLayers.Add(layer);
        LayerGroup group = layer as LayerGroup;
        if (group != null)
          EnumerateAllLayers(group.Layers, resultLayers);
      }
    }

    /// <summary>
    /// A disabled group's whole subtree is skipped, even children that are enabled.
    /// </summary>
    void EnumerateAllEnabledLayers(IList<ILayer> layers, IList<ILayer> resultLayers)
    {
      foreach (ILayer layer in layers)
      {
        if (layer.Enabled)
        {
          resultLayers.Add(layer);
          LayerGroup group = layer as LayerGroup;
          if (group != null)
            EnumerateAllEnabledLayers(group.Layers, resultLayers);
        }
      }
    }

    /// <summary>
    /// The layer itself is not included, and a non-group layer returns an empty list.
    /// </summary>
    public IList<ILayer> GetAllEnabledSubLayers()
    {
      IList<ILayer> layers = new List<ILayer>();
      if (this is LayerGroup)
        EnumerateAllEnabledLayers((this as LayerGroup).Layers, layers);
      return layers;
    }

    public IList<ILayer> GetAllSubLayers()
    {
      IList<ILayer> layers = new List<ILayer>();
      if (this is LayerGroup)
        EnumerateAllLayers((this as LayerGroup).Layers, layers);
      return layers;
    }

    /// <summary>
    /// Returns the nearest MultilayeredFile ancestor. If this layer is a file layer itself, or has
    /// no such ancestor, it returns itself.
    /// </summary>
    public ILayer GetFileLayer()
    {
      if (LayerType != LayerType.MultilayeredFile)
      {
        for (ILayer layer = Parent; layer != null; layer = layer.Parent)
        {
          if (layer.LayerType == LayerType.MultilayeredFile)
            return layer;
        }
      }
      return (ILayer)this;
    }

    public virtual bool Editable
    {
      get { return m_editable; }
      // Works like Dirty without a cancel event: the map is notified if present, then the change
      // goes to Parent when a file-layer ancestor exists.
      set
      {
        if (m_editable != value)
        {
          m_editable = value;
          if (Map != null)
            Map.LayerEditableChangedCallback(this as ILayer);

          for (ILayer layer = Parent; layer != null; layer = layer.Parent)
          {
            if (layer.LayerType == LayerType.MultilayeredFile)
            {
              Parent.Editable = value;
              return;
            }
          }
        }
      }
    }

    public bool DrawDetails { get; set; }

    public string Name { get; set; }

    public virtual string Path { get; set; }

    public int FileFormat { get; set; }

    public IList<IStyle> Styles { get; set; }

    public IList<IStyle> SelectionStyles { get; set; }

    public IStyle DefaultStyle
    {
      // Takes the last entry of the list, and an empty list throws.
      get { return Styles[Styles.Count - 1]; }
    }

    public IStyle DefaultSelectionStyle
    {
      get { return SelectionStyles[SelectionStyles.Count - 1]; }
    }

    /// <summary>
    /// MultiPoint is styled as Point. The first style in list order that applies wins, otherwise
    /// the last style is used.
    /// </summary>
    public IStyle GetStyleForObject(AbstractGeometry.EGeometryType type)
    {
      if (type == AbstractGeometry.EGeometryType.MultiPoint)
        type = AbstractGeometry.EGeometryType.Point;

      foreach (IStyle style in Styles)
      {
        if (style.IsApplicableFor(type))
          return style;
      }

      return DefaultStyle;
    }

    /// <summary>
    /// Передать другому слою настройки для отображения этого слоя
    /// </summary>
    public void CopySettingsTo(ILayer layer)
    {
      // The theme is shared by reference and column settings are passed through Clone. Hotlinks
      // are appended to the target's list rather than replacing it.
      layer.Theme = Theme;

      foreach (string column in HotLinkColumns)
        layer.AddHotLinkColumn(column);

      layer.HotLinkRelativePath = HotLinkRelativePath;

      foreach (string key in this.ColumnValues.Keys)
      {
        ColumnValues values = this.ColumnValues[key];
        layer.AddColumnValues(key, values.Clone() as ColumnValues);
      }

      layer.LayerMode = LayerMode;
      // On an AbstractLayer target, this setter also rebuilds the target's transformations.
      layer.CoordinateSystem = CoordinateSystem;
    }

    public XBox FixedEnvelope { get; set; }

    public double OffsetX { get; set; }

    public double OffsetY { get; set; }

    public Color TransparentBackgroundColor { get; set; }

    public float Opacity { get; set; }

    public bool ShowAttrDialogAfterAdd { get; set; }

    public Color LabelColor { get; set; }

    public FontStyle LabelFontStyle { get; set; }

    /// <summary>
    /// Same search order as IsColorColumn. Subclasses may override.
    /// </summary>
    public virtual bool IsImportantColumn(string columnName)
    {
      foreach (IStyle style in Styles)
      {
        if (style.IsImportantColumn(columnName))
          return true;
      }

      foreach (IStyle style in SelectionStyles)
      {
        if (style.IsImportantColumn(columnName))
          return true;
      }

      if (Theme != null && Theme.IsImportantColumn(columnName))
        return true;

      return false;
    }

    public ILayerCreator LayerCreator { get; set; }

    public string LayerCreatorParams { get; set; }

    /// <summary>
    /// No preferred snapping layer by default.
    /// </summary>
    public virtual ILayer GetPreferredSnappingLayer()
    {
      return null;
    }

    /// <summary>
    /// False in the base layer. Subclasses override it.
    /// </summary>
    public virtual bool AfterEditingRefreshAll
    {
      get { return false; }
    }

    public double ShowLimitPxSizeMin { get; set; }

    public double ShowLimitPxSizeMax { get; set; }

    /// <summary>
    /// Carries the affected layer and feature together.
    /// </summary>
    public class EventFeatureGeometryArgs : EventArgs
    {
      public ILayer Layer;
      public IFeatureDataRow Feature;

      public EventFeatureGeometryArgs(ILayer layer, IFeatureDataRow feature)
      {
        Feature = feature;
        this.Layer = layer;
      }
    }

    /// <summary>
    /// Dirty carries the requested new value. Setting Cancel vetoes the change in the Dirty setter.
    /// </summary>
    public class DirtyCancelEventArgs : CancelEventArgs
    {
      public bool Dirty;

      public DirtyCancelEventArgs(bool dirty)
      {
        Dirty = dirty;
      }
    }

    /// <summary>
    /// Bit values are combined through AddFlags and tested through IsFlags.
    /// </summary>
    [Flags]
    public enum EFlags : int
    {
      Nothing = 0,
      JoinedLayer = 1,
      EXPANDED = 2,
      LoadOnline = 4,
    }
  }
}
