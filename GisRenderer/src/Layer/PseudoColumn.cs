/*
 * Describes a column by name, data type and expression for the feature data column interface, with
 * a fixed maximum length of zero.
 */
using System;

namespace GisRenderer.Layer
{
    public class PseudoColumn : DataProvider.Features.IFeatureDataColumn
    {
        public PseudoColumn()
        {
        }

        /// <summary>
        /// Stores all three values as given without checks, so null or empty values are kept.
        /// </summary>
        public PseudoColumn(string columnName, Type dataType, string expression)
        {
            this.ColumnName = columnName;
            this.DataType = dataType;
            this.Expression = expression;
        }

        #region IFeatureDataColumn メンバ
			
        public string ColumnName
        {
            get;
            set;
        }

        public string Expression
        {
            get;
            set;
        }

        public Type DataType
        {
            get;
            set;
        }

        public int MaxLength
        {
            // Always zero and cannot be set, whatever the data type.
            get { return 0; }
        }
			
        #endregion
    }
}
