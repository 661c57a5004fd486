/*
 * Stores the rows of one FeatureDataTableEx in a list. NewRow, CreateNewRow and AddRow with an
 * array only build rows bound to the table. A row joins the collection only through AddRow with a
 * row object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataProvider.Features
{
    internal class FeatureDataRowsCollectionEx : IFeatureDataRowsCollection
    {
        private List<IFeatureDataRow> m_rows = new List<IFeatureDataRow>();
        private FeatureDataTableEx m_table;

        public FeatureDataRowsCollectionEx(FeatureDataTableEx table)
        {
            m_table = table;
        }

        public IFeatureDataRow NewRow()
        {
            return new FeatureDataRowEx(m_table);
        }

        public IFeatureDataRow CreateNewRow(object[] itemArray)
        {
            IFeatureDataRow row = new FeatureDataRowEx(m_table, itemArray);
            return row;
        }

        public int Count
        {
            get
            {
                return m_rows.Count;
            }
        }

        public void RemoveRow(IFeatureDataRow row)
        {
            m_rows.Remove(row);
        }

        public void RemoveRowAt(int index)
        {
            m_rows.RemoveAt(index);
        }

        /// <summary>
        /// An out-of-range index returns null here, while RemoveRowAt throws for it.
        /// </summary>
        public IFeatureDataRow this[int index]
        {
            get
            {
                if (index < 0 || index >= m_rows.Count)
                {
                    return null;
                }
                return m_rows[index];
            }
        }

        /// <summary>
        /// Returns a new row only when the array length equals the column count, otherwise null;
        /// the row is not stored.
        /// </summary>
        public IFeatureDataRow AddRow(object[] itemArray)
        {
            if (itemArray.Length == m_table.Columns.Count)
            {
                return CreateNewRow(itemArray);
            }
            return null;
        }

        public void AddRow(IFeatureDataRow row)
        {
            // There is no duplicate or ownership check, so a row from another table can be added.
            m_rows.Add(row);
        }

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_rows.GetEnumerator();
        }

        #endregion

        public void Clear()
        {
            m_rows.Clear();
        }
    }
}
