/*
 * Prepares DevExpress editors for feature-data columns and names column types in localized text.
 * InitRepositoryItemComboBox fills a combo from a column's predefined values and wraps them in
 * CbItemValue when aliases are shown. It then sets the editor's style and length limit, and sets
 * the input mask through SetMask. DataTypeToLocalString maps .NET types to resource strings for
 * display.
 */
using System;
using GisRenderer.Layer;
using DataProvider.Features;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using ValvaTo.Project;
using ValvaTo.Properties;

namespace ValvaTo.Tools
{
    public class DataTypes
    {
        /// <summary>
        /// Combo item that shows an alias while converting to its underlying value. The
        /// IConvertible members unbox Value with exact casts, so the boxed type must match: an int
        /// Value read through ToInt64 throws InvalidCastException. ToType returns Value whatever
        /// type is asked for.
        /// </summary>
        public class CbItemValue:IConvertible
        {
            public string Text;
            public object Value;

            public CbItemValue(string text, object value)
            {
                this.Text = text;
                this.Value = value;
            }

            public override string ToString()
            {
                return Text;
            }

            #region IConvertible Members

            TypeCode IConvertible.GetTypeCode()
            {
                // Throws when Value is null, since GetType is called on it.
                return Type.GetTypeCode(Value.GetType()) ;
            }

            bool IConvertible.ToBoolean(IFormatProvider provider)
            {
                return (bool)Value;
            }

            byte IConvertible.ToByte(IFormatProvider provider)
            {
                return (byte)Value;
            }

            char IConvertible.ToChar(IFormatProvider provider)
            {
                return (char)Value;
            }

            DateTime IConvertible.ToDateTime(IFormatProvider provider)
            {
                return (DateTime)Value;
            }

            decimal IConvertible.ToDecimal(IFormatProvider provider)
            {
                return (decimal)Value;
            }

            double IConvertible.ToDouble(IFormatProvider provider)
            {
                return (double)Value;
            }

            short IConvertible.ToInt16(IFormatProvider provider)
            {
                return (short)Value;
            }

            int IConvertible.ToInt32(IFormatProvider provider)
            {
                return (int)Value;
            }

            long IConvertible.ToInt64(IFormatProvider provider)
            {
                return (long)Value;
            }

            sbyte IConvertible.ToSByte(IFormatProvider provider)
            {
                return (sbyte)Value;
            }

            float IConvertible.ToSingle(IFormatProvider provider)
            {
                return (float)Value;
            }

            string IConvertible.ToString(IFormatProvider provider)
            {
                // Returns the text of the value, not the alias that ToString shows.
                return Value.ToString();
            }

            object IConvertible.ToType(Type conversionType, IFormatProvider provider)
            {
                return Value;
            }

            ushort IConvertible.ToUInt16(IFormatProvider provider)
            {
                return (ushort)Value;
            }

            uint IConvertible.ToUInt32(IFormatProvider provider)
            {
                return (uint)Value;
            }

            ulong IConvertible.ToUInt64(IFormatProvider provider)
            {
                return (ulong)Value;
            }

            #endregion
        }

        public static string DataTypeToLocalString(Type type)
        {
            // Passes 0, so a string type gets the text without a length.
            return DataTypeToLocalString(type, 0);
        }

        public static void InitRepositoryItemComboBox(ProjectBase project, RepositoryItemComboBox repItemComboBox, IFeatureDataColumn column, ColumnValues columnValues)
        {
            // The items are cleared first, so calling this again replaces the list instead of
            // adding to it.
            repItemComboBox.Items.Clear();
            object value;
            string text;
            foreach (ColumnValues.ColumnValue columnValue in columnValues.Values)
            {
                value = columnValue.Value;

                // String values longer than the column allow are cut to MaxLength, e.g. "ABCDEF"
                // with MaxLength 4 becomes "ABCD". A MaxLength greater than the string length,
                // or 0 (no limit), leaves it unchanged.
                if (column.DataType == typeof(string) &&
                    value != null &&
                    column.MaxLength > 0 &&
                    value.ToString().Length > column.MaxLength)
                {
                    value = value.ToString().Substring(0, column.MaxLength);
                }

                if (columnValues.UseValueAliases)
                {
                    text = columnValue.Alias;

                    // With aliases, the alias is displayed and the value is kept in the item.
                    repItemComboBox.Items.Add(new CbItemValue(text, value)); 
                }
                else
                {
                    // Without aliases, the raw and possibly truncated value is both shown and
                    // stored.
                    repItemComboBox.Items.Add(value);
                }
            }
            // OnlyList hides the text editor, so the user can only pick from the list.
            repItemComboBox.TextEditStyle =
                columnValues.OnlyList ?
                DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor :
                DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

            if (column.DataType == typeof(string))
            {
                // For string columns, the editor's length limit follows the column's MaxLength.
                repItemComboBox.MaxLength = column.MaxLength;
            }

            // Alias entries are text, so they take the string case, which leaves the mask off;
            // otherwise the column type decides.
            SetMask(columnValues.UseValueAliases ? typeof(string) : column.DataType, repItemComboBox.Mask, project);
        }

        public static void SetMask(Type dataType, MaskProperties mask, ProjectBase project)
        {
            // These defaults stay in place for every type not matched below, such as string or
            // DateTime; with MaskType None no mask is applied.
            mask.EditMask = project.Settings.NumberFormat;
            mask.MaskType = MaskType.None;
            mask.UseMaskAsDisplayFormat = false;

            if (dataType == typeof(double))
            {
                // Floating types use RealNumberFormat and the integer types below use
                // NumberFormat; every numeric case also uses the mask as the display format.
                mask.EditMask = project.Settings.RealNumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
            else if (dataType == typeof(Single))
            {
                mask.EditMask = project.Settings.RealNumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
            else if (dataType == typeof(byte))
            {
                mask.EditMask = project.Settings.NumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
            else if (dataType == typeof(short))
            {
                mask.EditMask = project.Settings.NumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
            else if (dataType == typeof(int))
            {
                mask.EditMask = project.Settings.NumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
            else if (dataType == typeof(long))
            {
                mask.EditMask = project.Settings.NumberFormat;
                mask.MaskType = MaskType.Numeric;
                mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// A positive maxLength puts the length into the string text, and 0 or less gives the
        /// generic text. Types not listed fall through to data_type_unknown with the type name, for
        /// example System.DateTime.
        /// </summary>
        public static string DataTypeToLocalString(Type type, int maxLength)
        {
            if (type == typeof(string))
            {
                if(maxLength > 0)
                {
                    return string.Format(ResourceConstants.data_type_text, maxLength);
                }
                
                return ResourceConstants.data_type_text_2;
            }

            if (type == typeof(float) || type == typeof(Single))
            {
                return ResourceConstants.data_type_float;
            }
            
            if (type == typeof(double))
            {
                return ResourceConstants.data_type_double;
            }
            
            if (type == typeof(byte))
            {
                return ResourceConstants.data_type_byte;
            }
            
            if (type == typeof(short))
            {
                return ResourceConstants.data_type_short;
            }
            
            if (type == typeof(int))
            {
               return ResourceConstants.data_type_int;
            }
            
            if (type == typeof(long))
            {
                return ResourceConstants.data_type_long;
            }
            
            return string.Format(ResourceConstants.data_type_unknown, type.ToString());
        }
    }
}
