/*
 * Keeps a feature table's columns in insertion order and finds them by name or by position. Name
 * lookups scan the list ignoring case and take the first match, so a duplicate name, which nothing
 * prevents, hides the later column. A lookup that finds nothing returns null or -1 instead of
 * throwing. The position that ColumnIndex returns is what rows use to index their value arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataProvider.Features
{
    internal class FeatureDataColumnsCollectionEx : IFeatureDataColumnsCollection
    {
        List<FeatureDataColumn> m_columns = new List<FeatureDataColumn>();

        #region IFeatureDataColumnsCollection members

        public int Count
        {
            get
            {
                return m_columns.Count;
            }
        }

        public bool Contains(string columnName)
        {
            for (int i = 0; i < m_columns.Count; i++)
            {
                // Every stored column needs a non-null name, because Equals is called on it.
                if (m_columns[i].ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when no name matches; with columns Id and Name, looking up name gives 1.
        /// </summary>
        public int ColumnIndex(string columnName)
        {
            for (int i = 0; i < m_columns.Count; i++)
            {
                if (m_columns[i].ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        public FeatureDataColumn this[string columnName]
        {
            get 
            {
                for (int i = 0; i < m_columns.Count; i++)
                {
                    if (m_columns[i].ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        return m_columns[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// An index below 0, or at or past Count, returns null.
        /// </summary>
        public FeatureDataColumn this[int index]
        {
            get
            {
                if (index >= 0 && index < m_columns.Count)
                {
                    return m_columns[index];
                }
                return null;
            }
        }

        public void ChangeColumn(FeatureDataColumn exColumn, FeatureDataColumn newColumn)
        {
        }

        public FeatureDataColumn AddColumn(string name, Type dataType, int stringLength)
        {
            return AddColumn(name, dataType, stringLength, 0, 0);
        }

        /// <summary>
        /// MaxLength is set only for string columns, so other types keep 0; decimals is stored as
        /// given.
        /// </summary>
        public FeatureDataColumn AddColumn(string name, Type dataType, int stringLength, byte numberLength, byte decimals)
        {
            FeatureDataColumn column = new FeatureDataColumn();
            column.DataType = dataType;
            column.Decimals = decimals;
            if (dataType == typeof(string))
            {
                column.MaxLength = stringLength;
            }
            column.ColumnName = name;
            m_columns.Add(column);
            return column;
        }

        /// <summary>
        /// Adds the given object itself and does not compare its name with existing columns.
        /// </summary>
        public void AddColumn(FeatureDataColumn column)
        {
            m_columns.Add(column);
        }

        public void AddRange(IEnumerable<FeatureDataColumn> columns)
        {
            foreach (FeatureDataColumn col in columns)
            {
                AddColumn(col);
            }
        }

        /// <summary>
        /// Leaves MaxLength at 0, which makes FeatureDataRowEx.SetColumnValue cut every string
        /// stored in this column to empty.
        /// </summary>
        public FeatureDataColumn AddColumn(string name, Type dataType)
        {
            FeatureDataColumn column = new FeatureDataColumn();
            column.DataType = dataType;
            column.ColumnName = name;
            m_columns.Add(column);
            return column;
        }

        /// <summary>
        /// Removes only the first column whose name matches ignoring case; an unknown name does
        /// nothing.
        /// </summary>
        public void Remove(string columnName)
        {
            FeatureDataColumn col = this[columnName];
            if (col != null)
            {
                m_columns.Remove(col);
            }
        }

        public IEnumerator<FeatureDataColumn> GetEnumerator()
        {
            return m_columns.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_columns.GetEnumerator();        
        }

#endregion
    }
}
