/*
 * Stores and reads a column's length and decimals in the Length and Decimals entries of a
 * DataColumn's ExtendedProperties.
 */
using System;
using System.Linq;
using System.Data;

namespace DataProvider.Features
{
    public class FeatureTools
    {
        /// <summary>
        /// Returns 0 when the entry is missing; a stored value that is not a boxed int makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public static int GetColumnLength(DataColumn column)
        {
            if (column.ExtendedProperties.Contains("Length"))
            {
                return (int)column.ExtendedProperties["Length"];
            }
            return 0;
        }

        public static int GetColumnDecimals(DataColumn column)
        {
            if (column.ExtendedProperties.Contains("Decimals"))
            {
                return (int)column.ExtendedProperties["Decimals"];
            }
            return 0;
        }

        /// <summary>
        /// Overwrites an existing entry or adds a new one, so each key appears only once.
        /// </summary>
        public static void SetColumnLength(DataColumn column, int length)
        {
            if (column.ExtendedProperties.Contains("Length"))
            {
                column.ExtendedProperties["Length"] = length;
            }
            else
            {
                column.ExtendedProperties.Add("Length", length);
            }
        }
        public static void SetColumnDecimals(DataColumn column, int decimals)
        {
            if (column.ExtendedProperties.Contains("Decimals"))
            {
                column.ExtendedProperties["Decimals"] = decimals;
            }
            else
            {
                column.ExtendedProperties.Add("Decimals", decimals);
            }
        }

    }
}
