/*
 * Turns OGC Well-Known Binary into geometry objects. The byte-array and stream overloads wrap
 * their input in a BinaryReader and hand it to the reader overload. That overload reads the
 * one-byte order flag and the type code, then dispatches to the point, line string or polygon
 * builder in its 2D or Z form. Every builder reads counts and ordinates through the same
 * order-aware helpers, so the flag read first governs the whole record. Polygons are built from
 * linear rings, and each ring is closed if its last vertex differs from its first.
 */
namespace VectorData.IO.WKB
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using VectorData.Geometry;

    /// <summary>
    /// Provides functions to create Geometry from WKB format
    /// </summary>
    public static class GeometryFromWkb
    {
        /// <summary>
        /// Parses the given bytes to a geometric object
        /// </summary>
        /// <param name="bytes">WKB bytes that represents a geometric object</param>
        /// <returns>A geometric object</returns>
        public static AbstractGeometry Parse(byte[] bytes)
        {
            // Both the memory stream and the reader are disposed when parsing returns or throws.
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    return Parse(reader);
                }
            }
        }

        /// <summary>
        /// Parses a stream to a geometric object
        /// </summary>
        /// <param name="data">A stream containing the WKB data</param>
        /// <returns>A geometric object</returns>
        public static AbstractGeometry Parse(Stream data)
        {
            // Disposing this BinaryReader also closes the caller's stream, so the stream cannot be
            // used again after parsing.
            using (BinaryReader reader = new BinaryReader(data))
            {
                return Parse(reader);
            }
        }

        /// <summary>
        /// Parses the data of a BinaryReader to a geometric object
        /// </summary>
        /// <param name="reader">A reader containing the WKB data</param>
        /// <returns>A geometric object</returns>
        public static AbstractGeometry Parse(BinaryReader reader)
        {
            // The first byte of a WKB record is the byte order flag, and any value other than Ndr
            // or Xdr is rejected before any further reads.
            byte byteOrder = reader.ReadByte();
            if (byteOrder != (byte)WkbByteOrder.Ndr && byteOrder != (byte)WkbByteOrder.Xdr)
            {
                throw new ArgumentException("Byte order not recognized.");
            }
            WkbByteOrder order = (WkbByteOrder)byteOrder;

            // The type code and all later integers and doubles are read through helpers that
            // follow this flag.
            uint typeCode = readUInt32(reader, order);

            // The cast itself never throws, so codes the switch does not handle fall through to
            // the default branch.
            WkbGeometryType type = (WkbGeometryType)typeCode;
            switch (type)
            {
                // The dimension argument sets how many doubles are read per vertex: 2 for the
                // plain types and 3 for the Z variants.
                case WkbGeometryType.Point:
                    return createWkbPoint(reader, order, 2);
                case WkbGeometryType.LineString:
                    return createWkbLineString(reader, order, 2);
                case WkbGeometryType.Polygon:
                    return createWkbPolygon(reader, order, 2);
                case WkbGeometryType.PointZ:
                    return createWkbPoint(reader, order, 3);
                case WkbGeometryType.LineStringZ:
                    return createWkbLineString(reader, order, 3);
                case WkbGeometryType.PolygonZ:
                    return createWkbPolygon(reader, order, 3);
                default:
                    // Enum.IsDefined separates codes the enum does not define from geometry types
                    // it names but that have no builder here.
                    if (!Enum.IsDefined(typeof(WkbGeometryType), typeCode))
                    {
                        throw new ArgumentException("Geometry type not recognized: " + typeCode);
                    }

                    throw new NotSupportedException("Geometry type '" + type + "' not supported");
            }
        }

        /// <summary>
        /// Reads only the requested number of ordinates into a three-slot array, so a 2D vertex
        /// keeps Z at 0. For example, dimensions 2 consumes 16 bytes and yields (x, y, 0).
        /// </summary>
        private static XCoordinate readCoordinate(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            const int MaxDimensions = 3; // X, Y, Z
            double[] ords = new double[MaxDimensions];
            int i;
            for (i = 0; i < dimensions; i++)
            {
                ords[i] = readDouble(reader, byteOrder);
            }

            XCoordinate coord = new XCoordinate();
            coord.X = ords[0];
            coord.Y = ords[1];
            coord.Z = ords[2];

            return coord;
        }

        private static IEnumerable<XCoordinate> readCoordinates(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            uint count = readUInt32(reader, byteOrder);
            int capacity = 0;

            Stream stream = reader.BaseStream;
            // On seekable streams the count is checked against the bytes left before the list is
            // allocated, so a corrupt count fails at once. For example, a count of 1000 in 2D
            // needs 16000 bytes. The long cast keeps the product from overflowing. Non-seekable
            // streams start with an empty list and fail only when a read runs out of data.
            if (stream.CanSeek)
            {
                long remaining = stream.Length - stream.Position;
                if ((long)count * dimensions * sizeof(double) > remaining)
                {
                    throw new ArgumentException("Coordinate count exceeds available data: " + count);
                }
                capacity = (int)count;
            }

            List<XCoordinate> coords = new List<XCoordinate>(capacity);

            for (uint i = 0; i < count; i++)
            {
                coords.Add(readCoordinate(reader, byteOrder, dimensions));
            }

            return coords;
        }

        private static XPoint createWkbPoint(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            return new XPoint(readCoordinate(reader, byteOrder, dimensions));
        }

        private static XLineString createWkbLineString(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            XLineString lineString = new XLineString();
            lineString.Vertices.AddRange(readCoordinates(reader, byteOrder, dimensions));

            return lineString;
        }

        /// <summary>
        /// Reads a vertex sequence and, if the first and last vertices are not equal, appends a
        /// clone of the first so the ring is closed. For example, A,B,C becomes A,B,C,A.
        /// </summary>
        private static XLineRing createWkbLinearRing(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            IEnumerable<XCoordinate> coords = readCoordinates(reader, byteOrder, dimensions);

            XLineRing ring = new XLineRing();
            ring.Vertices.AddRange(coords);

            XCoordinate start = ring.StartPoint;
            XCoordinate end = ring.EndPoint;
            if (!start.Equals(end))
            {
                ring.Vertices.Add(start.Clone() as XCoordinate);
            }

            return ring;
        }

        private static XPolygonGeneral createWkbPolygon(BinaryReader reader, WkbByteOrder byteOrder, int dimensions)
        {
            XPolygonGeneral polygon = new XPolygonGeneral();

            // The ring count comes first. The first ring is the exterior and the rest are holes,
            // so 3 rings give one exterior ring and two interior rings.
            int NumRings = (int)readUInt32(reader, byteOrder);
            // Zero rings still produce a polygon, with an empty exterior ring.
            if (NumRings == 0)
            {
                polygon.ExteriorRing = new XLineRing();
                return polygon;
            }
            polygon.ExteriorRing = createWkbLinearRing(reader, byteOrder, dimensions);

            for (int i = 0; i < NumRings - 1; i++)
            {
                polygon.InteriorRings.Add(createWkbLinearRing(reader, byteOrder, dimensions));
            }

            return polygon;
        }

        /// <summary>
        /// Reads an unsigned 32 bit integer from the binary reader keeping in mind the byte order
        /// </summary>
        private static uint readUInt32(BinaryReader reader, WkbByteOrder byteOrder)
        {
            // BinaryReader always reads little-endian. The raw value is then passed to the
            // ByteEncoder helper that matches the record's flag.
            uint val = reader.ReadUInt32();
            return byteOrder == WkbByteOrder.Ndr ? ByteEncoder.GetLittleEndian(val) : ByteEncoder.GetBigEndian(val);
        }

        /// <summary>
        /// This method reads a WKB double from the binary reader keeping in mind the byte order
        /// </summary>
        private static double readDouble(BinaryReader reader, WkbByteOrder byteOrder)
        {
            double val = reader.ReadDouble();
            return byteOrder == WkbByteOrder.Ndr ? ByteEncoder.GetLittleEndian(val) : ByteEncoder.GetBigEndian(val);
        }
    }
}
