using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DataProvider.Features;

namespace ShapeFile.Structure
{
    /// <summary>
    /// Reads the attribute table of a ShapeFile from its dBase file (.dbf). Text is decoded with
    /// the encoding of the given language driver byte, or with the one the file names when that
    /// byte is 0.
    /// </summary>
    internal class DBaseReader : AbstractDBase
    {
        private string m_fileName;
        private byte m_customEncoding;
        private byte[] m_data;
        private int m_headerLength;
        private int m_recordLength;
        private List<DbaseField> m_fields;

        public DBaseReader(string fileName, byte customEncoding)
        {
            m_fileName = fileName;
            m_customEncoding = customEncoding;
        }

        /// <summary>
        /// Loads the whole file and reads the header and the field descriptors.
        /// </summary>
        public void Open()
        {
            if (!File.Exists(m_fileName))
            {
                throw new FileNotFoundException("The attribute file (.dbf) of the ShapeFile is missing.", m_fileName);
            }
            m_data = Tools.FileToByteArray(m_fileName);
            m_headerLength = BitConverter.ToInt16(m_data, 8);
            m_recordLength = BitConverter.ToInt16(m_data, 10);
            // The language driver byte is at offset 29.
            Encoding = GetDbaseLanguageDriver(m_customEncoding != 0 ? m_customEncoding : m_data[29]);

            // Descriptors of 32 bytes follow the 32 byte header up to the 0x0D terminator; the
            // first field starts after the deletion flag of the record.
            m_fields = new List<DbaseField>();
            int address = 1;
            for (int pos = 32; pos < m_headerLength && m_data[pos] != 0x0D; pos += 32)
            {
                DbaseField field = new DbaseField();
                int nameLength = Array.IndexOf(m_data, (byte)0, pos, 11) - pos;
                field.ColumnName = Encoding.GetString(m_data, pos, nameLength < 0 ? 11 : nameLength);
                // A field type this reader does not know is read as text.
                field.DataType = GetDataType((char)m_data[pos + 11]) ?? typeof(string);
                field.Address = address;
                field.Length = m_data[pos + 16];
                field.Decimals = m_data[pos + 17];
                address += field.Length;
                m_fields.Add(field);
            }
        }

        public void Close()
        {
            m_data = null;
        }

        /// <summary>
        /// A table with one column per field and no rows.
        /// </summary>
        public IFeatureDataTable CreateDataTable()
        {
            IFeatureDataTable table = FeaturesFactory.CreateFeatureDataTableInstance();
            foreach (DbaseField field in m_fields)
            {
                FeatureDataColumn column = new FeatureDataColumn(field.ColumnName, field.DataType);
                column.MaxLength = field.Length;
                column.Decimals = field.Decimals;
                table.Columns.AddColumn(column);
            }
            return table;
        }

        /// <summary>
        /// Sets the row's values from the record with the given 0-based index. Blank or unreadable
        /// values become DBNull.
        /// </summary>
        public void ReadValues(uint index, IFeatureDataRow row)
        {
            int recordStart = m_headerLength + (int)index * m_recordLength;
            object[] values = new object[m_fields.Count];
            for (int i = 0; i < m_fields.Count; i++)
            {
                DbaseField field = m_fields[i];
                int start = recordStart + field.Address;
                if (field.DataType == typeof(string))
                {
                    values[i] = Encoding.GetString(m_data, start, field.Length).TrimEnd(' ', '\0');
                    continue;
                }
                if (field.DataType == typeof(byte[]))
                {
                    byte[] bytes = new byte[field.Length];
                    Array.Copy(m_data, start, bytes, 0, field.Length);
                    values[i] = bytes;
                    continue;
                }

                string text = System.Text.Encoding.ASCII.GetString(m_data, start, field.Length).Trim(' ', '\0');
                double number;
                DateTime date;
                values[i] = DBNull.Value;
                if (field.DataType == typeof(bool))
                {
                    if (text.Length == 1 && "TtYy".IndexOf(text[0]) >= 0)
                        values[i] = true;
                    else if (text.Length == 1 && "FfNn".IndexOf(text[0]) >= 0)
                        values[i] = false;
                }
                else if (field.DataType == typeof(DateTime))
                {
                    if (DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        values[i] = date;
                }
                else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    values[i] = Convert.ChangeType(number, field.DataType, CultureInfo.InvariantCulture);
                }
            }
            row.SetColumnsValues(values);
        }
    }
}
