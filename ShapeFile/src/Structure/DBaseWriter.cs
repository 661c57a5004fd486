using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DataProvider.Features;

namespace ShapeFile.Structure
{
    /// <summary>
    /// Writes the attribute table of a ShapeFile as a dBase III file (.dbf) in the set Encoding;
    /// the language driver byte in the header names that encoding.
    /// </summary>
    public class DBaseWriter : AbstractDBase
    {
        /// <summary>
        /// Writes fileNameWithoutExt + ".dbf": header, field descriptors, then one fixed-length
        /// record per row in the table's row order, which is also the order of the .shp records.
        /// Without an Encoding the one of language driver 0x03 is used.
        /// </summary>
        public void Save(IFeatureDataTable table, string fileNameWithoutExt)
        {
            Encoding encoding = this.Encoding ?? GetDbaseLanguageDriver(0x03);
            List<DbaseField> fields = GetFields(table);

            int recordLength = 1;
            foreach (DbaseField field in fields)
            {
                recordLength += field.Length;
            }

            using (FileStream stream = File.Create(fileNameWithoutExt + ".dbf"))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    #region Header
                    DateTime now = DateTime.Now;
                    // dBase III without memo
                    writer.Write((byte)0x03);
                    writer.Write((byte)(now.Year - 1900));
                    writer.Write((byte)now.Month);
                    writer.Write((byte)now.Day);
                    writer.Write(table.Rows.Count);
                    // 32 bytes of header, 32 per field and the 0x0D terminator
                    writer.Write((short)(32 + 32 * fields.Count + 1));
                    writer.Write((short)recordLength);
                    writer.Write(new byte[17]);
                    writer.Write(GetDbaseLanguageDriverCode(this.Encoding));
                    writer.Write(new byte[2]);
                    #endregion

                    #region Field descriptors
                    foreach (DbaseField field in fields)
                    {
                        // 10 characters at most, padded with zeros to 11 bytes.
                        byte[] name = new byte[11];
                        byte[] nameBytes = encoding.GetBytes(field.ColumnName);
                        Array.Copy(nameBytes, name, Math.Min(nameBytes.Length, 10));
                        writer.Write(name);
                        writer.Write((byte)GetDataTypeCode(field.DataType));
                        writer.Write(0);
                        writer.Write((byte)field.Length);
                        writer.Write((byte)field.Decimals);
                        writer.Write(new byte[14]);
                    }
                    writer.Write((byte)0x0D);
                    #endregion

                    #region Records
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        object[] values = table.Rows[i].ItemArray;
                        // Not deleted
                        writer.Write((byte)' ');
                        for (int j = 0; j < fields.Count; j++)
                        {
                            writer.Write(GetFieldBytes(fields[j], values[j], encoding));
                        }
                    }
                    // End of file
                    writer.Write((byte)0x1A);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Field lengths come from the columns: text up to 254 characters (254 when the column has
        /// no length), numbers with the column's length and decimals, logical 1 and date 8.
        /// </summary>
        private List<DbaseField> GetFields(IFeatureDataTable table)
        {
            List<DbaseField> fields = new List<DbaseField>();
            foreach (FeatureDataColumn column in table.Columns)
            {
                DbaseField field = new DbaseField();
                field.ColumnName = column.ColumnName;
                field.DataType = column.DataType;
                switch (GetDataTypeCode(column.DataType))
                {
                    case 'L':
                        field.Length = 1;
                        break;
                    case 'D':
                        field.Length = 8;
                        break;
                    case 'C':
                        field.Length = column.MaxLength > 0 ? Math.Min(column.MaxLength, 254) : 254;
                        break;
                    case 'N':
                        field.Length = column.MaxLength > 0 ? column.MaxLength : 18;
                        break;
                    default:
                        field.Length = column.MaxLength > 0 ? column.MaxLength : 20;
                        field.Decimals = column.Decimals;
                        break;
                }
                fields.Add(field);
            }
            return fields;
        }

        /// <summary>
        /// The value as exactly field.Length bytes. Text is left-aligned and padded with spaces,
        /// numbers are right-aligned with a dot as decimal separator, an empty value is blank ('?'
        /// for logical).
        /// </summary>
        private byte[] GetFieldBytes(DbaseField field, object value, Encoding encoding)
        {
            string text;
            bool isNull = value == null || value is DBNull;
            switch (GetDataTypeCode(field.DataType))
            {
                case 'C':
                    byte[] bytes = new byte[field.Length];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = (byte)' ';
                    }
                    if (!isNull)
                    {
                        byte[] textBytes = encoding.GetBytes(value.ToString());
                        Array.Copy(textBytes, bytes, Math.Min(textBytes.Length, bytes.Length));
                    }
                    return bytes;
                case 'L':
                    text = isNull ? "?" : ((bool)value ? "T" : "F");
                    break;
                case 'D':
                    text = isNull ? "" : ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    break;
                default:
                    text = "";
                    if (!isNull)
                    {
                        // Decimals are dropped one by one until the number fits the field.
                        double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                        int decimals = field.Decimals;
                        do
                        {
                            text = number.ToString("F" + decimals, CultureInfo.InvariantCulture);
                        }
                        while (text.Length > field.Length && --decimals >= 0);
                        if (text.Length > field.Length)
                        {
                            text = new string('*', field.Length);
                        }
                    }
                    text = text.PadLeft(field.Length);
                    break;
            }
            return Encoding.ASCII.GetBytes(text.PadRight(field.Length));
        }
    }
}
