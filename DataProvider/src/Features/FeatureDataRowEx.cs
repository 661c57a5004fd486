/*
 * Holds one feature: its attribute values in an object array ordered like the table's columns,
 * plus an id, a tag, a geometry and optional sub-features. Values are read and written by column
 * name, which the table's column collection turns into an array position. That collection is cast
 * to FeatureDataColumnsCollectionEx, so rows work only with tables that use it. The typed getters
 * fall back to a default for missing columns instead of throwing. Setting Id or Geometry keeps the
 * geometry's Id equal to the row's and points the geometry back at this row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectorData.Geometry;


namespace DataProvider.Features
{
    internal class FeatureDataRowEx : IFeatureDataRow
    {
        private object[] m_itemArray;
        private long m_id;
        private AbstractGeometry m_geometry;

        public FeatureDataRowEx(IFeatureDataTable table)
            : this(table, null)
        {
        }

        public FeatureDataRowEx(IFeatureDataTable table, object[] items)
        {
            this.Table = table;
            // Without items, the array gets one slot for each column that exists now. Given items,
            // that array is kept as it is, so its length may differ from the column count and the
            // caller shares it.
            m_itemArray = items == null ? new object[table.Columns.Count] : items;
        }

        public IList<IFeatureDataRow> SubFeatures
        {
            get;
            set;
        }

        public object[] ItemArray 
        {
            get
            {
                return m_itemArray;
            }
            set
            {
                m_itemArray = value;
            }
        }

        public object Tag
        {
            get;
            set;
        }

        public IFeatureDataTable Table
        {
            get;
            set;
        }

        public long Id
        {
            get { return m_id; }
            set
            {
                m_id = value;
                if (m_geometry != null)
                {
                    m_geometry.Id = value;
                }
            }
        }

        public IFeatureDataRow Clone()
        {
            return Clone(Table);
        }

        /// <summary>
        /// The copy comes from the target table's NewRow and is not added to that table's rows.
        /// Values are copied by position. Geometry must not be null, because it is cloned.
        /// </summary>
        public IFeatureDataRow Clone(IFeatureDataTable table)
        {
            IFeatureDataRow row = table.Rows.NewRow();
            row.Id = Id;
            row.Tag = Tag;
            row.SetColumnsValues(ItemArray);
            row.Geometry = this.Geometry.Clone() as AbstractGeometry;
            return row;
        }


        public string ColumnSafeValueString(string columnName, string def)
        {
            object val = ColumnSafeValue(columnName);
            if (val == null)
            {
                return def;
            }
            return val.ToString();
        }

        /// <summary>
        /// Unboxing needs the exact boxed type, hence the type tests; a stored long or decimal, or
        /// a string such as 5, yields def.
        /// </summary>
        public int ColumnSafeValueInt(string columnName, int def)
        {
            object val = ColumnSafeValue(columnName);
            if (val is byte)
            {
                return (byte)val;
            }
            else if (val is short)
            {
                return (short)val;
            }
            else if (val is int)
            {
                return (int)val;
            }

            return def;
        }

        public long ColumnSafeValueLong(string columnName, long def)
        {
            object val = ColumnSafeValue(columnName);
            if (val is byte)
            {
                return (byte)val;
            }
            else if (val is short)
            {
                return (short)val;
            }
            else if (val is int)
            {
                return (int)val;
            }
            else if (val is long)
            {
                return (long)val;
            }
            return def;
        }

        /// <summary>
        /// A stored double or long also yields def.
        /// </summary>
        public float ColumnSafeValueFloat(string columnName, float def)
        {
            object val = ColumnSafeValue(columnName);
            if (val is float)
            {
                return (float)val;
            }
            else if (val is byte)
            {
                return (byte)val;
            }
            else if (val is short)
            {
                return (short)val;
            }
            else if (val is int)
            {
                return (int)val;
            }
            return def;
        }

        public double ColumnSafeValueDouble(string columnName, double def)
        {
            object val = ColumnSafeValue(columnName);
            if (val == null)
            {
                return def;
            }
            try
            {
                return Convert.ToDouble(val);
            }
            catch (InvalidCastException)
            {
                return def;
            }
        }

        public int ColumnsCount
        {
            get { return Table.Columns.Count; }
        }

        /// <summary>
        /// Returns null for an empty name, for an unknown column, or for a column whose position
        /// lies past the end of a shorter value array.
        /// </summary>
        public object ColumnSafeValue(string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) { return null; }
            int index = ((FeatureDataColumnsCollectionEx)Table.Columns).ColumnIndex(columnName);
            if (index < 0 || index >= m_itemArray.Length)
            {
                return null;
            }

            return m_itemArray[index];
        }

        public IDictionary<FeatureDataColumn, object> GetColumnValues()
        {
            IDictionary<FeatureDataColumn, object> res = new Dictionary<FeatureDataColumn, object>();

            foreach (FeatureDataColumn dc in Table.Columns)
            {
                res.Add(dc, ColumnSafeValue(dc.ColumnName));
            }
            return res;
        }

        /// <summary>
        /// Strings longer than the column's MaxLength are cut, so with MaxLength 3 the value abcdef
        /// is stored as abc. A column with MaxLength 0 therefore stores every string as empty.
        /// Unknown names and positions outside the array are ignored.
        /// </summary>
        public void SetColumnValue(string columnName, object value)
        {
            if (!Table.Columns.Contains(columnName)) { return; }
            if (value is string)
            {
                FeatureDataColumn column = Table.Columns[columnName];
                if (value.ToString().Length > column.MaxLength)
                {
                    value = value.ToString().Substring(0, column.MaxLength);
                }
            }

            int index = ((FeatureDataColumnsCollectionEx)Table.Columns).ColumnIndex(columnName);

            if (index < 0 || index >= m_itemArray.Length)
            {
                return;
            }
            m_itemArray[index] = value;

        }

        /// <summary>
        /// Copies by position, with no name matching and no truncation. With 3 slots and 2 values,
        /// the third slot keeps its old value, and any extra values are dropped.
        /// </summary>
        public void SetColumnsValues(object[] data)
        {
            if (data != null)
            {
                for (int i = 0; i < this.ItemArray.Length; i++)
                {
                    if (i < data.Length)
                    {
                        this.ItemArray[i] = data[i];
                    }
                }
            }
        }

        /// <summary>
        /// A value is set only when the table has a column of that name with the same DataType. It
        /// goes through SetColumnValue, so strings are truncated.
        /// </summary>
        public void SetColumnsValues(IDictionary<FeatureDataColumn, object> data)
        {
            if (data != null)
            {
                foreach (FeatureDataColumn dc in data.Keys)
                {
                    if (Table.Columns.Contains(dc.ColumnName))
                    {
                        FeatureDataColumn tableColumn = Table.Columns[dc.ColumnName];
                        if (tableColumn.DataType == dc.DataType)
                        {
                            SetColumnValue(dc.ColumnName, data[dc]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each key that names an existing column, ignoring case, is written through
        /// SetColumnValue.
        /// </summary>
        public void SetColumnsValues(IDictionary<string, object> data)
        {
            if (data != null)
            {
                foreach (var k in data.Keys)
                {
                    if (Table.Columns.Contains(k))
                    {
                        FeatureDataColumn column = Table.Columns[k];
                        if (column.DataType == column.DataType)
                        {
                            SetColumnValue(column.ColumnName, data[k]);
                        }
                    }
                }
            }
        }

        public VectorData.Geometry.AbstractGeometry Geometry
        {
            get
            {
                return m_geometry;
            }
            set
            {
                m_geometry = value;
                // Setting null only clears the field, and the old geometry keeps its Id and
                // Feature link.
                if (m_geometry != null && this != null)
                {
                    m_geometry.Id = this.Id;
                    m_geometry.Feature = this;
                }
            }
        }
    }
}
