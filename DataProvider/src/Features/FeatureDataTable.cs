/*
 * Wraps a DataTable so callers work with feature rows and feature column descriptions through two
 * view objects, one for rows and one for columns, both bound to the same table instance. The row
 * view forwards to the base row collection and casts rows to FeatureDataRow, which the table
 * creates through its row-builder override. The column view turns FeatureDataColumn descriptions
 * into plain DataColumns when a column is added or changed, filling in fixed lengths for numeric
 * types. On read it turns them back into fresh FeatureDataColumn snapshots. Column names are
 * matched ignoring case throughout.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Data;

namespace DataProvider.Features
{
    [Serializable]
    class FeatureDataTable : DataTable, IFeatureDataTable
    {
        /// <summary>
        /// Both views are created once per table in the constructor. The public Rows and Columns
        /// properties hide the base DataTable members and return these views, so code below casts
        /// to DataTable whenever it needs the underlying collections.
        /// </summary>
        IFeatureDataRowsCollection m_rows;
        FeatureDataColumnsView m_columns;
        internal FeatureDataTable()
        {
            m_rows = new FeatureDataRowsView(this);
            m_columns = new FeatureDataColumnsView(this);
        }

        public IFeatureDataTable Clone()
        {
            // DataTable.Clone copies the schema without rows and builds the copy through
            // CreateInstance, so the cast holds and the copy gets its own row and column views
            // from its constructor.
            var dt = (FeatureDataTable)base.Clone();
            return dt;
        }

        protected override DataTable CreateInstance()
        {
            // Lets base-class operations such as Clone produce this derived type instead of a
            // plain DataTable.
            return new FeatureDataTable();
        }

        protected override Type GetRowType()
        {
            return typeof(FeatureDataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // Every row the table creates, including through NewRow, is a FeatureDataRow, which
            // the casts in the row view rely on.
            return new FeatureDataRow(builder);
        }        

        public  IFeatureDataRowsCollection Rows
        {
            get { return m_rows; }
        }

        public IFeatureDataColumnsCollection Columns
        {
            get { return m_columns; }
        }

        internal class FeatureDataRowsView : IFeatureDataRowsCollection
        {
            FeatureDataTable m_table;
            internal FeatureDataRowsView(FeatureDataTable table)
            {
                m_table = table;
            }

            [Browsable(false)]
            public int Count
            {
                // The cast reaches the base row collection; m_table.Rows would return this same
                // view instead.
                get { return ((DataTable)m_table).Rows.Count; }
            }

            public IFeatureDataRow NewRow()
            {
                return (FeatureDataRow)m_table.NewRow();
            }

            public void AddRow(IFeatureDataRow row)
            {
              ((DataTable)m_table).Rows.Add(row as FeatureDataRow);
            }

            public IFeatureDataRow this [int index]
            {
                get { return (IFeatureDataRow)((DataTable)m_table).Rows[index]; }
            }

            #region IEnumerable Members

            public IEnumerator  GetEnumerator()
            {
                return ((DataTable)m_table).Rows.GetEnumerator();
            }

            #endregion

            public void RemoveRow(IFeatureDataRow row)
            {                
                ((DataTable)m_table).Rows.Remove(row as FeatureDataRow);
            }

            public void RemoveRowAt(int index)
            {
              ((DataTable)m_table).Rows.RemoveAt(index);
            }

            public void Clear()
            {
                // DataTable.Clear removes every row but keeps the columns.
                m_table.Clear();
            }

           
        }


        internal class FeatureDataColumnsView : IFeatureDataColumnsCollection
        {
            FeatureDataTable m_table;
            internal FeatureDataColumnsView(FeatureDataTable table)
            {
                m_table = table;
            }
                        
            public int Count
            {
                get { return ((DataTable)m_table).Columns.Count; }
            }

            public void Remove(string columnName)
            {
                // Only the first case-insensitive match is removed, and the break stops the loop
                // right after the collection is modified. A name with no match leaves the table
                // unchanged.
                foreach (DataColumn dc in ((DataTable)m_table).Columns)
                {
                    if (dc.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        ((DataTable)m_table).Columns.Remove(dc);
                        break;    
                    }
                }
            }

            public bool Contains(string columnName)
            {
                foreach (DataColumn dc in ((DataTable)m_table).Columns)
                {
                    if (dc.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                return false;

                
            }

            /// <summary>
            /// Setting MaxLength here matters only for strings; AddColumn then calls
            /// SetColumnLengths, which sets fixed lengths for numeric types.
            /// </summary>
            public FeatureDataColumn AddColumn(string columnName, Type dataType, int maxLength)
            {
                FeatureDataColumn col =  new FeatureDataColumn();
                col.ColumnName = columnName;
                col.DataType = dataType;
                if (col.DataType == typeof(string))
                {
                    col.MaxLength = maxLength;
                }                    

                AddColumn(col);
                return col;
            }

           

            /// <summary>
            /// Finds the existing column by exColumn's name and overwrites its name, type, decimals
            /// and length from newColumn; nothing happens if no column matches. SetColumnLengths
            /// first updates newColumn itself, so for a numeric type its MaxLength and Decimals are
            /// replaced by the fixed values.
            /// </summary>
            public void ChangeColumn(FeatureDataColumn exColumn, FeatureDataColumn newColumn)
            {
                foreach (DataColumn dc in ((DataTable)m_table).Columns)
                {
                    if (dc.ColumnName.Equals(exColumn.ColumnName, StringComparison.OrdinalIgnoreCase))
                    {
                        SetColumnParams(dc, newColumn);
                        break;
                    }
                }
            }

            public void AddRange(IEnumerable<FeatureDataColumn> columns)
            {
                foreach (FeatureDataColumn col in columns)
                {
                    AddColumn(col);
                }
            }

            /// <summary>
            /// Mutates the passed description. For example, an int column gets MaxLength 9 whatever
            /// was given, a float gets 10 with 5 decimals, and double or decimal get 20 with 10.
            /// Types not listed, such as string, keep their MaxLength and Decimals.
            /// </summary>
            void SetColumnLengths(FeatureDataColumn column)
            {
                if (column.DataType == typeof(byte))
                {
                    column.MaxLength = 3;
                }
                else if (column.DataType == typeof(short) || column.DataType == typeof(short))
                {
                    column.MaxLength = 5;
                }
                else if (column.DataType == typeof(int) || column.DataType == typeof(int))
                {
                    column.MaxLength = 9;
                }
                else if (column.DataType == typeof(long) || column.DataType == typeof(long))
                {
                    column.MaxLength = 18;
                }
                else if (column.DataType == typeof(float))
                {
                    column.MaxLength = 10;
                    column.Decimals = 5;
                }
                else if (column.DataType == typeof(double) || column.DataType == typeof(decimal))
                {
                    column.MaxLength = 20;
                    column.Decimals = 10;
                }
            }

            void SetColumnParams(DataColumn dsColumn, FeatureDataColumn column)
            {
                // Lengths are fixed before copying so FeatureTools receives the numeric defaults
                // rather than the caller's values.
                SetColumnLengths(column);                

                dsColumn.ColumnName = column.ColumnName;
                dsColumn.DataType = column.DataType;
                FeatureTools.SetColumnDecimals(dsColumn, column.Decimals);
                FeatureTools.SetColumnLength(dsColumn, column.MaxLength);
            }

            public void AddColumn(FeatureDataColumn column)
            {
                // The table receives a new DataColumn, not the passed object, so later changes to
                // the FeatureDataColumn do not reach the table.
                DataColumn dsColumn = new DataColumn();
                SetColumnParams(dsColumn, column);
                
                ((DataTable)m_table).Columns.Add(dsColumn);
            }


            public FeatureDataColumn this[string columnName]
            {
                get
                {
                    foreach (DataColumn dc in ((DataTable)m_table).Columns)
                    {
                        if (dc.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
                        {
                            return Convert(dc);
                        }
                    }
                    // Returns null, not an exception, when no column has that name.
                    return null;                    
                }
            }

            public FeatureDataColumn this[int index]
            {
                get 
                {
                    // Index bounds are enforced by the base column collection.
                    var column = ((DataTable)m_table).Columns[index];
                    return Convert(column);
                }
            }

            FeatureDataColumn Convert(DataColumn column)
            {
                // Builds a new snapshot on each call. Edits to it leave the table unchanged, so
                // changes must go through ChangeColumn.
                FeatureDataColumn fdc = new FeatureDataColumn();
                fdc.ColumnName = column.ColumnName;
                fdc.DataType = column.DataType;
                fdc.AllowDBNull = column.AllowDBNull;
                fdc.Decimals = FeatureTools.GetColumnDecimals(column);
                fdc.MaxLength = FeatureTools.GetColumnLength(column);

                return fdc;
            }



            #region IEnumerable Members

            public IEnumerator GetEnumerator()
            {
                // Yields snapshots lazily, one Convert per column, in the table's column order.
                foreach (DataColumn dataColumn in ((DataTable)m_table).Columns)
                {
                    yield return Convert(dataColumn);
                }
            }

            #endregion
        }
    }
}
