/*
 * Base class for map themes. It holds a settings object and a map-refresh delegate for subclasses,
 * and gives overridable defaults for drawing callbacks, selection and point rotation. It can also
 * copy a theme column definition into both a feature table and a layer. Setting returns null until
 * Init has been called.
 */
using System;
using System.Xml;
using DataProvider;
using DataProvider.Features;
using GisRenderer.Theme;
using GisRenderer.Layer;
using VeldaZa.Settings;

namespace ThemeProvider
{
  public abstract class AbstractTheme
  {
    public void Init(VeldaZa.Settings.ISetting setting)
    {
      m_setting = setting;
    }

    private ISetting m_setting;

    protected ISetting Setting
    {
      get { return m_setting; }
    }

    public virtual bool ShowAttributeDialogAfterAdd
    {
      get { return true; }
    }

    /// <summary>
    /// Returns def when the node has no attribute of that name, so callers need no null check for
    /// optional XML attributes.
    /// </summary>
    protected string GetXmlAttribute(XmlNode node, string attribute, string def)
    {
      if (node.Attributes[attribute] == null)
      {
        return def;
      }

      return node.Attributes[attribute].Value;
    }

    private RefreshMapType m_mapRefresher;

    public RefreshMapType RefreshMap
    {
      get { return m_mapRefresher; }
      set { m_mapRefresher = value; }
    }

    public virtual bool CallbackDrawing(ILayer layer, IFeatureDataRow row)
    {
      return false;
    }

    public virtual void CallbackDraw(System.Drawing.Graphics g,
                                     GisRenderer.Map map,
                                     ILayer layer,
                                     IFeatureDataRow feature)
    {
    }

    public virtual bool SelectionTheme
    {
      get { return true; }
    }

    public virtual string PointRotationColumn
    {
      get { return null; }
    }

    /// <summary>
    /// Reads the value of the column named by PointRotationColumn, with 0 as the fallback. The base
    /// PointRotationColumn is null, so a real column name has to come from an override.
    /// </summary>
    public virtual double GetRotation(IFeatureDataRow feature)
    {
      return Convert.ToDouble(feature.ColumnSafeValueFloat(this.PointRotationColumn, 0));
    }

    public virtual void SetRotation(IFeatureDataRow feature, double rotation)
    {
      feature.SetColumnValue(this.PointRotationColumn, rotation);
    }

    /// <summary>
    /// Adds a string column, sized by data.MaxLength, to the table. Then registers a ColumnValues
    /// entry under the same name on the layer, limited to its value list and showing aliases.
    /// Finally fills that list with clones of data.Values, so the layer does not hold the same
    /// value objects as data.
    /// </summary>
    public void CopyStructure(ThemeColumnData data,
                              IFeatureDataTable table,
                              ILayer layer)
    {
      // Pridame sloupec do tabulky
      FeatureDataColumn column = new FeatureDataColumn();
      column.ColumnName = data.ColumnName;
      column.DataType = typeof (string);
      column.MaxLength = data.MaxLength;
      table.Columns.AddColumn(column);

      // Pridame si ho i do vrstvy
      ColumnValues cv = new ColumnValues();
      layer.AddColumnValues(column.ColumnName, cv);
      cv.ColumnType = column.DataType;
      cv.OnlyList = true;
      cv.UseValueAliases = true;
      cv.Visible = true;
      cv.Alias = data.Alias;

      // Nakopirujeme vsechny hodnoty
      foreach (ColumnValues.ColumnValue value in data.Values)
      {
        cv.Values.Add(value.Clone() as ColumnValues.ColumnValue);
      }
    }
  }
}
