/*
 * Describes one column of a feature table: its name, value type, string length, numeric precision
 * and whether nulls are allowed, all as plain settable properties.
 */
using System;

namespace DataProvider.Features
{
    public class FeatureDataColumn : IFeatureDataColumn
    {
        public FeatureDataColumn()
        {
        }

        /// <summary>
        /// Leaves DataType null and every length at 0 until they are set.
        /// </summary>
        public FeatureDataColumn(string columnName)
        {
            ColumnName = columnName;
        }

        public FeatureDataColumn(string columnName, Type dataType)
            : this(columnName)
        {
            DataType = dataType;
        }

        public string ColumnName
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
            get;
            set;
        }


        public int Decimals
        {
            get;
            set;
        }

        public int NumberLength
        {
            get;
            set;
        }

        public bool AllowDBNull
        {
            get;
            set;
        }

        /// <summary>
        /// Returns this same object, not a copy.
        /// </summary>
        public FeatureDataColumn This
        {
            get { return this; }
        }

        /// <summary>
        /// Copies the name, type, maximum length, decimals and null setting into a new column;
        /// NumberLength is not copied and stays 0 in the copy.
        /// </summary>
        public FeatureDataColumn Clone()
        {            
            FeatureDataColumn c = new FeatureDataColumn();
            c.ColumnName = this.ColumnName;
            c.DataType = this.DataType;
            c.MaxLength = this.MaxLength;
            c.Decimals = this.Decimals;
            c.AllowDBNull = this.AllowDBNull;
            return c;
        }
    }
}
