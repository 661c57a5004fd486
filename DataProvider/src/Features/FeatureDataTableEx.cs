/*
 * Pairs a column collection with a row collection that points back to this table, and the
 * constructor creates both.
 */
namespace DataProvider.Features
{
    internal class FeatureDataTableEx : IFeatureDataTable
    {

        #region IFeatureDataTable members

        public FeatureDataTableEx()
        {
            m_rows = new FeatureDataRowsCollectionEx(this);
            m_columns = new FeatureDataColumnsCollectionEx();
        }

        /// <summary>
        /// Copies every column definition into a new table through FeatureDataColumn.Clone but
        /// copies no rows, so later column changes on either table do not affect the other.
        /// </summary>
        public IFeatureDataTable Clone()
        {
            FeatureDataTableEx tableInstance = new FeatureDataTableEx();
            foreach (FeatureDataColumn column in this.Columns)
            {
                tableInstance.Columns.AddColumn(column.Clone());
            }
            return tableInstance;
        }

        FeatureDataColumnsCollectionEx m_columns;
        FeatureDataRowsCollectionEx m_rows;
        public IFeatureDataColumnsCollection Columns
        {
            get
            {
                return m_columns;
            }
        }

        public IFeatureDataRowsCollection Rows
        {
            get
            {
                return m_rows;
            }
        }

#endregion
    }

}
