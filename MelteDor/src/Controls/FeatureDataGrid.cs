/*
 * Shows the attribute table of one map layer in a DevExpress grid and keeps the grid, the map and
 * the canvas in step. Each feature row is wrapped in FeatureDataRowEx, whose fixed typed
 * properties (Value{n}…, PseudoValue{n}…, Id, Length, Area) are the field names the grid columns
 * bind to; CreateColumnsList and AddColumn build those names from the layer's columns. GlobalInit
 * must be called first with the project, then InitForLayer or Refresh loads the table and runs
 * Init, which sets the toolbar, rebuilds the columns and then the rows, in that order. Grid edits,
 * deletes and value copies go to the Map under the m_stopRedrawing flag, so the map's change
 * events do not rebuild the list mid-edit. Toolbar and menu handlers add selection, zoom, hot
 * links, printing, a find filter, Id filters and per-column statistics on top of the same grid.
 */
using GisRenderer.Layer;
using VectorData.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using ValvaTo.Tools;
using MelteDor.Project;
using GisRenderer;
using MelteDor.Tools;
using MelteDor.Forms.Dlgs;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using VectorCanvas;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using MelteDor.Properties;
using Messages = MelteDor.Tools.Messages;


namespace MelteDor.Controls
{
    public partial class FeatureDataGrid : UserControl
    {
        /// <summary>
        /// Wraps one feature row so the grid can bind to it. The grid binds columns by property
        /// name, so each attribute slot gets a typed property: "Value{n}Double", "Value{n}Long",
        /// "Value{n}String" or "Value{n}Color" for n from 0 to 50, and "PseudoValue{n}…" for n from
        /// 0 to 10. CreateColumnsList builds exactly these names.
        /// </summary>
        public class FeatureDataRowEx
        {
            /// <summary>
            /// The wrapped feature row. Every Value getter reads its ItemArray and every setter
            /// writes back through it, so the wrapper itself stores no attribute values and always
            /// shows the row's current contents.
            /// </summary>
            private IFeatureDataRow m_row;
            /// <summary>
            /// The layer that supplies value aliases and evaluates pseudo columns. GetValueAlias,
            /// GetPseudoValueAlias and EvaluatePseudoColumn all call into it, so a wrapper depends
            /// on this layer for everything beyond raw ItemArray values.
            /// </summary>
            private ILayer m_layer;
            /// <summary>
            /// Column definitions from the layer's data provider, indexed like ItemArray. They are
            /// used only to find a column name for the alias lookup. RefreshList passes null here
            /// when the layer has no data provider, and it asks the provider again for every row it
            /// wraps.
            /// </summary>
            private IFeatureDataColumnsCollection m_columns;
            /// <summary>
            /// The layer's pseudo column list. Position n in it is what the PseudoValue{n}
            /// properties evaluate, and EvaluatePseudoColumn and GetPseudoValueAlias both
            /// range-check against its Count before indexing.
            /// </summary>
            private IList<PseudoColumn> m_pseudoColumns;
            private int m_index;

            /// <summary>
            /// The columns collection is indexed in the same order as the row's ItemArray, so index
            /// n here and slot n in the row refer to the same attribute.
            /// </summary>
            public FeatureDataRowEx(IFeatureDataRow row, ILayer layer, IFeatureDataColumnsCollection columns, IList<PseudoColumn> pseudoColumns)
            {
                // Only references are kept. Two wrappers over the same row see each other's writes
                // at once, because both go to the same IFeatureDataRow.
                m_pseudoColumns = pseudoColumns;
                m_row = row;
                m_layer = layer;
                m_columns = columns;
            }

            /// <summary>
            /// The grid's UID column binds to this property by the name Id. FilterObjects builds
            /// its filter on [Id], and SelectRow and btnSelectSelected_ItemClick match rows by
            /// comparing these values, so it has to identify a feature stably across table reloads.
            /// </summary>
            public long Id
            {
                get
                {
                    return m_row.Id;
                }
            }
            /// <summary>
            /// A row without geometry shows 0 for both length and area rather than an empty cell.
            /// </summary>
            public double Length
            {
                get
                {
                    if (m_row.Geometry != null)
                    {
                        // Length is the geometry's perimeter. CreateColumnsList binds both the
                        // line layer's length column and the polygon layer's perimeter column to
                        // this one property.
                        return m_row.Geometry.Perimeter;
                    }
                    return 0;
                }
            }
            public double Area
            {
                get
                {
                    if (m_row.Geometry != null)
                    {
                        return m_row.Geometry.Area;
                    }
                    return 0;
                }
            }
            /// <summary>
            /// Actions such as delete, zoom, select, hot link, connector and copy work on this
            /// underlying row, because the Map and Canvas methods take IFeatureDataRow and not the
            /// wrapper.
            /// </summary>
            public IFeatureDataRow Row
            {
                get
                {
                    return m_row;
                }
            }

            /// <summary>
            /// Returns the wrapper itself, so a grid column can bind to the whole object by name.
            /// </summary>
            public FeatureDataRowEx This
            {
                get
                {
                    return this;
                }
            }
            /// <summary>
            /// Only stored; no getter reads it back inside this class.
            /// </summary>
            public int CurrentIndex
            {
                set
                {
                    m_index = value;
                }
            }
            #region Get values
            /// <summary>
            /// An index past the end of ItemArray yields null instead of throwing, so the fixed
            /// 0..50 properties stay readable on layers with fewer attributes.
            /// </summary>
            public object GetValue(int index)
            {
                // Only the upper bound is checked, because the bound properties pass fixed indexes
                // from 0 to 50. Example: on a layer with 4 attributes, Value7String arrives here
                // with index 7, gets null, and GetValueString turns that into an empty cell.
                if (index >= m_row.ItemArray.Length)
                {
                    return null;
                }
                return m_row.ItemArray[index];
            }
            /// <summary>
            /// When the layer defines value aliases for this column, the alias text is shown
            /// instead of the stored value. An empty alias falls back to the value's own ToString.
            /// </summary>
            private string GetValueAlias(int index, object value)
            {
                // The range check lets an index beyond the column definitions fall through to
                // plain ToString instead of indexing past the end of the collection.
                if (index >= 0 && index < m_columns.Count)
                {
                    FeatureDataColumn column = (FeatureDataColumn)m_columns[index];
                    if (column != null)
                    {
                        // Aliases are looked up by column name, the same call AddColumn uses to
                        // decide whether a column binds to the String property, so the columns
                        // that show alias text and the ones built for it agree.
                        ColumnValues cv = m_layer.GetColumnValues(column.ColumnName);
                        if (cv != null && cv.UseValueAliases)
                        {
                            string valueStr = cv.GetValueAlias(value);
                            if (!string.IsNullOrEmpty(valueStr))
                            {
                                return valueStr;
                            }
                        }
                    }
                }
                // Reached when there is no column in range, no value table, aliases are off, or
                // the alias is empty. The value is not null here, because GetValueString has
                // already turned null into an empty string.
                return value.ToString();
            }
            /// <summary>
            /// The evaluated pseudo value is first converted to the column's declared type so the
            /// alias lookup compares like with like. If the conversion fails, the cell shows an
            /// empty string.
            /// </summary>
            private string GetPseudoValueAlias(int index, object value)
            {
                if (index >= 0 && index < m_pseudoColumns.Count)
                {
                    IFeatureDataColumn column = m_pseudoColumns[index];
                    if (column != null)
                    {
                        try
                        {
                            // Example: an evaluated double 2.6 for an int pseudo column becomes 3,
                            // since Convert.ChangeType rounds to the nearest integer; a string
                            // such as "abc" for a numeric column throws and the catch below makes
                            // the cell empty.
                            value = Convert.ChangeType(value, column.DataType);
                        }
                        catch
                        {
                            return "";
                        }
                        ColumnValues cv = m_layer.GetColumnValues(column.ColumnName);
                        if (cv != null && cv.UseValueAliases)
                        {
                            string valueStr = cv.GetValueAlias(value);
                            if (!string.IsNullOrEmpty(valueStr))
                            {
                                return valueStr;
                            }
                        }
                    }
                }
                // Without an alias the converted value's own text is shown, so in the int example
                // above the cell reads 3, not 2.6.
                return value.ToString();
            }
            /// <summary>
            /// Null, including an index past the end of the row, becomes an empty string, never the
            /// text "null".
            /// </summary>
            public string GetValueString(int index)
            {
                object value = GetValue(index);
                if (value == null)
                {
                    return "";
                }
                // Every String-bound column reads through here, which includes numeric columns
                // that use value aliases, because AddColumn binds all alias columns to the String
                // properties.
                return GetValueAlias(index, value);
            }
            public string GetPseudoValueString(int index)
            {
                // The pseudo expression is evaluated on each read. An index beyond the layer's
                // pseudo columns gives null and therefore an empty cell rather than an exception.
                object value = EvaluatePseudoColumn(index);
                if (value == null)
                {
                    return "";
                }
                return GetPseudoValueAlias(index, value);
            }
            /// <summary>
            /// Colours are stored as 32-bit ARGB integers. A missing or non-integer value gives 0,
            /// which is a fully transparent black.
            /// </summary>
            public Color GetValueColor(int index)
            {
                // Example: the stored int -16776961 is 0xFF0000FF, read as alpha 255, red 0, green
                // 0, blue 255, which is opaque blue. SetValue(int, Color) stores the reverse of
                // this conversion.
                return Color.FromArgb(GetValueInt(index));
            }
            public Color GetPseudoValueColor(int index)
            {
                // A pseudo value that cannot be converted to int reaches this call as 0 through
                // GetPseudoValueInt, so the cell paints transparent black instead of throwing.
                return Color.FromArgb(GetPseudoValueInt(index));
            }
            /// <summary>
            /// Widens short, int and byte. A long is clamped into the int range, e.g. 5,000,000,000
            /// becomes int.MaxValue and -5,000,000,000 becomes int.MinValue. Every other type, and
            /// null, yields 0.
            /// </summary>
            public int GetValueInt(int index)
            {
                object value = GetValue(index);
                if (value is short)
                {
                    return (short)value;
                }
                if (value is int)
                {
                    return (int)value;
                }
                if (value is byte)
                {
                    return (byte)value;
                }
                if (value is long)
                {
                    long lValue = (long)value;
                    if (lValue > int.MaxValue)
                    {
                        return int.MaxValue;
                    }
                    if (lValue < int.MinValue)
                    {
                        return int.MinValue;
                    }
                    return (int)lValue;
                }
                // Only values of none of the four handled types get here, since a long has already
                // returned above. The value is cleared, so the method ends with 0 for double,
                // string, null and any other type.
                if (!(value is long))
                {
                    value = null;
                }
                if (value != null)
                {
                    return (int)value;
                }
                return 0;
            }
            /// <summary>
            /// Any conversion failure of the evaluated expression becomes 0, so a bad pseudo value
            /// never throws during painting.
            /// </summary>
            public int GetPseudoValueInt(int index)
            {
                try
                {
                    // Convert.ToInt32 gives 0 for null, so an out-of-range pseudo index also shows
                    // 0. Fractional values round to the nearest even integer on ties, e.g. 2.5
                    // becomes 2 and 3.5 becomes 4.
                    return Convert.ToInt32(EvaluatePseudoColumn(index));
                }
                catch
                {
                    return 0;
                }
            }
            /// <summary>
            /// Widens short, int and byte to long. Any other type, such as double or string, and
            /// null, yield 0.
            /// </summary>
            public long GetValueLong(int index)
            {
                object value = GetValue(index);
                if (value is short)
                {
                    return (short)value;
                }
                if (value is int)
                {
                    return (int)value;
                }
                if (value is byte)
                {
                    return (byte)value;
                }
                // A long passes this test and is returned by the cast below; every other type is
                // cleared here so the method falls through to 0.
                if (!(value is long))
                {
                    value = null;
                }
                if (value != null)
                {
                    return (long)value;
                }
                return 0;
            }
            public long GetPseudoValueLong(int index)
            {
                try
                {
                    // Convert.ToInt64 gives 0 for null and rounds fractions to the nearest even
                    // integer on ties. Overflow and strings that are not numbers throw and are
                    // caught below, giving 0.
                    return Convert.ToInt64(EvaluatePseudoColumn(index));
                }
                catch
                {
                    return 0;
                }
            }
            /// <summary>
            /// float is widened to double. Any other type, including integer types and null, yields
            /// 0.
            /// </summary>
            public double GetValueDouble(int index)
            {
                object value = GetValue(index);
                if (value is float)
                {
                    return (float)value;
                }
                // Unboxing needs the exact stored type, which is why float has its own branch
                // above. A boxed int or long in this slot is cleared here and shows as 0.
                if (!(value is double))
                {
                    value = null;
                }
                if (value != null)
                {
                    return (double)value;
                }
                return 0;
            }
            /// <summary>
            /// Pseudo columns are not stored in the row. They are evaluated by the layer from the
            /// row and the column name each time a cell is read.
            /// </summary>
            private object EvaluatePseudoColumn(int index)
            {
                // Indexes outside the pseudo column list give null, which the String, Int and Long
                // readers turn into empty text or 0.
                if (index >= 0 && index < m_pseudoColumns.Count)
                {
                    PseudoColumn column = m_pseudoColumns[index];
                    return m_layer.EvaluateColumnValue(m_row, column.ColumnName);
                }
                return null;
            }
            public double GetPseudoValueDouble(int index)
            {
                return Convert.ToDouble(EvaluatePseudoColumn(index));
            }
            #endregion
            #region Set values
            /// <summary>
            /// The array is fetched, modified and assigned back as a whole, so the change goes
            /// through the row's ItemArray setter. Indexes past the end are ignored silently.
            /// </summary>
            public void SetValue(int index, object value)
            {
                // Only the upper bound is checked, matching GetValue. A write to a slot the row
                // does not have is dropped without notice, so the grid cell simply keeps showing
                // the old value after the next repaint.
                if (index < m_row.ItemArray.Length)
                {
                    object[] oo = m_row.ItemArray;
                    oo[index] = value;
                    m_row.ItemArray = oo;
                }
            }
            /// <summary>
            /// Stores the colour as its ARGB integer, matching what GetValueColor reads back.
            /// </summary>
            public void SetValue(int index, Color value)
            {
                // Example: Color.Red is stored as the int -65536, which is 0xFFFF0000 with alpha
                // 255 and red 255. GetValueInt reads the boxed int back unchanged, so the round
                // trip keeps the colour.
                SetValue(index, value.ToArgb());
            }
            #endregion
            #region Get values as properties
            /// <summary>
            /// Fixed-index bound properties follow. The grid column field names refer to them by
            /// name, so renaming any of them breaks the binding.
            /// </summary>
            public double Value0Double
            {
                get
                {
                    return GetValueDouble(0);
                }
                set
                {
                    // SetValue receives a boxed double here, also for columns declared as float,
                    // because AddColumn binds double and float columns alike to the Double
                    // properties and GetValueDouble reads both.
                    SetValue(0, value);
                }
            }
            public double Value1Double
            {
                get
                {
                    return GetValueDouble(1);
                }
                set
                {
                    SetValue(1, value);
                }
            }
            public double Value2Double
            {
                get
                {
                    return GetValueDouble(2);
                }
                set
                {
                    SetValue(2, value);
                }
            }
            public double Value3Double
            {
                get
                {
                    return GetValueDouble(3);
                }
                set
                {
                    SetValue(3, value);
                }
            }
            public double Value4Double
            {
                get
                {
                    return GetValueDouble(4);
                }
                set
                {
                    SetValue(4, value);
                }
            }
            public double Value5Double
            {
                get
                {
                    return GetValueDouble(5);
                }
                set
                {
                    SetValue(5, value);
                }
            }
            public double Value6Double
            {
                get
                {
                    return GetValueDouble(6);
                }
                set
                {
                    SetValue(6, value);
                }
            }
            public double Value7Double
            {
                get
                {
                    return GetValueDouble(7);
                }
                set
                {
                    SetValue(7, value);
                }
            }
            public double Value8Double
            {
                get
                {
                    return GetValueDouble(8);
                }
                set
                {
                    SetValue(8, value);
                }
            }
            public double Value9Double
            {
                get
                {
                    return GetValueDouble(9);
                }
                set
                {
                    SetValue(9, value);
                }
            }
            public double Value10Double
            {
                get
                {
                    return GetValueDouble(10);
                }
                set
                {
                    SetValue(10, value);
                }
            }
            public double Value11Double
            {
                get
                {
                    return GetValueDouble(11);
                }
                set
                {
                    SetValue(11, value);
                }
            }
            public double Value12Double
            {
                get
                {
                    return GetValueDouble(12);
                }
                set
                {
                    SetValue(12, value);
                }
            }
            public double Value13Double
            {
                get
                {
                    return GetValueDouble(13);
                }
                set
                {
                    SetValue(13, value);
                }
            }
            public double Value14Double
            {
                get
                {
                    return GetValueDouble(14);
                }
                set
                {
                    SetValue(14, value);
                }
            }
            public double Value15Double
            {
                get
                {
                    return GetValueDouble(15);
                }
                set
                {
                    SetValue(15, value);
                }
            }
            public double Value16Double
            {
                get
                {
                    return GetValueDouble(16);
                }
                set
                {
                    SetValue(16, value);
                }
            }
            public double Value17Double
            {
                get
                {
                    return GetValueDouble(17);
                }
                set
                {
                    SetValue(17, value);
                }
            }
            public double Value18Double
            {
                get
                {
                    return GetValueDouble(18);
                }
                set
                {
                    SetValue(18, value);
                }
            }
            public double Value19Double
            {
                get
                {
                    return GetValueDouble(19);
                }
                set
                {
                    SetValue(19, value);
                }
            }
            public double Value20Double
            {
                get
                {
                    return GetValueDouble(20);
                }
                set
                {
                    SetValue(20, value);
                }
            }
            public double Value21Double
            {
                get
                {
                    return GetValueDouble(21);
                }
                set
                {
                    SetValue(21, value);
                }
            }
            public double Value22Double
            {
                get
                {
                    return GetValueDouble(22);
                }
                set
                {
                    SetValue(22, value);
                }
            }
            public double Value23Double
            {
                get
                {
                    return GetValueDouble(23);
                }
                set
                {
                    SetValue(23, value);
                }
            }
            public double Value24Double
            {
                get
                {
                    return GetValueDouble(24);
                }
                set
                {
                    SetValue(24, value);
                }
            }
            public double Value25Double
            {
                get
                {
                    return GetValueDouble(25);
                }
                set
                {
                    SetValue(25, value);
                }
            }
            public double Value26Double
            {
                get
                {
                    return GetValueDouble(26);
                }
                set
                {
                    SetValue(26, value);
                }
            }
            public double Value27Double
            {
                get
                {
                    return GetValueDouble(27);
                }
                set
                {
                    SetValue(27, value);
                }
            }
            public double Value28Double
            {
                get
                {
                    return GetValueDouble(28);
                }
                set
                {
                    SetValue(28, value);
                }
            }
            public double Value29Double
            {
                get
                {
                    return GetValueDouble(29);
                }
                set
                {
                    SetValue(29, value);
                }
            }
            public double Value30Double
            {
                get
                {
                    return GetValueDouble(30);
                }
                set
                {
                    SetValue(30, value);
                }
            }
            public double Value31Double
            {
                get
                {
                    return GetValueDouble(31);
                }
                set
                {
                    SetValue(31, value);
                }
            }
            public double Value32Double
            {
                get
                {
                    return GetValueDouble(32);
                }
                set
                {
                    SetValue(32, value);
                }
            }
            public double Value33Double
            {
                get
                {
                    return GetValueDouble(33);
                }
                set
                {
                    SetValue(33, value);
                }
            }
            public double Value34Double
            {
                get
                {
                    return GetValueDouble(34);
                }
                set
                {
                    SetValue(34, value);
                }
            }
            public double Value35Double
            {
                get
                {
                    return GetValueDouble(35);
                }
                set
                {
                    SetValue(35, value);
                }
            }
            public double Value36Double
            {
                get
                {
                    return GetValueDouble(36);
                }
                set
                {
                    SetValue(36, value);
                }
            }
            public double Value37Double
            {
                get
                {
                    return GetValueDouble(37);
                }
                set
                {
                    SetValue(37, value);
                }
            }
            public double Value38Double
            {
                get
                {
                    return GetValueDouble(38);
                }
                set
                {
                    SetValue(38, value);
                }
            }
            public double Value39Double
            {
                get
                {
                    return GetValueDouble(39);
                }
                set
                {
                    SetValue(39, value);
                }
            }
            public double Value40Double
            {
                get
                {
                    return GetValueDouble(40);
                }
                set
                {
                    SetValue(40, value);
                }
            }
            public double Value41Double
            {
                get
                {
                    return GetValueDouble(41);
                }
                set
                {
                    SetValue(41, value);
                }
            }
            public double Value42Double
            {
                get
                {
                    return GetValueDouble(42);
                }
                set
                {
                    SetValue(42, value);
                }
            }
            public double Value43Double
            {
                get
                {
                    return GetValueDouble(43);
                }
                set
                {
                    SetValue(43, value);
                }
            }
            public double Value44Double
            {
                get
                {
                    return GetValueDouble(44);
                }
                set
                {
                    SetValue(44, value);
                }
            }
            public double Value45Double
            {
                get
                {
                    return GetValueDouble(45);
                }
                set
                {
                    SetValue(45, value);
                }
            }
            public double Value46Double
            {
                get
                {
                    return GetValueDouble(46);
                }
                set
                {
                    SetValue(46, value);
                }
            }
            public double Value47Double
            {
                get
                {
                    return GetValueDouble(47);
                }
                set
                {
                    SetValue(47, value);
                }
            }
            public double Value48Double
            {
                get
                {
                    return GetValueDouble(48);
                }
                set
                {
                    SetValue(48, value);
                }
            }
            public double Value49Double
            {
                get
                {
                    return GetValueDouble(49);
                }
                set
                {
                    SetValue(49, value);
                }
            }
            public double Value50Double
            {
                // Slot 50 is the highest data slot, so bound columns exist for at most 51
                // attribute columns. The slot number counts hidden columns too, because
                // CreateColumnsList increments its index for every column of the table.
                get
                {
                    return GetValueDouble(50);
                }
                set
                {
                    SetValue(50, value);
                }
            }

            /// <summary>
            /// Pseudo properties are read-only because pseudo columns are computed, and AddColumn
            /// marks them non-editable.
            /// </summary>
            public double PseudoValue0Double
            {
                get
                {
                    // Each read runs the layer's evaluation again through EvaluatePseudoColumn;
                    // nothing is cached in the wrapper, so the value always follows the current
                    // row.
                    return GetPseudoValueDouble(0);
                }
            }
            public double PseudoValue1Double
            {
                get
                {
                    return GetPseudoValueDouble(1);
                }
            }
            public double PseudoValue2Double
            {
                get
                {
                    return GetPseudoValueDouble(2);
                }
            }
            public double PseudoValue3Double
            {
                get
                {
                    return GetPseudoValueDouble(3);
                }
            }
            public double PseudoValue4Double
            {
                get
                {
                    return GetPseudoValueDouble(4);
                }
            }
            public double PseudoValue5Double
            {
                get
                {
                    return GetPseudoValueDouble(5);
                }
            }
            public double PseudoValue6Double
            {
                get
                {
                    return GetPseudoValueDouble(6);
                }
            }
            public double PseudoValue7Double
            {
                get
                {
                    return GetPseudoValueDouble(7);
                }
            }
            public double PseudoValue8Double
            {
                get
                {
                    return GetPseudoValueDouble(8);
                }
            }
            public double PseudoValue9Double
            {
                get
                {
                    return GetPseudoValueDouble(9);
                }
            }
            public double PseudoValue10Double
            {
                get
                {
                    // Slot 10 is the highest pseudo slot, so at most 11 pseudo columns can be
                    // bound; the pseudo index restarts at 0 independently of the data columns.
                    return GetPseudoValueDouble(10);
                }
            }

            public long PseudoValue0Long
            {
                get
                {
                    // Integer pseudo columns bind here unless the layer reports the name as a
                    // colour column, in which case AddColumn binds PseudoValue{n}Color instead.
                    return GetPseudoValueLong(0);
                }
            }
            public long PseudoValue1Long
            {
                get
                {
                    return GetPseudoValueLong(1);
                }
            }
            public long PseudoValue2Long
            {
                get
                {
                    return GetPseudoValueLong(2);
                }
            }
            public long PseudoValue3Long
            {
                get
                {
                    return GetPseudoValueLong(3);
                }
            }
            public long PseudoValue4Long
            {
                get
                {
                    return GetPseudoValueLong(4);
                }
            }
            public long PseudoValue5Long
            {
                get
                {
                    return GetPseudoValueLong(5);
                }
            }
            public long PseudoValue6Long
            {
                get
                {
                    return GetPseudoValueLong(6);
                }
            }
            public long PseudoValue7Long
            {
                get
                {
                    return GetPseudoValueLong(7);
                }
            }
            public long PseudoValue8Long
            {
                get
                {
                    return GetPseudoValueLong(8);
                }
            }
            public long PseudoValue9Long
            {
                get
                {
                    return GetPseudoValueLong(9);
                }
            }
            public long PseudoValue10Long
            {
                get
                {
                    return GetPseudoValueLong(10);
                }
            }

            public long Value0Long
            {
                get
                {
                    return GetValueLong(0);
                }
                set
                {
                    // SetValue receives a boxed long here, also for byte, short and int columns,
                    // because AddColumn binds all four integer types to the Long properties;
                    // GetValueLong widens each of them back.
                    SetValue(0, value);
                }
            }
            public long Value1Long
            {
                get
                {
                    return GetValueLong(1);
                }
                set
                {
                    SetValue(1, value);
                }
            }
            public long Value2Long
            {
                get
                {
                    return GetValueLong(2);
                }
                set
                {
                    SetValue(2, value);
                }
            }
            public long Value3Long
            {
                get
                {
                    return GetValueLong(3);
                }
                set
                {
                    SetValue(3, value);
                }
            }
            public long Value4Long
            {
                get
                {
                    return GetValueLong(4);
                }
                set
                {
                    SetValue(4, value);
                }
            }
            public long Value5Long
            {
                get
                {
                    return GetValueLong(5);
                }
                set
                {
                    SetValue(5, value);
                }
            }
            public long Value6Long
            {
                get
                {
                    return GetValueLong(6);
                }
                set
                {
                    SetValue(6, value);
                }
            }
            public long Value7Long
            {
                get
                {
                    return GetValueLong(7);
                }
                set
                {
                    SetValue(7, value);
                }
            }
            public long Value8Long
            {
                get
                {
                    return GetValueLong(8);
                }
                set
                {
                    SetValue(8, value);
                }
            }
            public long Value9Long
            {
                get
                {
                    return GetValueLong(9);
                }
                set
                {
                    SetValue(9, value);
                }
            }
            public long Value10Long
            {
                get
                {
                    return GetValueLong(10);
                }
                set
                {
                    SetValue(10, value);
                }
            }
            public long Value11Long
            {
                get
                {
                    return GetValueLong(11);
                }
                set
                {
                    SetValue(11, value);
                }
            }
            public long Value12Long
            {
                get
                {
                    return GetValueLong(12);
                }
                set
                {
                    SetValue(12, value);
                }
            }
            public long Value13Long
            {
                get
                {
                    return GetValueLong(13);
                }
                set
                {
                    SetValue(13, value);
                }
            }
            public long Value14Long
            {
                get
                {
                    return GetValueLong(14);
                }
                set
                {
                    SetValue(14, value);
                }
            }
            public long Value15Long
            {
                get
                {
                    return GetValueLong(15);
                }
                set
                {
                    SetValue(15, value);
                }
            }
            public long Value16Long
            {
                get
                {
                    return GetValueLong(16);
                }
                set
                {
                    SetValue(16, value);
                }
            }
            public long Value17Long
            {
                get
                {
                    return GetValueLong(17);
                }
                set
                {
                    SetValue(17, value);
                }
            }
            public long Value18Long
            {
                get
                {
                    return GetValueLong(18);
                }
                set
                {
                    SetValue(18, value);
                }
            }
            public long Value19Long
            {
                get
                {
                    return GetValueLong(19);
                }
                set
                {
                    SetValue(19, value);
                }
            }
            public long Value20Long
            {
                get
                {
                    return GetValueLong(20);
                }
                set
                {
                    SetValue(20, value);
                }
            }
            public long Value21Long
            {
                get
                {
                    return GetValueLong(21);
                }
                set
                {
                    SetValue(21, value);
                }
            }
            public long Value22Long
            {
                get
                {
                    return GetValueLong(22);
                }
                set
                {
                    SetValue(22, value);
                }
            }
            public long Value23Long
            {
                get
                {
                    return GetValueLong(23);
                }
                set
                {
                    SetValue(23, value);
                }
            }
            public long Value24Long
            {
                get
                {
                    return GetValueLong(24);
                }
                set
                {
                    SetValue(24, value);
                }
            }
            public long Value25Long
            {
                get
                {
                    return GetValueLong(25);
                }
                set
                {
                    SetValue(25, value);
                }
            }
            public long Value26Long
            {
                get
                {
                    return GetValueLong(26);
                }
                set
                {
                    SetValue(26, value);
                }
            }
            public long Value27Long
            {
                get
                {
                    return GetValueLong(27);
                }
                set
                {
                    SetValue(27, value);
                }
            }
            public long Value28Long
            {
                get
                {
                    return GetValueLong(28);
                }
                set
                {
                    SetValue(28, value);
                }
            }
            public long Value29Long
            {
                get
                {
                    return GetValueLong(29);
                }
                set
                {
                    SetValue(29, value);
                }
            }
            public long Value30Long
            {
                get
                {
                    return GetValueLong(30);
                }
                set
                {
                    SetValue(30, value);
                }
            }
            public long Value31Long
            {
                get
                {
                    return GetValueLong(31);
                }
                set
                {
                    SetValue(31, value);
                }
            }
            public long Value32Long
            {
                get
                {
                    return GetValueLong(32);
                }
                set
                {
                    SetValue(32, value);
                }
            }
            public long Value33Long
            {
                get
                {
                    return GetValueLong(33);
                }
                set
                {
                    SetValue(33, value);
                }
            }
            public long Value34Long
            {
                get
                {
                    return GetValueLong(34);
                }
                set
                {
                    SetValue(34, value);
                }
            }
            public long Value35Long
            {
                get
                {
                    return GetValueLong(35);
                }
                set
                {
                    SetValue(35, value);
                }
            }
            public long Value36Long
            {
                get
                {
                    return GetValueLong(36);
                }
                set
                {
                    SetValue(36, value);
                }
            }
            public long Value37Long
            {
                get
                {
                    return GetValueLong(37);
                }
                set
                {
                    SetValue(37, value);
                }
            }
            public long Value38Long
            {
                get
                {
                    return GetValueLong(38);
                }
                set
                {
                    SetValue(38, value);
                }
            }
            public long Value39Long
            {
                get
                {
                    return GetValueLong(39);
                }
                set
                {
                    SetValue(39, value);
                }
            }
            public long Value40Long
            {
                get
                {
                    return GetValueLong(40);
                }
                set
                {
                    SetValue(40, value);
                }
            }
            public long Value41Long
            {
                get
                {
                    return GetValueLong(41);
                }
                set
                {
                    SetValue(41, value);
                }
            }
            public long Value42Long
            {
                get
                {
                    return GetValueLong(42);
                }
                set
                {
                    SetValue(42, value);
                }
            }
            public long Value43Long
            {
                get
                {
                    return GetValueLong(43);
                }
                set
                {
                    SetValue(43, value);
                }
            }
            public long Value44Long
            {
                get
                {
                    return GetValueLong(44);
                }
                set
                {
                    SetValue(44, value);
                }
            }
            public long Value45Long
            {
                get
                {
                    return GetValueLong(45);
                }
                set
                {
                    SetValue(45, value);
                }
            }
            public long Value46Long
            {
                get
                {
                    return GetValueLong(46);
                }
                set
                {
                    SetValue(46, value);
                }
            }
            public long Value47Long
            {
                get
                {
                    return GetValueLong(47);
                }
                set
                {
                    SetValue(47, value);
                }
            }
            public long Value48Long
            {
                get
                {
                    return GetValueLong(48);
                }
                set
                {
                    SetValue(48, value);
                }
            }
            public long Value49Long
            {
                get
                {
                    return GetValueLong(49);
                }
                set
                {
                    SetValue(49, value);
                }
            }
            public long Value50Long
            {
                get
                {
                    return GetValueLong(50);
                }
                set
                {
                    SetValue(50, value);
                }
            }
            public string Value0String
            {
                get
                {
                    // Text columns, columns of types without a numeric branch, and every column
                    // with value aliases bind here, so the shown text can be an alias instead of
                    // the stored value.
                    return GetValueString(0);
                }
                set
                {
                    // The edited text goes into the same ItemArray slot the getter reads, through
                    // the whole-array assignment in SetValue.
                    SetValue(0, value);
                }
            }
            public string Value1String
            {
                get
                {
                    return GetValueString(1);
                }
                set
                {
                    SetValue(1, value);
                }
            }
            public string Value2String
            {
                get
                {
                    return GetValueString(2);
                }
                set
                {
                    SetValue(2, value);
                }
            }
            public string Value3String
            {
                get
                {
                    return GetValueString(3);
                }
                set
                {
                    SetValue(3, value);
                }
            }
            public string Value4String
            {
                get
                {
                    return GetValueString(4);
                }
                set
                {
                    SetValue(4, value);
                }
            }
            public string Value5String
            {
                get
                {
                    return GetValueString(5);
                }
                set
                {
                    SetValue(5, value);
                }
            }
            public string Value6String
            {
                get
                {
                    return GetValueString(6);
                }
                set
                {
                    SetValue(6, value);
                }
            }
            public string Value7String
            {
                get
                {
                    return GetValueString(7);
                }
                set
                {
                    SetValue(7, value);
                }
            }
            public string Value8String
            {
                get
                {
                    return GetValueString(8);
                }
                set
                {
                    SetValue(8, value);
                }
            }
            public string Value9String
            {
                get
                {
                    return GetValueString(9);
                }
                set
                {
                    SetValue(9, value);
                }
            }
            public string Value10String
            {
                get
                {
                    return GetValueString(10);
                }
                set
                {
                    SetValue(10, value);
                }
            }
            public string Value11String
            {
                get
                {
                    return GetValueString(11);
                }
                set
                {
                    SetValue(11, value);
                }
            }
            public string Value12String
            {
                get
                {
                    return GetValueString(12);
                }
                set
                {
                    SetValue(12, value);
                }
            }
            public string Value13String
            {
                get
                {
                    return GetValueString(13);
                }
                set
                {
                    SetValue(13, value);
                }
            }
            public string Value14String
            {
                get
                {
                    return GetValueString(14);
                }
                set
                {
                    SetValue(14, value);
                }
            }
            public string Value15String
            {
                get
                {
                    return GetValueString(15);
                }
                set
                {
                    SetValue(15, value);
                }
            }
            public string Value16String
            {
                get
                {
                    return GetValueString(16);
                }
                set
                {
                    SetValue(16, value);
                }
            }
            public string Value17String
            {
                get
                {
                    return GetValueString(17);
                }
                set
                {
                    SetValue(17, value);
                }
            }
            public string Value18String
            {
                get
                {
                    return GetValueString(18);
                }
                set
                {
                    SetValue(18, value);
                }
            }
            public string Value19String
            {
                get
                {
                    return GetValueString(19);
                }
                set
                {
                    SetValue(19, value);
                }
            }
            public string Value20String
            {
                get
                {
                    return GetValueString(20);
                }
                set
                {
                    SetValue(20, value);
                }
            }
            public string Value21String
            {
                get
                {
                    return GetValueString(21);
                }
                set
                {
                    SetValue(21, value);
                }
            }
            public string Value22String
            {
                get
                {
                    return GetValueString(22);
                }
                set
                {
                    SetValue(22, value);
                }
            }
            public string Value23String
            {
                get
                {
                    return GetValueString(23);
                }
                set
                {
                    SetValue(23, value);
                }
            }
            public string Value24String
            {
                get
                {
                    return GetValueString(24);
                }
                set
                {
                    SetValue(24, value);
                }
            }
            public string Value25String
            {
                get
                {
                    return GetValueString(25);
                }
                set
                {
                    SetValue(25, value);
                }
            }
            public string Value26String
            {
                get
                {
                    return GetValueString(26);
                }
                set
                {
                    SetValue(26, value);
                }
            }
            public string Value27String
            {
                get
                {
                    return GetValueString(27);
                }
                set
                {
                    SetValue(27, value);
                }
            }
            public string Value28String
            {
                get
                {
                    return GetValueString(28);
                }
                set
                {
                    SetValue(28, value);
                }
            }
            public string Value29String
            {
                get
                {
                    return GetValueString(29);
                }
                set
                {
                    SetValue(29, value);
                }
            }
            public string Value30String
            {
                get
                {
                    return GetValueString(30);
                }
                set
                {
                    SetValue(30, value);
                }
            }
            public string Value31String
            {
                get
                {
                    return GetValueString(31);
                }
                set
                {
                    SetValue(31, value);
                }
            }
            public string Value32String
            {
                get
                {
                    return GetValueString(32);
                }
                set
                {
                    SetValue(32, value);
                }
            }
            public string Value33String
            {
                get
                {
                    return GetValueString(33);
                }
                set
                {
                    SetValue(33, value);
                }
            }
            public string Value34String
            {
                get
                {
                    return GetValueString(34);
                }
                set
                {
                    SetValue(34, value);
                }
            }
            public string Value35String
            {
                get
                {
                    return GetValueString(35);
                }
                set
                {
                    SetValue(35, value);
                }
            }
            public string Value36String
            {
                get
                {
                    return GetValueString(36);
                }
                set
                {
                    SetValue(36, value);
                }
            }
            public string Value37String
            {
                get
                {
                    return GetValueString(37);
                }
                set
                {
                    SetValue(37, value);
                }
            }
            public string Value38String
            {
                get
                {
                    return GetValueString(38);
                }
                set
                {
                    SetValue(38, value);
                }
            }
            public string Value39String
            {
                get
                {
                    return GetValueString(39);
                }
                set
                {
                    SetValue(39, value);
                }
            }
            public string Value40String
            {
                get
                {
                    return GetValueString(40);
                }
                set
                {
                    SetValue(40, value);
                }
            }
            public string Value41String
            {
                get
                {
                    return GetValueString(41);
                }
                set
                {
                    SetValue(41, value);
                }
            }
            public string Value42String
            {
                get
                {
                    return GetValueString(42);
                }
                set
                {
                    SetValue(42, value);
                }
            }
            public string Value43String
            {
                get
                {
                    return GetValueString(43);
                }
                set
                {
                    SetValue(43, value);
                }
            }
            public string Value44String
            {
                get
                {
                    return GetValueString(44);
                }
                set
                {
                    SetValue(44, value);
                }
            }
            public string Value45String
            {
                get
                {
                    return GetValueString(45);
                }
                set
                {
                    SetValue(45, value);
                }
            }
            public string Value46String
            {
                get
                {
                    return GetValueString(46);
                }
                set
                {
                    SetValue(46, value);
                }
            }
            public string Value47String
            {
                get
                {
                    return GetValueString(47);
                }
                set
                {
                    SetValue(47, value);
                }
            }
            public string Value48String
            {
                get
                {
                    return GetValueString(48);
                }
                set
                {
                    SetValue(48, value);
                }
            }
            public string Value49String
            {
                get
                {
                    return GetValueString(49);
                }
                set
                {
                    SetValue(49, value);
                }
            }
            public string Value50String
            {
                get
                {
                    return GetValueString(50);
                }
                set
                {
                    SetValue(50, value);
                }
            }

            public string PseudoValue0String
            {
                get
                {
                    // Text pseudo columns and pseudo columns with value aliases bind here; a
                    // failed type conversion shows as an empty cell.
                    return GetPseudoValueString(0);
                }
            }
            public string PseudoValue1String
            {
                get
                {
                    return GetPseudoValueString(1);
                }
            }
            public string PseudoValue2String
            {
                get
                {
                    return GetPseudoValueString(2);
                }
            }
            public string PseudoValue3String
            {
                get
                {
                    return GetPseudoValueString(3);
                }
            }
            public string PseudoValue4String
            {
                get
                {
                    return GetPseudoValueString(4);
                }
            }
            public string PseudoValue5String
            {
                get
                {
                    return GetPseudoValueString(5);
                }
            }
            public string PseudoValue6String
            {
                get
                {
                    return GetPseudoValueString(6);
                }
            }
            public string PseudoValue7String
            {
                get
                {
                    return GetPseudoValueString(7);
                }
            }
            public string PseudoValue8String
            {
                get
                {
                    return GetPseudoValueString(8);
                }
            }
            public string PseudoValue9String
            {
                get
                {
                    return GetPseudoValueString(9);
                }
            }
            public string PseudoValue10String
            {
                get
                {
                    return GetPseudoValueString(10);
                }
            }

            public Color Value0Color
            {
                get
                {
                    // Integer columns that the layer flags as colour columns bind here and use the
                    // repColor editor, which m_grdView_CustomRowCellEditForEditing leaves in
                    // place.
                    return GetValueColor(0);
                }
                set
                {
                    // The picked colour goes through SetValue(int, Color) and is stored as its
                    // ARGB integer.
                    SetValue(0, value);
                }
            }
            public Color Value1Color
            {
                get
                {
                    return GetValueColor(1);
                }
                set
                {
                    SetValue(1, value);
                }
            }
            public Color Value2Color
            {
                get
                {
                    return GetValueColor(2);
                }
                set
                {
                    SetValue(2, value);
                }
            }
            public Color Value3Color
            {
                get
                {
                    return GetValueColor(3);
                }
                set
                {
                    SetValue(3, value);
                }
            }
            public Color Value4Color
            {
                get
                {
                    return GetValueColor(4);
                }
                set
                {
                    SetValue(4, value);
                }
            }
            public Color Value5Color
            {
                get
                {
                    return GetValueColor(5);
                }
                set
                {
                    SetValue(5, value);
                }
            }
            public Color Value6Color
            {
                get
                {
                    return GetValueColor(6);
                }
                set
                {
                    SetValue(6, value);
                }
            }
            public Color Value7Color
            {
                get
                {
                    return GetValueColor(7);
                }
                set
                {
                    SetValue(7, value);
                }
            }
            public Color Value8Color
            {
                get
                {
                    return GetValueColor(8);
                }
                set
                {
                    SetValue(8, value);
                }
            }
            public Color Value9Color
            {
                get
                {
                    return GetValueColor(9);
                }
                set
                {
                    SetValue(9, value);
                }
            }
            public Color Value10Color
            {
                get
                {
                    return GetValueColor(10);
                }
                set
                {
                    SetValue(10, value);
                }
            }
            public Color Value11Color
            {
                get
                {
                    return GetValueColor(11);
                }
                set
                {
                    SetValue(11, value);
                }
            }
            public Color Value12Color
            {
                get
                {
                    return GetValueColor(12);
                }
                set
                {
                    SetValue(12, value);
                }
            }
            public Color Value13Color
            {
                get
                {
                    return GetValueColor(13);
                }
                set
                {
                    SetValue(13, value);
                }
            }
            public Color Value14Color
            {
                get
                {
                    return GetValueColor(14);
                }
                set
                {
                    SetValue(14, value);
                }
            }
            public Color Value15Color
            {
                get
                {
                    return GetValueColor(15);
                }
                set
                {
                    SetValue(15, value);
                }
            }
            public Color Value16Color
            {
                get
                {
                    return GetValueColor(16);
                }
                set
                {
                    SetValue(16, value);
                }
            }
            public Color Value17Color
            {
                get
                {
                    return GetValueColor(17);
                }
                set
                {
                    SetValue(17, value);
                }
            }
            public Color Value18Color
            {
                get
                {
                    return GetValueColor(18);
                }
                set
                {
                    SetValue(18, value);
                }
            }
            public Color Value19Color
            {
                get
                {
                    return GetValueColor(19);
                }
                set
                {
                    SetValue(19, value);
                }
            }
            public Color Value20Color
            {
                get
                {
                    return GetValueColor(20);
                }
                set
                {
                    SetValue(20, value);
                }
            }
            public Color Value21Color
            {
                get
                {
                    return GetValueColor(21);
                }
                set
                {
                    SetValue(21, value);
                }
            }
            public Color Value22Color
            {
                get
                {
                    return GetValueColor(22);
                }
                set
                {
                    SetValue(22, value);
                }
            }
            public Color Value23Color
            {
                get
                {
                    return GetValueColor(23);
                }
                set
                {
                    SetValue(23, value);
                }
            }
            public Color Value24Color
            {
                get
                {
                    return GetValueColor(24);
                }
                set
                {
                    SetValue(24, value);
                }
            }
            public Color Value25Color
            {
                get
                {
                    return GetValueColor(25);
                }
                set
                {
                    SetValue(25, value);
                }
            }
            public Color Value26Color
            {
                get
                {
                    return GetValueColor(26);
                }
                set
                {
                    SetValue(26, value);
                }
            }
            public Color Value27Color
            {
                get
                {
                    return GetValueColor(27);
                }
                set
                {
                    SetValue(27, value);
                }
            }
            public Color Value28Color
            {
                get
                {
                    return GetValueColor(28);
                }
                set
                {
                    SetValue(28, value);
                }
            }
            public Color Value29Color
            {
                get
                {
                    return GetValueColor(29);
                }
                set
                {
                    SetValue(29, value);
                }
            }
            public Color Value30Color
            {
                get
                {
                    return GetValueColor(30);
                }
                set
                {
                    SetValue(30, value);
                }
            }
            public Color Value31Color
            {
                get
                {
                    return GetValueColor(31);
                }
                set
                {
                    SetValue(31, value);
                }
            }
            public Color Value32Color
            {
                get
                {
                    return GetValueColor(32);
                }
                set
                {
                    SetValue(32, value);
                }
            }
            public Color Value33Color
            {
                get
                {
                    return GetValueColor(33);
                }
                set
                {
                    SetValue(33, value);
                }
            }
            public Color Value34Color
            {
                get
                {
                    return GetValueColor(34);
                }
                set
                {
                    SetValue(34, value);
                }
            }
            public Color Value35Color
            {
                get
                {
                    return GetValueColor(35);
                }
                set
                {
                    SetValue(35, value);
                }
            }
            public Color Value36Color
            {
                get
                {
                    return GetValueColor(36);
                }
                set
                {
                    SetValue(36, value);
                }
            }
            public Color Value37Color
            {
                get
                {
                    return GetValueColor(37);
                }
                set
                {
                    SetValue(37, value);
                }
            }
            public Color Value38Color
            {
                get
                {
                    return GetValueColor(38);
                }
                set
                {
                    SetValue(38, value);
                }
            }
            public Color Value39Color
            {
                get
                {
                    return GetValueColor(39);
                }
                set
                {
                    SetValue(39, value);
                }
            }
            public Color Value40Color
            {
                get
                {
                    return GetValueColor(40);
                }
                set
                {
                    SetValue(40, value);
                }
            }
            public Color Value41Color
            {
                get
                {
                    return GetValueColor(41);
                }
                set
                {
                    SetValue(41, value);
                }
            }
            public Color Value42Color
            {
                get
                {
                    return GetValueColor(42);
                }
                set
                {
                    SetValue(42, value);
                }
            }
            public Color Value43Color
            {
                get
                {
                    return GetValueColor(43);
                }
                set
                {
                    SetValue(43, value);
                }
            }
            public Color Value44Color
            {
                get
                {
                    return GetValueColor(44);
                }
                set
                {
                    SetValue(44, value);
                }
            }
            public Color Value45Color
            {
                get
                {
                    return GetValueColor(45);
                }
                set
                {
                    SetValue(45, value);
                }
            }
            public Color Value46Color
            {
                get
                {
                    return GetValueColor(46);
                }
                set
                {
                    SetValue(46, value);
                }
            }
            public Color Value47Color
            {
                get
                {
                    return GetValueColor(47);
                }
                set
                {
                    SetValue(47, value);
                }
            }
            public Color Value48Color
            {
                get
                {
                    return GetValueColor(48);
                }
                set
                {
                    SetValue(48, value);
                }
            }
            public Color Value49Color
            {
                get
                {
                    return GetValueColor(49);
                }
                set
                {
                    SetValue(49, value);
                }
            }
            public Color Value50Color
            {
                get
                {
                    return GetValueColor(50);
                }
                set
                {
                    SetValue(50, value);
                }
            }
            public Color PseudoValue0Color
            {
                get
                {
                    // Bound only for integer pseudo columns the layer marks as colour columns. A
                    // value that cannot become an int shows as transparent black.
                    return GetPseudoValueColor(0);
                }
            }
            public Color PseudoValue1Color
            {
                get
                {
                    return GetPseudoValueColor(1);
                }
            }
            public Color PseudoValue2Color
            {
                get
                {
                    return GetPseudoValueColor(2);
                }
            }
            public Color PseudoValue3Color
            {
                get
                {
                    return GetPseudoValueColor(3);
                }
            }
            public Color PseudoValue4Color
            {
                get
                {
                    return GetPseudoValueColor(4);
                }
            }
            public Color PseudoValue5Color
            {
                get
                {
                    return GetPseudoValueColor(5);
                }
            }
            public Color PseudoValue6Color
            {
                get
                {
                    return GetPseudoValueColor(6);
                }
            }
            public Color PseudoValue7Color
            {
                get
                {
                    return GetPseudoValueColor(7);
                }
            }
            public Color PseudoValue8Color
            {
                get
                {
                    return GetPseudoValueColor(8);
                }
            }
            public Color PseudoValue9Color
            {
                get
                {
                    return GetPseudoValueColor(9);
                }
            }
            public Color PseudoValue10Color
            {
                get
                {
                    return GetPseudoValueColor(10);
                }
            }
            #endregion
        }

        /// <summary>
        /// Full feature table of the current layer. It is reloaded from Map whenever features are
        /// added, removed or the project filter changes.
        /// </summary>
        private IFeatureDataTable m_table;
        /// <summary>
        /// Geometry kind of the current layer, read in Refresh and RefreshDataInner.
        /// CreateColumnsList uses it to decide whether length, or area and perimeter, columns are
        /// added.
        /// </summary>
        private LayerType m_type;
        /// <summary>
        /// Set once by GlobalInit. Map, Canvas and the number formats used for columns and editors
        /// are all reached through it.
        /// </summary>
        private Project.Project m_project;
        /// <summary>
        /// Layout store for the current layer's path, replaced in InitColumns. It is null when the
        /// layer has no path or saving is switched off, and then Clear and Dispose save nothing.
        /// </summary>
        private ColumnSettingStorageList m_storageList;
        /// <summary>
        /// Set while this control itself pushes changes to the map, so the FeatureGeometryChanged
        /// echo does not rebuild the list in the middle of an edit.
        /// </summary>
        private bool m_stopRedrawing = false;
        /// <summary>
        /// The layer being shown, set only by InitForLayer. Most members read it through the Layer
        /// property, and the grid stays empty until it is set to a vector layer with a data
        /// provider.
        /// </summary>
        private ILayer m_layer;

        public FeatureDataGrid()
            : base()
        {
            // Creates the grid, toolbar buttons and editors that the lines below and every later
            // member use.
            InitializeComponent();
            // The unlock toggle exists only when the program as a whole allows editing. Without
            // it, Editable can never be true.
            btnUnlocked.Visibility = ProgramCore.This.IsEditable ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Applies the summary toggle's initial state to the footer, so the footer matches the
            // button before any layer is shown.
            ShowSummaryChanged();
        }

        /// <summary>
        /// Toolbar buttons depend on the layer's abilities and must be recalculated for every layer
        /// shown.
        /// </summary>
        private void InitToolBar()
        {
            // Edit needs both an editable layer and an editable theme, because ActionEdit opens
            // the theme's object editor; delete only needs the layer to be editable.
            btnEdit.Visibility = ((Layer != null) && (Layer.Theme != null) && (Layer.Theme.IsEditable) && (Layer.Editable)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnDelete.Visibility = ((Layer != null) && (Layer.Editable)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Info is offered only for layers with a connector, because rbtnInfo_ItemClick runs
            // that connector on each selected row.
            rbtnInfo.Visibility = ((Layer != null) && (Layer.Connector != null)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Exactly one hot-link column gets a plain button. More than one gets a drop-down with
            // one entry per column.
            rbtnHotLink.Visibility = ((Layer != null) && (Layer.HotLinkColumns.Count == 1)) ? BarItemVisibility.Always : BarItemVisibility.Never;
            if ((Layer != null) && (Layer.HotLinkColumns.Count > 1))
            {
                rbtnHotLinkMultiple.Visibility = BarItemVisibility.Always;
                // Clears the entries from a previous layer before the current layer's columns are
                // added.
                rbtnHotLinkMultiple.Reset();
                foreach (string column in Layer.HotLinkColumns)
                {
                    BarButtonItem item = new BarButtonItem();
                    item.Caption = Layer.GetColumnAlias(column);
                    // The raw column name goes in Tag, because the caption may be an alias.
                    // HotLinkItem_ItemClick reads the name back from Tag.
                    item.Tag = column;
                    item.ItemClick += new ItemClickEventHandler(HotLinkItem_ItemClick);
                    rbtnHotLinkMultiple.AddItem(item);
                }
            }
            else
            {
                // With zero or one hot-link column the drop-down is hidden, and the single button
                // shown above, if any, takes over.
                rbtnHotLinkMultiple.Visibility = BarItemVisibility.Never;
            }
        }
        /// <summary>
        /// Order matters: the toolbar first, then the columns, because RefreshList fills rows into
        /// the columns already built.
        /// </summary>
        private void Init()
        {
            InitToolBar();
            InitColumns();
            RefreshList();
        }

        private void HotLinkItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((Layer != null) && (Layer.HotLinkColumns.Count > 0))
            {
                // The entry that was clicked decides the column; the row comes from the grid
                // selection inside OpenHotlink.
                OpenHotlink(e.Item.Tag.ToString());
            }
        }
        /// <summary>
        /// Only the first hot-link column is opened. The loop breaks after one pass.
        /// </summary>
        private void rbtnHotLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((Layer != null) && (Layer.HotLinkColumns.Count > 0))
            {
                foreach (string name in Layer.HotLinkColumns)
                {
                    OpenHotlink(name);
                    break;
                }
            }
        }
        /// <summary>
        /// Opens the link of the first selected row only. Nothing happens when no row is selected.
        /// </summary>
        private void OpenHotlink(string column)
        {
            int[] selectedRows = grdView.GetSelectedRows();
            if ((selectedRows != null) && (selectedRows.Length > 0))
            {
                FeatureDataRowEx fr = grdView.GetRow(selectedRows[0]) as FeatureDataRowEx;
                // HotLink receives the underlying feature row and the raw column name, and uses
                // this control's parent form as owner.
                HotLink.This.Open(ParentForm, m_project, fr.Row, column);
            }
        }

        private Project.Project Project
        {
            get
            {
                return m_project;
            }
        }
        private Map Map
        {
            get
            {
                return m_project.Map;
            }
        }
        private VectorCanvas.VectorCanvas Canvas
        {
            get
            {
                return m_project.Canvas;
            }
        }
        /// <summary>
        /// Must run before any other member that touches Map or Canvas, because both dereference
        /// m_project.
        /// </summary>
        public void GlobalInit(Project.Project project)
        {
            m_project = project;
            // Added and removed features reload the whole table; changed features refresh only
            // when the change did not come from this control.
            Map.FeatureGeometryAdded += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(m_map_FeatureGeometryAdded);
            Map.FeatureGeometryRemoved += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(m_map_FeatureGeometryRemoved);
            Map.FeatureGeometryChanged += new EventHandler<AbstractLayer.EventFeatureGeometryArgs>(m_map_FeatureGeometryChanged);
            Map.LayerStructureChanged += new EventHandler<Map.LayerEventArgs>(Map_LayerStructureChanged);
            Canvas.ActiveModeChanged += new EventHandler<ActiveModeEventArgs>(m_canvas_ActiveModeChanged);
            // Every handler is attached here, so calling GlobalInit a second time would attach
            // each one again and every event would then be handled twice.
            grdView.ShowingEditor += new CancelEventHandler(m_grdView_ShowingEditor);
            grdView.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(m_grdView_CustomRowCellEditForEditing);
            grdView.CellValueChanged += new CellValueChangedEventHandler(m_grdView_CellValueChanged);
            // Project filter changes reload the table for the current layer.
            m_project.ActiveFilterChanged += new EventHandler<EventArgs>(m_project_ActiveFilterChanged);
        }
        /// <summary>
        /// A changed project filter can change which rows the map returns, so the table is fetched
        /// again and not just redrawn.
        /// </summary>
        void m_project_ActiveFilterChanged(object sender, EventArgs e)
        {
            m_table = Map.GetFullFeatureTable(m_layer);
            RefreshList();
        }
        void Map_LayerStructureChanged(object sender, Map.LayerEventArgs e)
        {
            // A structure change runs the full Refresh, which rebuilds toolbar and columns as well
            // as rows, not just RefreshList.
            Refresh();
        }
        void m_canvas_ActiveModeChanged(object sender, ActiveModeEventArgs e)
        {
            // The touched-features button appears only while the canvas is in measurement mode,
            // because btnSelectTouched_ItemClick needs the measured geometry from the canvas.
            btnSelectTouched.Visibility = ((m_project.Canvas.SelectionMode == VectorCanvas.VectorCanvas.Mode.ModeMeasurement)) ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Skips events raised by this control itself, and events raised while one of its own batch
        /// updates is running.
        /// </summary>
        void m_map_FeatureGeometryChanged(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            if ((!ReferenceEquals(sender, this)) && (!m_stopRedrawing))
            {
                // This path keeps the user's selected row across the rebuild; the added and
                // removed handlers call RefreshList directly and do not.
                RefreshDataInner();
            }
        }
        void m_map_FeatureGeometryRemoved(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            // Unlike the changed-geometry path, this does not try to restore the selected row
            // after the rebuild.
            m_table = Map.GetFullFeatureTable(m_layer);
            RefreshList();
        }
        void m_map_FeatureGeometryAdded(object sender, AbstractLayer.EventFeatureGeometryArgs e)
        {
            m_table = Map.GetFullFeatureTable(m_layer);
            RefreshList();
        }
        /// <summary>
        /// Pushes a grid edit to the map. The flag suppresses the geometry-change echo, and finally
        /// resets it even if the update throws.
        /// </summary>
        void m_grdView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                m_stopRedrawing = true;
                // The handle comes from the event, so this is the row whose cell the grid has just
                // written through one of the Value property setters.
                IFeatureDataRow record = GetFeatureDataRow(e.RowHandle);
                // Passing this as sender lets m_map_FeatureGeometryChanged recognise its own echo
                // even apart from the flag.
                Map.UpdateFeature(this, record);
                // Keeps the canvas selection in step with the edited attributes.
                Canvas.UpdateSelection(record);
                // Repaints the grid from the same list, so other cells that read the same row show
                // its new contents.
                grdList.RefreshDataSource();
                // Columns without a FeatureDataColumn tag skip the importance check and always
                // lead to the full map redraw below.
                if (e.Column.Tag is FeatureDataColumn)
                {
                    string column = (e.Column.Tag as FeatureDataColumn).ColumnName;
                    // A change in a column that does not affect drawing skips the costly map
                    // redraw. The early return still passes through finally.
                    if (!IsImportantColumn(column))
                    {
                        return;
                    }
                }
                Canvas.RefreshMap();
            }
            finally
            {
                m_stopRedrawing = false;
            }
        }
        private bool IsImportantColumn(string columnName)
        {
            // The layer decides; the callers use a false answer only to skip Canvas.RefreshMap
            // after an edit or a copy.
            if (!m_layer.IsImportantColumn(columnName))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Cell editors open only for an editable layer with the unlock toggle on.
        /// </summary>
        void m_grdView_ShowingEditor(object sender, CancelEventArgs e)
        {
            e.Cancel = !Editable;
        }
        /// <summary>
        /// Picks the editor for the cell about to be edited. Colour columns keep their colour
        /// editor. A column with a predefined value list gets a combo box. Numeric types get a spin
        /// edit limited to that type's range. String hot-link columns get a button editor for
        /// choosing a file.
        /// </summary>
        void m_grdView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Null for the UID, length and area columns, whose tags are marker strings; those
            // columns end in the final else.
            FeatureDataColumn column = e.Column.Tag as FeatureDataColumn;
            // Checked first, because a colour column is an integer column and would otherwise fall
            // into the spin edit branches below.
            if (ReferenceEquals(e.Column.ColumnEdit, repColor))
            {
                return;
            }
            if (column != null)
            {
                GisRenderer.Layer.ColumnValues cv = Layer.GetColumnValues(column.ColumnName);
                // A predefined value list takes precedence over the type-based editors, so a
                // numeric column with a value list is edited by choosing from that list.
                if ((cv != null) && (cv.Values.Count > 0))
                {
                    // The shared repComboBox is filled with this column's values every time an
                    // editor opens, so it never shows another column's entries.
                    DataTypes.InitRepositoryItemComboBox(Project, repComboBox, column, cv);
                    e.RepositoryItem = repComboBox;
                }
                else
                {
                    // repSpEdit is one shared editor, so every branch must set all of its range
                    // and mask properties again. Otherwise settings from the previously edited
                    // column would remain.
                    Type dataType = column.DataType;
                    // A type not matched below, such as a date, sets no editor, so the column
                    // keeps the editor it was given when it was added.
                    if (dataType == typeof(double))
                    {
                        repSpEdit.IsFloatValue = true;
                        // The spin edit's limits are decimals, so double and float columns get the
                        // whole decimal range, about plus or minus 7.9e28.
                        repSpEdit.MinValue = Convert.ToDecimal(decimal.MinValue);
                        repSpEdit.MaxValue = Convert.ToDecimal(decimal.MaxValue);
                        repSpEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        // Edit format and mask both use the project's real-number format, so a
                        // cell is edited with the same pattern it is displayed in.
                        repSpEdit.EditFormat.FormatString = m_project.Settings.RealNumberFormat;
                        repSpEdit.Mask.EditMask = m_project.Settings.RealNumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                        e.RepositoryItem = repSpEdit;
                    }
                    else if (dataType == typeof(float))
                    {
                        repSpEdit.IsFloatValue = true;
                        repSpEdit.MinValue = Convert.ToDecimal(decimal.MinValue);
                        repSpEdit.MaxValue = Convert.ToDecimal(decimal.MaxValue);
                        repSpEdit.Mask.EditMask = m_project.Settings.RealNumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                        e.RepositoryItem = repSpEdit;
                    }
                    else if (dataType == typeof(byte))
                    {
                        repSpEdit.IsFloatValue = false;
                        // Limits follow the storage type: a byte cell is held to 0 to 255, a short
                        // cell to -32768 to 32767.
                        repSpEdit.MinValue = 0;
                        repSpEdit.MaxValue = byte.MaxValue;
                        e.RepositoryItem = repSpEdit;
                        repSpEdit.Mask.EditMask = m_project.Settings.NumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                    }
                    else if (dataType == typeof(short))
                    {
                        repSpEdit.IsFloatValue = false;
                        repSpEdit.MinValue = short.MinValue;
                        repSpEdit.MaxValue = short.MaxValue;
                        e.RepositoryItem = repSpEdit;
                        repSpEdit.Mask.EditMask = m_project.Settings.NumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                    }
                    else if (dataType == typeof(int))
                    {
                        repSpEdit.IsFloatValue = false;
                        repSpEdit.MinValue = int.MinValue;
                        repSpEdit.MaxValue = int.MaxValue;
                        e.RepositoryItem = repSpEdit;
                        repSpEdit.Mask.EditMask = m_project.Settings.NumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                    }
                    else if (dataType == typeof(long))
                    {
                        repSpEdit.IsFloatValue = false;
                        // The long limits fit into decimal without loss, since decimal covers the
                        // whole long range.
                        repSpEdit.MinValue = long.MinValue;
                        repSpEdit.MaxValue = long.MaxValue;
                        e.RepositoryItem = repSpEdit;
                        repSpEdit.Mask.EditMask = m_project.Settings.NumberFormat;
                        repSpEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        repSpEdit.Mask.UseMaskAsDisplayFormat = true;
                    }
                    else if (dataType == typeof(string))
                    {
                        // A hot-link text column gets the button editor, whose button runs
                        // repButtonEdit_ButtonClick to pick a file.
                        if (m_layer.IsHotLinkColumn(column.ColumnName))
                        {
                            // MaxLength limits typing to the column's length, and
                            // repButtonEdit_ButtonClick reads the same MaxLength to cut a chosen
                            // path.
                            repButtonEdit.MaxLength = column.MaxLength;
                            e.RepositoryItem = repButtonEdit;
                        }
                        else
                        {
                            repText.MaxLength = column.MaxLength;
                            e.RepositoryItem = repText;
                        }
                    }
                }
            }
            else
            {
                // Columns without a FeatureDataColumn tag (UID, pseudo columns, length and area)
                // fall back to plain text.
                e.RepositoryItem = repText;
            }
        }
        public ILayer Layer
        {
            get
            {
                return m_layer;
            }
        }
        /// <summary>
        /// Switching layers drops any active search filter. The Filter setter already refreshes,
        /// and Refresh then rebuilds for the new layer.
        /// </summary>
        public void InitForLayer(ILayer layer)
        {
            // Stored first, because the Filter setter calls RefreshData, which reads m_layer.
            m_layer = layer;
            if (Filter != null)
            {
                Filter = null;
            }
            // This is the control's own Refresh override, which loads the table and runs Init for
            // the layer just stored.
            Refresh();
        }
        /// <summary>
        /// Only vector layers with a data provider are loaded. For any other layer the previous
        /// table and columns stay in place.
        /// </summary>
        public override void Refresh()
        {
            if ((Layer != null) && (Layer is VectorLayer) && (Layer.DataProvider != null))
            {
                m_table = Map.GetFullFeatureTable(m_layer);
                // Read before Init, because CreateColumnsList chooses the length and area columns
                // from it.
                m_type = Layer.LayerType;
                Init();
            }
            // Runs for any layer, so the control repaints even when nothing was loaded.
            base.Refresh();
        }
        /// <summary>
        /// Rebuilds the rows but keeps the user's place. The first selected row is found again by
        /// Id after the rebuild, because the wrapper objects are all new.
        /// </summary>
        private void RefreshDataInner()
        {
            m_table = Map.GetFullFeatureTable(m_layer);
            m_type = Layer.LayerType;
            // Captured before RefreshList replaces the data source; the old wrapper still carries
            // its Id afterwards.
            FeatureDataRowEx selectedRow = GetSelectedRow();
            RefreshList();
            // SelectRow does nothing if no row with that Id is shown after the rebuild, e.g. when
            // a search filter now excludes it.
            SelectRow(selectedRow);
        }
        private void SelectRow(FeatureDataRowEx obj)
        {
            if (obj != null)
            {
                // A linear search over the view's rows by Id; with n rows it makes up to n
                // comparisons and stops at the first match.
                for (int i = 0; i < grdView.RowCount; i++)
                {
                    FeatureDataRowEx fr = grdView.GetRow(i) as FeatureDataRowEx;
                    if (obj.Id == fr.Id)
                    {
                        // Focus and selection are both set, since other members read
                        // GetSelectedRows and FocusedRowHandle separately.
                        grdView.FocusedRowHandle = i;
                        grdView.SelectRow(i);
                        // Forces the grid to finish its layout so MakeRowVisible can scroll to the
                        // row.
                        grdList.ForceInitialize();
                        grdView.MakeRowVisible(i, true);
                        return;
                    }
                }
            }
        }
        private FeatureDataRowEx GetSelectedRow()
        {
            int[] rows = grdView.GetSelectedRows();
            // The first selected handle stands for the whole selection; other selected rows are
            // not kept across a rebuild.
            if (rows.Length > 0)
            {
                return grdView.GetRow(rows[0]) as FeatureDataRowEx;
            }
            return null;
        }
        /// <summary>
        /// Saves the current widths and order before the columns are removed, so a rebuild does not
        /// lose the user's layout.
        /// </summary>
        private void Clear()
        {
            if (m_storageList != null)
            {
                if (grdView.Columns.Count > 0)
                {
                    // Skipped while the grid has no columns, e.g. before the first Init, so an
                    // empty layout never overwrites the stored one.
                    m_storageList.SaveColumnInfo(grdView);
                }
            }
            // The grid then has neither rows nor columns until InitColumns and RefreshList fill it
            // again.
            grdList.DataSource = null;
            grdView.Columns.Clear();
        }
        private GridColumn AddColumn(object dataColumn, string caption, string field, int width, bool editable, DevExpress.XtraEditors.Repository.RepositoryItem editor, DevExpress.Utils.FormatType formatType, string formatString)
        {
            GridColumn col = grdView.Columns.Add();
            col.Caption = caption;
            col.FieldName = field;
            col.Visible = true;
            col.Width = width;
            col.ColumnEdit = editor;
            // Tag carries the object the editor, copy and statistics handlers read back to tell
            // attribute columns from the others.
            col.Tag = dataColumn;
            col.OptionsColumn.AllowEdit = editable;
            // Sorting by value makes numeric columns sort as numbers rather than as text.
            col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            col.DisplayFormat.FormatString = formatString;
            col.DisplayFormat.FormatType = formatType;
            return col;
        }

        /// <summary>
        /// Order of columns: UID (only for non-database layers), then visible data columns, then
        /// pseudo columns, then length and/or area. The string tags "id", "area" and "perimeter"
        /// are read back in mnStat_Click.
        /// </summary>
        private List<GridColumnData> CreateColumnsList()
        {
            List<GridColumnData> list = new List<GridColumnData>();
            // Database layers get no UID column.
            if (!Layer.IsDbLayer)
            {
                // The tag "id" is a marker string, not a data column, so editor and copy handlers
                // treat this column as a non-attribute column.
                list.Add(new GridColumnData("id", "UID", "Id", 100, false, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.NumberFormat));
            }
            // Without a table only the UID and geometry columns are produced.
            if (m_table != null)
            {
                int index = 0;
                // index counts every data column, including hidden ones, so that it keeps matching
                // the ItemArray slot number behind "Value{index}…".
                foreach (FeatureDataColumn column in m_table.Columns)
                {
                    AddColumn(index, column.ColumnName, column.DataType, column, list);
                    index++;
                }
                if (Layer != null)
                {
                    // Pseudo slots restart at 0 and map to the PseudoValue{n} properties,
                    // independent of how many data columns there are.
                    index = 0;
                    foreach (PseudoColumn column in Layer.PseudoColumns)
                    {
                        AddColumn(index, column.ColumnName, column.DataType, column, list);
                        index++;
                    }
                }
            }

            // Point layers, and any type other than line, polygon or raster, get neither length
            // nor area columns.
            if (m_type == LayerType.Line)
            {
                GridColumnData data = new GridColumnData("perimeter", ResourceTexts.length, "Length", 100, false, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.RealNumberFormat);
                data.Summary = true;
                // Example: with a real-number format of "0.00" this builds "{0:0.00}", so a
                // summary value of 12.345 shows as 12.35.
                data.SummaryFormat = "{0:" + m_project.Settings.RealNumberFormat + "}";
                list.Add(data);
            }
            else if ((m_type == LayerType.Polygon) || (m_type == LayerType.Raster))
            {
                // Raster layers are handled like polygons and get both area and perimeter columns.
                GridColumnData data = new GridColumnData("area", ResourceTexts.area, "Area", 100, false, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.RealNumberFormat);
                data.Summary = true;
                data.SummaryFormat = "{0:" + m_project.Settings.RealNumberFormat + "}";
                list.Add(data);
                // The perimeter column reuses the tag "perimeter" and field "Length" of the line
                // layer's column; only the caption differs.
                data = new GridColumnData("perimeter", ResourceTexts.perimeter, "Length", 100, false, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.RealNumberFormat);
                data.Summary = true;
                data.SummaryFormat = "{0:" + m_project.Settings.RealNumberFormat + "}";
                list.Add(data);
            }
            return list;
        }
        /// <summary>
        /// Builds the bound field name from kind, slot and type. Example: data slot 2 of type
        /// double becomes "Value2Double"; pseudo slot 0 of type int becomes "PseudoValue0Long". A
        /// column with value aliases always binds to the String property, so the alias text is
        /// shown.
        /// </summary>
        private void AddColumn(int index, string columnName, Type dataType, object tag, List<GridColumnData> list)
        {
            // Pseudo columns are recognised by their tag type; everything else counts as a data
            // column and may be edited.
            bool isPseudoCol = tag is PseudoColumn;
            string pseudoSuffix = isPseudoCol ? "Pseudo" : "";
            bool editable = !isPseudoCol;
            if (Layer.IsColumnVisible(columnName))
            {
                ColumnValues cv = Layer.GetColumnValues(columnName);
                // The alias replaces the raw column name as the header caption.
                string caption = Layer.GetColumnAlias(columnName);
                // Alias columns skip all type branches, so even a numeric column then binds to the
                // String property and gets no summary.
                bool hasValueAlias = (cv != null) && cv.UseValueAliases;
                if (!hasValueAlias)
                {
                    // float shares the Double properties, since GetValueDouble widens float.
                    if ((dataType == typeof(double)) || (dataType == typeof(float)))
                    {
                        GridColumnData data = new GridColumnData(tag, caption, pseudoSuffix + "Value" + index + "Double", 100, editable, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.RealNumberFormat);
                        data.Summary = true;
                        data.SummaryFormat = "{0:" + m_project.Settings.RealNumberFormat + "}";
                        list.Add(data);
                    }
                    else if (((dataType == typeof(short)) || (dataType == typeof(int)) || (dataType == typeof(long)) || (dataType == typeof(byte))))
                    {
                        // Integer columns flagged as colour use the colour editor and sort by
                        // display text instead of numeric value.
                        if (Layer.IsColorColumn(columnName))
                        {
                            list.Add(new GridColumnData(tag, caption, pseudoSuffix + "Value" + index + "Color", 100, editable, repColor, DevExpress.Utils.FormatType.None, "").SetSorting(DevExpress.XtraGrid.ColumnSortMode.DisplayText));
                        }
                        else
                        {
                            GridColumnData data = new GridColumnData(tag, caption, pseudoSuffix + "Value" + index + "Long", 100, editable, null, DevExpress.Utils.FormatType.Custom, m_project.Settings.NumberFormat);
                            data.Summary = true;
                            data.SummaryFormat = "{0:" + m_project.Settings.NumberFormat + "}";
                            list.Add(data);
                        }
                    }
                    else
                    {
                        // Any other type, e.g. DateTime or bool, is shown through the String
                        // properties, i.e. as the value's ToString.
                        list.Add(new GridColumnData(tag, caption, pseudoSuffix + "Value" + index + "String", 100, editable, null, DevExpress.Utils.FormatType.None, ""));
                    }
                }
                else
                {
                    list.Add(new GridColumnData(tag, caption, pseudoSuffix + "Value" + index + "String", 100, editable, null, DevExpress.Utils.FormatType.None, ""));
                }
            }
        }
        private bool UseColumnStorage
        {
            get
            {
                // Saving column layout is on unless the setting is explicitly 0.
                return (ProgramCore.This.Setting.GetInt("Settings", "SaveColumnWidth", 1) != 0);
            }
        }
        private void InitColumns()
        {
            // Clear runs before m_storageList is replaced below, so the outgoing layout is saved
            // under the previous layer's path.
            Clear();
            List<GridColumnData> list = CreateColumnsList();
            // Layout storage is keyed by the layer path, so a layer without a path never saves its
            // layout.
            m_storageList = (string.IsNullOrEmpty(Layer.Path) || (!UseColumnStorage)) ? null : new ColumnSettingStorageList(Layer.Path);
            if (m_storageList != null)
            {
                // Stored widths, order and sort are applied to the list before any grid column
                // exists.
                m_storageList.LoadColumnInfo(list);
            }
            else
            {
                // With nothing stored, columns appear in the order they were created.
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].VisibleIndex = i;
                }
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Each entry creates its grid column, in list order.
                    list[i].AddToGrid(grdView);
                }
                // A second pass, because SortIndex refers to grid columns by position. This relies
                // on Clear having emptied the grid, so that grid column i is list item i.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].SortIndex >= 0)
                    {
                        // Example: if the stored layout gives list item 2 SortIndex 0, grid column
                        // 2 becomes the primary sort key; negative values leave a column unsorted.
                        grdView.Columns[i].SortIndex = list[i].SortIndex;
                    }
                }
            }
            if (m_storageList != null)
            {
                // Runs last, when every grid column exists, and only when a layout store is in
                // use.
                m_storageList.MergeColumnInfo(grdView);
            }
        }
        /// <summary>
        /// Applies the search filter while wrapping rows. The grid's own column filters apply on
        /// top of this list.
        /// </summary>
        private void RefreshList()
        {
            List<FeatureDataRowEx> list = new List<FeatureDataRowEx>();
            if (m_table != null)
            {
                // Every row of the full table is wrapped anew on each call; wrappers from earlier
                // calls are not reused.
                foreach (IFeatureDataRow row in m_table.Rows)
                {
                    if (IsAcceptedByFilter(row))
                    {
                        // The column collection is requested from the data provider once for each
                        // accepted row.
                        list.Add(new FeatureDataRowEx(row, Layer, (Layer.DataProvider == null) ? null : Layer.DataProvider.GetFeatureColumns(), Layer.PseudoColumns));
                    }
                }
            }
            // A new list replaces the grid's data, which is why SelectRow has to search by Id
            // afterwards.
            grdList.DataSource = list;
            grdList.RefreshDataSource();
        }


        private void cMenuDataSelect_Click(object sender, EventArgs e)
        {
            ActionSelect();
        }
        private void cMenuDataZoom_Click(object sender, EventArgs e)
        {
            ActionZoom();
        }
        /// <summary>
        /// Nothing happens on toggle; Editable reads btnUnlocked.Checked each time an editor is
        /// about to open or the context menu opens.
        /// </summary>
        private void btnUnlocked_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void btnSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionSelect();
        }
        private void btnZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionZoom();
        }
        /// <summary>
        /// Rows are collected first and removed afterwards, because removing changes the grid. The
        /// map is redrawn and the list rebuilt once after the whole batch.
        /// </summary>
        private void ActionDelete()
        {
            // Deletion acts on all selected rows. An empty selection removes nothing but still
            // redraws the map and rebuilds the list.
            int[] selected = grdView.GetSelectedRows();
            if (selected != null)
            {
                IList<IFeatureDataRow> fdrs = new List<IFeatureDataRow>();
                for (int i = 0; i < selected.Length; i++)
                {
                    FeatureDataRowEx fr = grdView.GetRow(selected[i]) as FeatureDataRowEx;
                    if (fr != null)
                    {
                        fdrs.Add(fr.Row);
                    }
                }
                // Set only around the map calls, so the redraw and rebuild below run with the flag
                // cleared.
                m_stopRedrawing = true;
                foreach (IFeatureDataRow fdr in fdrs)
                {
                    Map.RemoveFeature(this, Layer, fdr);
                    // Each removed feature also leaves the canvas selection, so the map does not
                    // keep a deleted feature selected.
                    m_project.Canvas.RemoveFromSelection(fdr);
                }
                m_stopRedrawing = false;
                Canvas.RefreshMap();
                RefreshList();
            }
        }
        private void ActionEdit()
        {
            int[] selected = grdView.GetSelectedRows();
            if ((selected != null) && (selected.Length > 0))
            {
                // Only the first selected row is opened for editing, even when several are
                // selected.
                FeatureDataRowEx fr = grdView.GetRow(selected[0]) as FeatureDataRowEx;
                if (fr != null)
                {
                    FactoryLayer.This.EditThemeObject(Canvas, ParentForm, Layer, fr.Row, false);
                }
            }
        }
        /// <summary>
        /// The map selection is replaced, not extended, and the selected layer switches to the one
        /// shown here.
        /// </summary>
        private void ActionSelect()
        {
            Canvas.ClearSelection();
            int[] selected = grdView.GetSelectedRows();
            if (selected != null)
            {
                Canvas.Map.SelectedLayer = m_layer;
                for (int i = 0; i < selected.Length; i++)
                {
                    FeatureDataRowEx fr = grdView.GetRow(selected[i]) as FeatureDataRowEx;
                    if (fr != null)
                    {
                        Canvas.SelectFeature(fr.Row, this);
                    }
                }
                // One redraw after all features are selected, not one per feature.
                Canvas.RefreshMap();
            }
        }
        private IFeatureDataRow GetFeatureDataRow(int rowHandle)
        {
            // Returns null for handles that hold no wrapper.
            FeatureDataRowEx fr = grdView.GetRow(rowHandle) as FeatureDataRowEx;
            if (fr != null)
            {
                return fr.Row;
            }
            return null;
        }
        /// <summary>
        /// Rows without geometry in the table are looked up again on the map by Id. The joined box
        /// grows by 30 pixels' worth of map units, so the features are not drawn flush to the edge.
        /// </summary>
        private void ActionZoom()
        {
            int[] selected = grdView.GetSelectedRows();
            if (selected != null)
            {
                XBox accumBox = null;
                for (int i = 0; i < selected.Length; i++)
                {
                    IFeatureDataRow fdr = GetFeatureDataRow(selected[i]);
                    if (fdr.Geometry == null)
                    {
                        fdr = Canvas.Map.GetFeature(fdr.Id);
                    }
                    // Rows that still have no feature after the lookup are skipped; if none
                    // remain, the view is left as it is.
                    if (fdr != null)
                    {
                        if (accumBox == null)
                        {
                            accumBox = fdr.Geometry.GetBoundingBox();
                        }
                        else
                        {
                            // Join merges each further bounding box into the accumulated one, so
                            // the zoom covers all selected features.
                            accumBox = accumBox.Join(fdr.Geometry.GetBoundingBox());
                        }
                    }
                }
                if (accumBox != null)
                {
                    // Example: at a pixel size of 0.5 map units the margin passed to Grow is 15
                    // units.
                    accumBox = accumBox.Grow(Map.Spatial.PixelSize * 30);
                    Map.Spatial.ZoomToBox(accumBox);
                    Canvas.RefreshMap();
                }
            }
        }
        /// <summary>
        /// All three conditions are required: a layer, an editable layer, and the unlock toggle
        /// checked.
        /// </summary>
        private bool Editable
        {
            get
            {
                return (m_layer != null) && (m_layer.Editable) && (btnUnlocked.Checked);
            }
        }

        private void btnShowSummary_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            ShowSummaryChanged();
        }
        private bool ShowSummary
        {
            get
            {
                return btnShowSummary.Checked;
            }
        }
        private void ShowSummaryChanged()
        {
            // The footer is where the column summaries set up in CreateColumnsList appear.
            grdView.OptionsView.ShowFooter = ShowSummary;
        }
        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The refresh button reloads the table and rebuilds toolbar and columns as well as
            // rows.
            RefreshData();
        }
        /// <summary>
        /// Unlike Refresh, this does not re-read the layer type, so it assumes the layer has not
        /// changed since the last Refresh.
        /// </summary>
        public void RefreshData()
        {
            ILayer layer = m_layer;
            if ((layer != null) && (layer is VectorLayer) && (layer.DataProvider != null))
            {
                m_table = Map.GetFullFeatureTable(m_layer);
                Init();
            }
        }

        private void btnFilter_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Shows the grid's own auto filter row, which filters the loaded list on top of the
            // find filter applied in RefreshList.
            grdView.OptionsView.ShowAutoFilterRow = btnFilter.Checked;
        }

        private void rbtnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Print();
        }
        /// <summary>
        /// More than six columns prints in landscape. The header row height is set to 35 only while
        /// the document is built, then restored. If an exception is thrown, the height is not
        /// restored.
        /// </summary>
        private void Print()
        {
            try
            {
                PrintingSystem ps = new PrintingSystem();
                PrintableComponentLink link = new PrintableComponentLink();
                Cursor.Current = Cursors.WaitCursor;
                // Example: a line layer showing UID, four attributes and length has six columns
                // and prints in portrait; a seventh column switches to landscape.
                if (grdView.Columns.Count > 6)
                {
                    link.Landscape = true;
                }
                int dh = grdView.ColumnPanelRowHeight;
                // Changed before CreateDocument, so the printed header uses the taller row.
                grdView.ColumnPanelRowHeight = 35;
                link.Component = grdList;
                link.CreateDocument(ps);
                // The preview opens modeless, owned by the parent form, and stays open after this
                // method returns.
                ps.PreviewFormEx.Text = "Data";
                ps.PreviewFormEx.Owner = ParentForm;
                ps.PreviewFormEx.Show();
                Cursor.Current = Cursors.Default;
                grdView.ColumnPanelRowHeight = dh;
            }
            catch (Exception ex)
            {
                // Any error while building or showing the preview is shown in a message box
                // instead of being passed on.
                Messages.ShowError(this, ex.Message);
            }
        }

        private void btnEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionEdit();
        }
        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            ActionDelete();
        }
        private void cMenuEdit_Click(object sender, EventArgs e)
        {
            ActionEdit();
        }
        private void cMenuDelete_Click(object sender, EventArgs e)
        {
            ActionDelete();
        }

        /// <summary>
        /// The copy items are enabled only when the grid is editable and the focused column accepts
        /// edits. Pseudo, UID, length and area columns never do.
        /// </summary>
        private void cMenuData_Opening(object sender, CancelEventArgs e)
        {
            // Edit needs a theme and an editable layer; delete only an editable layer, and the
            // separator follows delete's visibility.
            cMenuEdit.Visible = (Layer != null) && (Layer.Theme != null) && (Layer.Editable);
            cMenuDelete.Visible = (Layer != null) && (Layer.Editable);
            cMenuDeleteSep.Visible = (Layer != null) && (Layer.Editable);
            GridColumn col = grdView.FocusedColumn;
            cMenuCopyToSelected.Enabled = Editable && (col != null) && (col.OptionsColumn.AllowEdit);
            cMenuCopyToAllVisible.Enabled = Editable && (col != null) && (col.OptionsColumn.AllowEdit);
        }

        private void rbtnInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((Layer != null) && (Layer.Connector != null))
            {
                int[] selected = grdView.GetSelectedRows();
                if ((selected != null) && (selected.Length > 0))
                {
                    for (int i = 0; i < selected.Length; i++)
                    {
                        FeatureDataRowEx fr = grdView.GetRow(selected[i]) as FeatureDataRowEx;
                        if (fr != null)
                        {
                            // The connector runs once per selected row, in the order of the
                            // selection.
                            Layer.Connector.Execute(fr.Row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the focused cell's value into the same column of every row the view currently
        /// shows. Rows hidden by grid filters are not changed. With no focused row, null is
        /// written.
        /// </summary>
        private void cMenuCopyToAllVisible_Click(object sender, EventArgs e)
        {
            object valueToCopy = null;
            GridColumn col = grdView.FocusedColumn;
            FeatureDataColumn tagCol = col.Tag as FeatureDataColumn;
            int rowHandle = grdView.FocusedRowHandle;
            // Only attribute columns qualify; UID, pseudo, length and area columns fail the tag
            // test.
            if ((col != null) && col.OptionsColumn.AllowEdit && (tagCol != null))
            {
                if (rowHandle >= 0)
                {
                    FeatureDataRowEx fr = grdView.GetRow(rowHandle) as FeatureDataRowEx;
                    if (fr != null)
                    {
                        // ColumnSafeValue reads by name from the focused row, so the raw stored
                        // value is copied, not the displayed alias.
                        valueToCopy = fr.Row.ColumnSafeValue(tagCol.ColumnName);
                    }
                }
                // Map updates are batched under the flag, then the list is rebuilt once. The map
                // is redrawn only if the column affects drawing.
                m_stopRedrawing = true;
                for (int i = 0; i < grdView.RowCount; i++)
                {
                    FeatureDataRowEx fr = grdView.GetRow(i) as FeatureDataRowEx;
                    // Writes by column name on the row itself, bypassing the wrapper's slot-based
                    // setters.
                    fr.Row.SetColumnValue(tagCol.ColumnName, valueToCopy);
                    // Passing this as sender marks each update as this control's own, as a single
                    // cell edit does.
                    Map.UpdateFeature(this, fr.Row);
                    Canvas.UpdateSelection(fr.Row);
                }
                m_stopRedrawing = false;
                // The list is rebuilt without restoring the selected row.
                RefreshList();
                if (IsImportantColumn(tagCol.ColumnName))
                {
                    Canvas.RefreshMap();
                }
            }
        }
        /// <summary>
        /// Like the copy to all rows above, but limited to the selected rows.
        /// </summary>
        private void cMenuCopyToSelected_Click(object sender, EventArgs e)
        {
            object valueToCopy = null;
            GridColumn col = grdView.FocusedColumn;
            FeatureDataColumn tagCol = col.Tag as FeatureDataColumn;
            int rowHandle = grdView.FocusedRowHandle;
            if (col.OptionsColumn.AllowEdit && (tagCol != null))
            {
                if ((col != null) && (rowHandle >= 0))
                {
                    FeatureDataRowEx fr = grdView.GetRow(rowHandle) as FeatureDataRowEx;
                    if (fr != null)
                    {
                        valueToCopy = fr.Row.ColumnSafeValue(tagCol.ColumnName);
                    }
                }
                m_stopRedrawing = true;
                // The source row takes part if it is selected and simply receives its own value
                // again.
                int[] selected = grdView.GetSelectedRows();
                if (selected != null)
                {
                    for (int i = 0; i < selected.Length; i++)
                    {
                        FeatureDataRowEx fr = grdView.GetRow(selected[i]) as FeatureDataRowEx;
                        fr.Row.SetColumnValue(tagCol.ColumnName, valueToCopy);
                        Map.UpdateFeature(this, fr.Row);
                        Canvas.UpdateSelection(fr.Row);
                    }
                }
                m_stopRedrawing = false;
                RefreshList();
                if (IsImportantColumn(tagCol.ColumnName))
                {
                    Canvas.RefreshMap();
                }
            }
        }

        /// <summary>
        /// Shows only the rows selected on the map that also exist in the current table, by
        /// filtering the grid on their Ids.
        /// </summary>
        private void btnSelectSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Layer != null)
            {
                // The grid selection is cleared before the filter changes which rows are shown.
                grdView.ClearSelection();
                IList<long> idList = new List<long>();
                foreach (IFeatureDataRow fdr in Layer.SelectedGeometries)
                {
                    // Each map-selected feature is compared with every table row, n times m
                    // comparisons, and its Id is kept only when the table contains it.
                    for (int i = 0; i < m_table.Rows.Count; i++)
                    {
                        if (fdr.Id == m_table.Rows[i].Id)
                        {
                            idList.Add(fdr.Id);
                        }
                    }
                }
                // Called even when no Id was found.
                FilterObjects(idList);
            }
        }
        /// <summary>
        /// Replaces all column filters with one Id list, e.g. ids 3 and 7 give "[Id] in (3u,7u)".
        /// An empty list gives "[Id] in ()".
        /// </summary>
        private void FilterObjects(IList<long> idList)
        {
            // Clearing first makes the Id filter replace any auto filter conditions instead of
            // combining with them.
            grdView.ClearColumnsFilter();
            string idListStr = "";
            foreach (long id in idList)
            {
                idListStr += (idListStr.Length > 0 ? "," : "") + id.ToString() + "u";
            }
            // The filter is set on Columns[0], which is the UID column for layers that are not
            // database layers.
            grdView.Columns[0].FilterInfo = new ColumnFilterInfo(string.Format("[Id] in ({0})", idListStr));
        }
        /// <summary>
        /// A bounding-box query narrows the candidates first. Each one is then tested against the
        /// measured geometry exactly.
        /// </summary>
        private void btnSelectTouched_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbstractGeometry ag = Canvas.Measurement2.GetMeasureGeometry();
            if ((ag != null) && (Layer != null) && (Layer.DataProvider != null))
            {
                // Only features whose bounding boxes meet this box are fetched from the map as
                // candidates.
                XBox bx = ag.GetBoundingBox();
                IList<long> idList = new List<long>();
                IList<IFeatureDataRow> objects = Map.GetFeatures(bx);
                if (objects != null)
                {
                    foreach(IFeatureDataRow fdr in objects)
                    {
                        // The exact intersection test runs on each candidate's geometry; only
                        // candidates that pass keep their Id.
                        if (ag.Intersect(fdr.Geometry))
                        {
                            idList.Add(fdr.Id);
                        }
                    }
                }
                FilterObjects(idList);
            }
        }

        /// <summary>
        /// The dock panel hosting the control; its caption shows whether a search result is
        /// displayed.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockPanel m_parentPanel;
        public DevExpress.XtraBars.Docking.DockPanel ParentPanel
        {
            get
            {
                return m_parentPanel;
            }
            // Setting the panel updates its caption immediately. InitCaption assumes the panel is
            // set.
            set
            {
                m_parentPanel = value;
                if (m_parentPanel != null)
                {
                    InitCaption();
                }
            }
        }

        private void rbtnFind_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ((Layer == null) || (Layer.DataProvider == null))
            {
                return;
            }
            // The dialog starts from the current filter, so an earlier search can be refined.
            using (FFind ff = new FFind())
            {
                ff.Init(Layer, Filter);
                if (ff.ShowDialog(ParentForm)==DialogResult.OK)
                {
                    // Assigning through the property reloads rows, caption and stop button;
                    // cancelling leaves the current filter in place.
                    Filter = ff.Filter;
                }
            }
        }

        /// <summary>
        /// Search filter from the find dialog. Null means no search.
        /// </summary>
        FFind.DataFilter m_filter;
        private FFind.DataFilter Filter
        {
            get
            {
                return m_filter;
            }
            // Any change rebuilds the rows and caption and shows the stop button while a search is
            // active. InitCaption dereferences m_parentPanel, so the panel must be set before a
            // filter is assigned.
            set
            {
                m_filter = value;
                InitCaption();
                RefreshData();
                rbtnFindStop.Visibility = (m_filter != null) ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        private void InitCaption()
        {
            // Switches the caption between the normal text and the search-result text.
            m_parentPanel.Text = (m_filter == null) ? ResourceTexts.panel_data_caption : ResourceTexts.panel_data_caption_search_result;
        }
        /// <summary>
        /// An empty filter column searches every attribute. A row matches if any value matches, and
        /// columns[i] must line up with ItemArray[i].
        /// </summary>
        private bool IsAcceptedByFilter(IFeatureDataRow row)
        {
            if (Filter == null)
            {
                return true;
            }
            if (string.IsNullOrEmpty(Filter.Column))
            {
                // Fetched anew for every row checked.
                IFeatureDataColumnsCollection columns = Layer.DataProvider.GetFeatureColumns();
                if (columns == null)
                {
                    // Without column definitions every row is accepted.
                    return true;
                }
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    // Each attribute goes through the alias lookup of its own column before it is
                    // compared.
                    object value = GetFilterValue(row.ItemArray[i], columns[i].ColumnName);
                    if (FilterIsEqual(value))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // A named column compares only that one attribute, also through its alias.
                object value = GetFilterValue(row.ColumnSafeValue(Filter.Column), Filter.Column);
                if (FilterIsEqual(value))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches compare the alias text when the column uses aliases, so users find what they
        /// see.
        /// </summary>
        private object GetFilterValue(object value, string columnName)
        {
            ColumnValues cv = Layer.GetColumnValues(columnName);
            if ((cv != null) && cv.UseValueAliases)
            {
                return cv.GetValueAlias(value);
            }
            return value;
        }
        /// <summary>
        /// Text filters match case-insensitive substrings of string values only. Numeric filters
        /// (decimal) compare for exact equality after both sides are converted to double. Null
        /// never matches.
        /// </summary>
        private bool FilterIsEqual(object objValue)
        {
            if (objValue != null)
            {
                if ((Filter.Value is string) && (objValue is string))
                {
                    // Example: searching "road" matches "Main Road" and "ROADSIDE", since both
                    // sides are lower-cased before the substring test.
                    if (objValue.ToString().ToLower().Contains(Filter.Value.ToString().ToLower()))
                    {
                        return true;
                    }
                }
                else if (Filter.Value is decimal)
                {
                    // The stored value is widened to double whatever its numeric type; any
                    // non-numeric value makes the row fail this test.
                    double valueToSearch = 0;
                    if (objValue is byte)
                    {
                        valueToSearch = (byte)objValue;
                    }
                    else if (objValue is short)
                    {
                        valueToSearch = (short)objValue;
                    }
                    else if (objValue is float)
                    {
                        valueToSearch = (float)objValue;
                    }
                    else if (objValue is int)
                    {
                        valueToSearch = (int)objValue;
                    }
                    else if (objValue is long)
                    {
                        valueToSearch = (long)objValue;
                    }
                    else if (objValue is double)
                    {
                        valueToSearch = (double)objValue;
                    }
                    else if (objValue is decimal)
                    {
                        valueToSearch = (double)(decimal)objValue;
                    }
                    else
                    {
                        return false;
                    }
                    // Example: a search for 2.5 matches a float 2.5 and a double 2.5, but not an
                    // int 2 or the string "2.5".
                    if ((double)(decimal)Filter.Value == valueToSearch)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void rbtnFindStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing through the property restores the normal caption, reloads all rows and
            // hides this button.
            Filter = null;
        }

        /// <summary>
        /// Adds a Statistics entry to column header menus, except for string attribute columns. It
        /// is disabled while the grid shows no rows.
        /// </summary>
        private void grdView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if ((e.MenuType == GridMenuType.Column) && (e.HitInfo.Column != null))
            {
                FeatureDataColumn tagCol = e.HitInfo.Column.Tag as FeatureDataColumn;
                // String attribute columns get no entry; UID, pseudo, length and area columns do,
                // since their tags are not string-typed FeatureDataColumns.
                if ((tagCol != null) && (tagCol.DataType == typeof(string)))
                {
                    return;
                }
                DevExpress.Utils.Menu.DXMenuItem mn = new DevExpress.Utils.Menu.DXMenuItem(ResourceTexts.statistics);
                mn.BeginGroup = true;
                // The menu item carries its grid column in Tag, which mnStat_Click reads back.
                mn.Tag = e.HitInfo.Column;
                mn.Enabled = (grdView.RowCount > 0);
                mn.Click += new EventHandler(mnStat_Click);
                e.Menu.Items.Add(mn);
            }
        }

        /// <summary>
        /// Collects the displayed rows' values for the clicked column. Null and DBNull attributes
        /// are skipped, and the dialog opens only if at least one value remains.
        /// </summary>
        private void mnStat_Click(object sender, EventArgs e)
        {
            GridColumn col = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag as GridColumn;
            if ((col != null) && (col.Tag != null))
            {
                IList<object> values = new List<object>();
                for (int i = 0; i < grdView.RowCount; i++)
                {
                    FeatureDataRowEx fr = grdView.GetRow(i) as FeatureDataRowEx;
                    if (col.Tag.ToString() == "id")
                    {
                        // Id, Area and Length come from the wrapper; they are numbers and never
                        // null.
                        values.Add(fr.Id);
                    }
                    else if (col.Tag.ToString() == "area")
                    {
                        values.Add(fr.Area);
                    }
                    else if (col.Tag.ToString() == "perimeter")
                    {
                        values.Add(fr.Length);
                    }
                    else if (col.Tag is FeatureDataColumn)
                    {
                        // Attribute values are read by column name from the row, so statistics use
                        // the raw stored value, not an alias.
                        object val = fr.Row.ColumnSafeValue((col.Tag as FeatureDataColumn).ColumnName);
                        if ((val != null) && (!(val is DBNull)))
                        {
                            values.Add(val);
                        }
                    }
                }
                if (values.Count > 0)
                {
                    using (FStatistics stat = new FStatistics())
                    {
                        stat.Init(col.Caption, values);
                        stat.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// The editor is closed first so the chosen path replaces the cell value. The path is cut
        /// to the column's maximum length when one is set. A cancelled choice (empty string) leaves
        /// the cell unchanged.
        /// </summary>
        private void repButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            grdView.HideEditor();
            // The current cell text and the layer's HotLinkRelativePath are handed to the file
            // chooser.
            string value = HotLink.This.SelectFile(ParentForm, m_project, Layer.HotLinkRelativePath, ((sender as DevExpress.XtraEditors.ButtonEdit).EditValue).ToString());
            if (!string.IsNullOrEmpty(value))
            {
                int maxLength = (sender as DevExpress.XtraEditors.ButtonEdit).Properties.MaxLength;
                if ((maxLength > 0) && (value.Length > maxLength))
                {
                    // Example: with MaxLength 20, a 28-character path keeps its first 20
                    // characters.
                    value = value.Substring(0, maxLength);
                }
                // Writing through the view raises CellValueChanged, which pushes the new path to
                // the map like a typed edit.
                grdView.SetFocusedRowCellValue(grdView.FocusedColumn, value);
            }
        }

        /// <summary>
        /// The column layout is saved here too, so closing the panel keeps the user's widths and
        /// order.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_storageList != null)
            {
                if (grdView.Columns.Count > 0)
                {
                    m_storageList.SaveColumnInfo(grdView);
                }
            }
            if (disposing && (components != null))
            {
                // Releases the components the designer created.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
