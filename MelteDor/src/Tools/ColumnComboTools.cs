/*
 * Fills a combo box with an empty first entry and then the names of the columns whose data type is
 * allowed, and selects the entry that equals the given name.
 */
using System;
using System.Data;
using DataProvider.Features;
using DevExpress.XtraEditors;

namespace MelteDor.Tools
{
    class ColumnComboTools
    {
        #region Methods
        public static void InitComboColumn(ComboBoxEdit cb, DataColumnCollection columns, string value)
        {
            InitComboColumn(cb, columns, value, null);
        }
        public static void InitComboColumn(ComboBoxEdit cb, DataColumnCollection columns, string value, Type[] types)
        {
            cb.Properties.Items.Clear();
            // The empty entry takes index 0 and comes before every column name.
            cb.Properties.Items.Add("");
            bool correctType;
            int typePos, index;
            // Each column is cast to FeatureDataColumn, so a column of any other type throws here.
            foreach (FeatureDataColumn dataColumn in columns)
            {
                correctType = false;
                // A null or empty type array lets columns of every type through.
                if (types == null || types.Length == 0)
                {
                    correctType = true;
                }
                else
                {
                    for (typePos = 0; typePos < types.Length; typePos++)
                        if (dataColumn.DataType == types[typePos])
                        {
                            correctType = true;
                            break;
                        }
                }
                if (correctType)
                {
                    index = cb.Properties.Items.Add(dataColumn.ColumnName);
                    // Exact, case-sensitive comparison of the column name.
                    if (value == dataColumn.ColumnName)
                        cb.SelectedIndex = index;
                }
            }
        }
        #endregion
    }
}
