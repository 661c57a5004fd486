/*
 * Maps .NET column types to MySQL column type names and back. The FeatureDataColumn overload gives
 * the type text that MySqlManager.CreateTable writes into each column definition, and CreateTable
 * leaves out any column for which it returns null or empty. The string overload turns a MySQL type
 * name back into a .NET type and returns null for names it does not list. It compares exact names,
 * so a name with a length or in other letter case also gives null.
 */
using System;
using DataProvider.Features;

namespace DataProviderMySql
{
    static class Tools
    {
        internal static string GetColumnType(FeatureDataColumn column)
        {
            if (column.DataType == typeof(string))
            {
                // The length comes from the column's MaxLength, so a column with MaxLength 50
                // gives VARCHAR(50).
                return String.Format("VARCHAR({0})", column.MaxLength);
            }
            if (column.DataType == typeof(DateTime))
            {
                return "DATETIME";
            }
            if (column.DataType == typeof(Single) || column.DataType == typeof(float))
            {
                return "FLOAT";
            }
            if (column.DataType == typeof(double))
            {
                return "DOUBLE";
            }
            if (column.DataType == typeof(Int32))
            {
                return "INT4";
            }
            if (column.DataType == typeof(Int64))
            {
                return "INT";
            }
            if (column.DataType == typeof(Int16))
            {
                return "SMALLINT";
            }
            if (column.DataType == typeof(byte))
            {
                return "TINYINT";
            }
            if (column.DataType == typeof(byte[]))
            {
                return "BINARY";
            }
            return null;
        }

        /// <summary>
        /// Several names map to one type: DATE and TIME both give DateTime, which the other
        /// overload turns into DATETIME. A round trip through both overloads therefore need not
        /// return the starting name.
        /// </summary>
        internal static Type GetColumnType(string column)
        {
            if (column == "TEXT" || column == "CHAR" || column == "VARCHAR")
            {
                return typeof(string);
            }
            if (column == "TIMESTAMP" || column == "DATE" || column == "TIME" || column == "DATETIME")
            {
                return typeof(DateTime);
            }
            if (column == "FLOAT")
            {
                return typeof(float);
            }
            if (column == "DOUBLE" || column == "NUMERIC" || column == "DECIMAL")
            {
                return typeof(double);
            }
            if (column == "INT" || column == "MEDIUMINT")
            {
                return typeof(Int32);
            }
            if (column == "BIGINT")
            {
                return typeof(Int64);
            }
            if (column == "SMALLINT")
            {
                return typeof(Int16);
            }
            if (column == "TINYINT")
            {
                return typeof(byte);
            }
            // GEOMETRY is read as raw bytes, the same as the data column that CreateTable declares
            // as GEOMETRY.
            if (column=="BINARY" || column == "VARBINARY" || column == "BLOB" ||  column == "GEOMETRY")
                return typeof(byte[]);
         
            return null;
        }
    }
}
