/*
 * Holds shared tables and lookups for dBase attribute metadata. One table maps one-character field
 * type codes to CLR types, and a switch maps CLR types back to codes. Another table maps a
 * one-byte language driver code to a text Encoding built from a code page identifier. The static
 * constructor fills both tables once, and every instance shares them. Derived classes use them
 * through the protected lookups and the public Encodings property, and each instance also carries
 * its own Encoding, which nothing here sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Text;

namespace ShapeFile.Structure
{
    public abstract class AbstractDBase
    {
        #region Static "stuff"
        /// <summary>
        /// Keys are case-sensitive type characters, and GetDataType is the only code here that
        /// reads this table.
        /// </summary>
        private static IDictionary<char, Type> m_dataTypes; // { 'L', typeof(bool) }
        /// <summary>
        /// Keys are the bytes that GetDbaseLanguageDriver accepts; many keys share one code page,
        /// so the map cannot be reversed one to one.
        /// </summary>
        private static IDictionary<byte, Encoding> m_encodings;

        /// <summary>
        /// Exposes the live dictionary rather than a copy, so a caller that adds or removes entries
        /// changes lookups for every instance.
        /// </summary>
        public static IDictionary<byte, Encoding> Encodings
        {
            get { return m_encodings; }
        }

        /// <summary>
        /// Runs once, before the type is first used. Dictionary.Add throws on a duplicate key, so
        /// each byte may appear only once. A failure from any GetEncoding call outside the try
        /// block escapes, and every later use of the type then fails with
        /// TypeInitializationException.
        /// </summary>
        static AbstractDBase()
        {
            m_dataTypes = new Dictionary<char, Type>();
            m_encodings = new Dictionary<byte, Encoding>();

            m_dataTypes.Add('L', typeof(bool));
            m_dataTypes.Add('C', typeof(string));
            m_dataTypes.Add('D', typeof(DateTime));
            m_dataTypes.Add('N', typeof(double));
            m_dataTypes.Add('F', typeof(float));
            m_dataTypes.Add('B', typeof(byte[]));

            m_encodings.Add(0x01, Encoding.GetEncoding(437));
            m_encodings.Add(0x02, Encoding.GetEncoding(850));
            m_encodings.Add(0x03, Encoding.GetEncoding(1252));
            m_encodings.Add(0x04, Encoding.GetEncoding(10000));
            m_encodings.Add(0x08, Encoding.GetEncoding(865));
            m_encodings.Add(0x09, Encoding.GetEncoding(437));
            m_encodings.Add(0x0a, Encoding.GetEncoding(850));
            m_encodings.Add(0x0b, Encoding.GetEncoding(437));
            m_encodings.Add(0x0d, Encoding.GetEncoding(437));
            m_encodings.Add(0x0e, Encoding.GetEncoding(850));
            m_encodings.Add(0x0f, Encoding.GetEncoding(437));
            m_encodings.Add(0x10, Encoding.GetEncoding(850));
            m_encodings.Add(0x11, Encoding.GetEncoding(437));
            m_encodings.Add(0x12, Encoding.GetEncoding(850));
            m_encodings.Add(0x13, Encoding.GetEncoding(932));
            m_encodings.Add(0x14, Encoding.GetEncoding(850));
            m_encodings.Add(0x15, Encoding.GetEncoding(437));
            m_encodings.Add(0x16, Encoding.GetEncoding(850));
            m_encodings.Add(0x17, Encoding.GetEncoding(865));
            m_encodings.Add(0x18, Encoding.GetEncoding(437));
            m_encodings.Add(0x19, Encoding.GetEncoding(437));
            m_encodings.Add(0x1a, Encoding.GetEncoding(850));
            m_encodings.Add(0x1b, Encoding.GetEncoding(437));
            m_encodings.Add(0x1c, Encoding.GetEncoding(863));
            m_encodings.Add(0x1d, Encoding.GetEncoding(850));
            m_encodings.Add(0x1f, Encoding.GetEncoding(852));
            m_encodings.Add(0x22, Encoding.GetEncoding(852));
            m_encodings.Add(0x23, Encoding.GetEncoding(852));
            m_encodings.Add(0x24, Encoding.GetEncoding(860));
            m_encodings.Add(0x25, Encoding.GetEncoding(850));
            m_encodings.Add(0x26, Encoding.GetEncoding(866));
            m_encodings.Add(0x37, Encoding.GetEncoding(850));
            m_encodings.Add(0x40, Encoding.GetEncoding(852));
            m_encodings.Add(0x4d, Encoding.GetEncoding(936));
            m_encodings.Add(0x4e, Encoding.GetEncoding(949));
            m_encodings.Add(0x4f, Encoding.GetEncoding(950));
            m_encodings.Add(0x50, Encoding.GetEncoding(874));
            m_encodings.Add(0x57, Encoding.GetEncoding(1252));
            m_encodings.Add(0x58, Encoding.GetEncoding(1252));
            m_encodings.Add(0x59, Encoding.GetEncoding(1252));
            m_encodings.Add(0x64, Encoding.GetEncoding(852));
            m_encodings.Add(0x65, Encoding.GetEncoding(866));
            m_encodings.Add(0x66, Encoding.GetEncoding(865));
            m_encodings.Add(0x67, Encoding.GetEncoding(861));
            m_encodings.Add(0x6a, Encoding.GetEncoding(737));
            m_encodings.Add(0x6b, Encoding.GetEncoding(857));
            m_encodings.Add(0x6c, Encoding.GetEncoding(863));
            m_encodings.Add(0x78, Encoding.GetEncoding(950));
            m_encodings.Add(0x79, Encoding.GetEncoding(949));
            m_encodings.Add(0x7a, Encoding.GetEncoding(936));
            m_encodings.Add(0x7b, Encoding.GetEncoding(932));
            m_encodings.Add(0x7c, Encoding.GetEncoding(874));
            m_encodings.Add(0x7d, Encoding.GetEncoding(1255));
            m_encodings.Add(0x7e, Encoding.GetEncoding(1256));
            m_encodings.Add(0x86, Encoding.GetEncoding(737));
            m_encodings.Add(0x87, Encoding.GetEncoding(852));
            m_encodings.Add(0x88, Encoding.GetEncoding(857));
            // If the second or third call throws after the first one succeeded, the earlier entry
            // stays and only the later ones are missing.
            try
            {
            m_encodings.Add(0x96, Encoding.GetEncoding(10007));
            m_encodings.Add(0x97, Encoding.GetEncoding(10029));
            m_encodings.Add(0x98, Encoding.GetEncoding(10006));
            }
            catch (NotSupportedException)
            {
                // Mono has none of these three Mac code pages; the table then goes without them.
            }
            m_encodings.Add(0xc8, Encoding.GetEncoding(1250));
            m_encodings.Add(0xc9, Encoding.GetEncoding(1251));
            m_encodings.Add(0xca, Encoding.GetEncoding(1254));
            m_encodings.Add(0xcb, Encoding.GetEncoding(1253));
            m_encodings.Add(0xcc, Encoding.GetEncoding(1257));
        }
        #endregion

        /// <summary>
        /// Returns null for a character not in the table, including lower-case forms such as 'n',
        /// so callers must check the result before using it.
        /// </summary>
        protected System.Type GetDataType(char charType)
        {
            if (!m_dataTypes.Keys.Contains(charType))
                return null;

            return m_dataTypes[charType];
        }

        /// <summary>
        /// Does not undo GetDataType. Every integer type becomes 'N' while double becomes 'F', so
        /// GetDataType('N') gives double but GetDataTypeCode(typeof(double)) gives 'F'. byte[]
        /// yields TypeCode.Object and null yields TypeCode.Empty, so both reach the default branch
        /// and throw.
        /// </summary>
        protected char GetDataTypeCode(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return 'L';
                case TypeCode.DateTime:
                    return 'D';
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return 'N';
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return 'F';
                case TypeCode.Char:
                case TypeCode.String:
                    return 'C';
                default:
                    throw new NotSupportedException("Type is not supported");
            }
        }

        protected Encoding GetDbaseLanguageDriver(byte dbasecode)
        {
            // A byte missing from the table, for example 0x05, falls back to the entry for 0x03.
            if (m_encodings.Keys.Contains(dbasecode))
                return m_encodings[dbasecode];

            // 0x03 is added outside the try block, so once the static constructor has finished
            // this fallback entry is always present.
            return m_encodings[0x03];
        }

        /// <summary>
        /// Scans keys in the dictionary's enumeration order and returns the first whose Encoding is
        /// the same object, because Encoding defines no == operator. Since 437 is stored under
        /// 0x01, 0x09 and other keys, only one of those keys can come back. A null encoding, or one
        /// with no match, gives 0x03.
        /// </summary>
        protected byte GetDbaseLanguageDriverCode(Encoding encoding)
        {
            if (encoding != null)
            {
                foreach (byte key in m_encodings.Keys)
                {
                    Encoding e = m_encodings[key];
                    if (e == encoding)
                        return key;
                }
            }
            return 0x03;
        }

        /// <summary>
        /// Value type holding the metadata of one dBase field; this class itself never reads or
        /// writes it.
        /// </summary>
        protected struct DbaseField
        {
            public string ColumnName;
            public Type DataType;
            public int Address;
            public int Length;
            public int Decimals;
        }

        /// <summary>
        /// Per-instance encoding, separate from the static table; it starts as null, and the
        /// property below accepts any value without checks.
        /// </summary>
        private System.Text.Encoding m_Encoding;


        /// <summary>
        /// Gets/Sets the used <code>System.Text.Encoding</code>
        /// </summary>
        public System.Text.Encoding Encoding
        {
            get { return this.m_Encoding;}
            set { this.m_Encoding = value;}
        }
    }
}
