/*
 * Wraps an ADO.NET DataRow as a feature record: column values live in the row itself, while an id,
 * a free-form tag and a geometry are held in fields beside it. Reads go through ColumnSafeValue,
 * which turns unknown column names into null, and the typed getters fall back to a caller's
 * default when a cell is empty or cannot be converted. Writes go through SetColumnValue, which
 * skips unknown columns, cuts strings to the column's MaxLength and stores null as DBNull. The Id
 * and Geometry setters keep the geometry's Id and its back-reference to this row in step. Clone
 * copies all of this into a new row of a given table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VectorData.Geometry;


namespace DataProvider.Features
{
    /// <summary>
    /// DataTable-based row; values live in the DataRow and null is stored as DBNull.
    /// </summary>
    [Serializable]
    internal class FeatureDataRow : DataRow, IFeatureDataRow
    {
        /// <summary>
        /// Kept outside the DataRow's cells, so ItemArray and column reads never include it; Clone
        /// copies the reference across.
        /// </summary>
        private object m_tag;
        /// <summary>
        /// The feature id is also kept outside the cells; the setters below mirror it onto the
        /// geometry.
        /// </summary>
        private long m_id;
        private AbstractGeometry m_geometry;

        /// <summary>
        /// Takes the builder a DataTable supplies when it creates a row; DataRow can only be built
        /// this way.
        /// </summary>
        internal FeatureDataRow(DataRowBuilder rb)
            : base(rb)
        {
        }

        public IFeatureDataTable Table
        {
            get
            {
                // Gives null when the owning DataTable does not implement IFeatureDataTable; every
                // column-based member below reads columns through this property.
                return base.Table as IFeatureDataTable;
            }
        }

        public IList<IFeatureDataRow> SubFeatures
        {
            get;
            set;
        }

        public object Tag
        {
            get {
                return m_tag;
            }
            set
            {
                m_tag = value;
            }
        }

        public long Id
        {
            get { return m_id; }
            set {
                // Updating Id also rewrites the attached geometry's Id, so the two stay equal
                // whichever setter runs last.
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
        /// Values are copied by position, so the target table needs the same column order.
        /// </summary>
        public IFeatureDataRow Clone(IFeatureDataTable table)
        {
            IFeatureDataRow row = table.Rows.NewRow();
            // Id is set before Geometry, so the geometry setter copies the new row's id onto the
            // cloned geometry and points its Feature at the new row rather than this one.
            row.Id = Id;
            row.Tag = Tag;
            row.SetColumnsValues(ItemArray);
            row.Geometry = this.Geometry == null ? null : this.Geometry.Clone() as AbstractGeometry;

            return row;
        }

        public string ColumnSafeValueString(string columnName, string def)
        {
            object val = ColumnSafeValue(columnName);
            // Empty cells hold DBNull, not null, so both are mapped to the default.
            if (val == null || val is DBNull)
            {
                return def;
            }
            return val.ToString();
        }

        /// <summary>
        /// Convert.ToInt32 gives 0 for null but throws on DBNull, which is caught here as
        /// InvalidCastException; a non-numeric string throws FormatException, which is not caught.
        /// </summary>
        public int ColumnSafeValueInt(string columnName, int def)
        {
            object val = ColumnSafeValue(columnName);
            try
            {
                // For example a cell holding "12" gives 12, and an empty cell gives def.
                return Convert.ToInt32(val);
            }
            catch (InvalidCastException)
            {
            }
            return def;
        }

        public long ColumnSafeValueLong(string columnName, long def)
        {
            object val = ColumnSafeValue(columnName);
            try
            {
                return Convert.ToInt64(val);
            }
            catch (InvalidCastException)
            {
            }
            return def;
        }

        public float ColumnSafeValueFloat(string columnName, float def)
        {
            object val = ColumnSafeValue(columnName);
            // DBNull is checked before converting, so empty cells return the default.
            if (val == null || val is DBNull)
            {
                return def;
            }
            try
            {
                return Convert.ToSingle(val);
            }
            catch (InvalidCastException)
            {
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
        /// Unknown or empty names give null instead of the ArgumentException the DataRow indexer
        /// throws.
        /// </summary>
        public object ColumnSafeValue(string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) { return null; }
            if (!Table.Columns.Contains(columnName)) { return null; }
            return this[columnName];
        }

        public IDictionary<FeatureDataColumn, object> GetColumnValues()
        {
            IDictionary<FeatureDataColumn, object> res = new Dictionary<FeatureDataColumn, object>();

            foreach (FeatureDataColumn dc in Table.Columns)
            {
                // Empty cells come back as DBNull.Value, not null; keys are the table's own column
                // objects.
                res.Add(dc, ColumnSafeValue(dc.ColumnName));
            }
            return res;
        }

        public void SetColumnValue(string columnName, object value)
        {
            // Unknown column names are ignored silently rather than throwing.
            if (!Table.Columns.Contains(columnName)) { return; }
            if (value is string)
            {
                FeatureDataColumn column = Table.Columns[columnName];
                // With MaxLength 5, "abcdefgh" is stored as "abcde".
                if (value.ToString().Length > column.MaxLength)
                {
                    value = value.ToString().Substring(0, column.MaxLength);
                }
            }
            // DataRow does not take null, so null is stored as DBNull.Value.
            this[columnName] = value == null ? DBNull.Value : value;
        }

        public void SetColumnsValues(object[] data)
        {
            if (data != null)
            {
                // Only the first ItemArray.Length entries are used: with 3 columns and 5 values
                // the last 2 are ignored, and with 2 values the third column keeps its old value.
                // Strings are not cut to MaxLength on this path.
                for (int i = 0; i < this.ItemArray.Length; i++)
                {
                    if (i < data.Length)
                    {
                        // Values are copied by position with null changed to DBNull; the DataRow
                        // indexer may still throw on a type mismatch.
                        this[i] = data[i] == null ? DBNull.Value : data[i];
                    }
                }
            }
        }

        public void SetColumnsValues(IDictionary<FeatureDataColumn, object> data)
        {
            if (data != null)
            {
                foreach (FeatureDataColumn dc in data.Keys)
                {
                    // Columns are matched by name, not by reference, so a column from another
                    // table with the same name and type is accepted.
                    if (Table.Columns.Contains(dc.ColumnName))
                    {
                        FeatureDataColumn tableColumn = Table.Columns[dc.ColumnName];
                        // A column whose type differs from the table's is skipped, leaving that
                        // cell unchanged.
                        if (tableColumn.DataType == dc.DataType)
                        {
                            SetColumnValue(dc.ColumnName, data[dc]);
                        }
                    }
                }
            }
        }

        public void SetColumnsValues(IDictionary<string, object> data)
        {
            if (data != null)
            {
                foreach (var k in data.Keys)
                {
                    // Keys that name no column are skipped; each value goes through
                    // SetColumnValue, so strings are cut and null becomes DBNull.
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
            get {
                return m_geometry;
            }
            set {
                // Storing a geometry ties it to this row, giving it the row's id and a Feature
                // back-reference; assigning null leaves any earlier geometry still pointing here.
                m_geometry = value;
                if (m_geometry != null)
                {
                    m_geometry.Id = this.Id;
                    m_geometry.Feature = this;
                }
            }
        }

        /// <summary>
        /// Explicit member that maps the interface property onto DataRow.ItemArray, which copies
        /// arrays in and out.
        /// </summary>
        object[] IFeatureDataRow.ItemArray
        {
            get
            {
                return ItemArray;
            }
            set
            {
                ItemArray = value;
            }
        }
    }

}
