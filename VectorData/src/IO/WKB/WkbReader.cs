/*
 * Exposes WKB parsing as static ToGeometry overloads and matching instance Read methods, and all
 * of them forward to GeometryFromWkb.
 */
namespace VectorData.IO.WKB
{
    using System;
    using System.IO;
    using VectorData.Geometry;

    /// <summary>
    /// Reader for the OpenGIS Well-Known Binary format
    /// </summary>
    public class WkbReader
    {
        public static AbstractGeometry ToGeometry(byte[] wkbData)
        {
            return GeometryFromWkb.Parse(wkbData);
        }

        public static AbstractGeometry ToGeometry(Stream wkbData)
        {
          return GeometryFromWkb.Parse(wkbData);
        }

        public static AbstractGeometry ToGeometry(BinaryReader wkbData)
        {
          return GeometryFromWkb.Parse(wkbData);
        }

        public AbstractGeometry Read(byte[] wkb)
        {
            return ToGeometry(wkb);
        }

        /// <summary>
        /// Copies everything from offset to the end into a new array and parses that, so reading 21
        /// bytes at offset 5 parses the last 16.
        /// </summary>
        public AbstractGeometry Read(byte[] wkb, int offset)
        {
            int length = wkb.Length - offset;
            byte[] buf = new byte[length];
            Buffer.BlockCopy(wkb, offset, buf, 0, length);
            return ToGeometry(buf);
        }

        /// <summary>
        /// Parsing disposes a reader over this stream, which closes the stream as well.
        /// </summary>
        public AbstractGeometry Read(Stream wkb)
        {
          return ToGeometry(wkb);
        }

        public AbstractGeometry Read(BinaryReader wkb)
        {
          return ToGeometry(wkb);
        }
    }
}
