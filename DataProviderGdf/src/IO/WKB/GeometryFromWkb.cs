/*
 * Decodes a Well-Known-Binary-style byte array into the geometry model. Public Parse reads the
 * byte-order flag, and private Parse then reads a type code and dispatches to a Create method.
 * Each Create method consumes its fields in a fixed sequence from the shared BinaryReader.
 * ReadUInt32 and ReadDouble apply the chosen byte order to every number except string lengths.
 * Each coordinate takes three doubles. Besides points, lines, rings and polygons, the format
 * carries splines, circles, ellipses, groups, and general polygons whose rings are complete nested
 * geometries that are parsed recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using VeldaZa;
using VectorData.Geometry;

namespace DataProviderGdf.IO.WKB
{
    /// <summary>
    /// Converts a binary Well-Known Binary to a <see cref="Geometry"/>.
    /// </summary>
    /// <remarks><para>
    /// OpenGIS Simple Features Specification for SQL Revision 1.1 - 1.5.0
    /// OpenGIS Simple Features Specification for SQL Revision 1.1, Section 3.3.2.6 | 07-006r1
    /// https://portal.opengeospatial.org/files/?artifact_id=18241
    /// http://en.wikipedia.org/wiki/Well-known_text </para></remarks>
    public static class GeometryFromWkb
    {
        /// <summary>
        /// Converts a Well-Known Binary to a <see cref="AbstractGeometry"/>.
        /// </summary>
        /// <param name="bytes">
        /// A byte array that encodes a Well-Known Binary
        /// </param>
        /// <returns>
        /// A <see cref="AbstractGeometry"/>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the Well-Known Binary is null.</exception>
        /// <exception cref="System.ArgumentException">Thrown if the Well-Known Binary is invalid.</exception>
        public static AbstractGeometry Parse(byte[] bytes)
        {
            // Only one geometry is read; any bytes left after it are ignored.
            using (var stream = new MemoryStream(bytes))
            {
                using (var reader = new BinaryReader(stream))
                {
                    // The flag must be 0 or 1, and it is cast to WkbByteOrder and passed to every
                    // numeric read below.
                    var byteOrder = reader.ReadByte();
                    if (byteOrder != 0 && byteOrder != 1)
                    {
                        throw new ArgumentException("Byte order not recognized.");
                    }
                    return Parse(reader, (WkbByteOrder) byteOrder);
                }
            }
        }

        private static AbstractGeometry Parse(BinaryReader reader, WkbByteOrder wkbByteOrder)
        {
            // The type code is read in the chosen byte order and cast without checking, so an
            // undefined value falls through to the default case.
            var typeCode = ReadUInt32(reader, wkbByteOrder);
            var geometryType = (AbstractGeometry.EGeometryType)typeCode;
            switch (geometryType)
            {
                case AbstractGeometry.EGeometryType.Vertex:
                    return CreateWkbPoint(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.Line:
                    return CreateWkbLineString(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.LineCenter:
                    return CreateWkbSplineString(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.LinearRing:
                    return CreateWkbLinearRing(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.Polygon:
                    return CreateWkbPolygon(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.PolygonGeneral:
                    return CreateWkbPolygonGeneral(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.PolygonCircle:
                    return CreateWkbCircle(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.PolygonEllipse:
                    return CreateWkbEllipse(reader, wkbByteOrder);
                case AbstractGeometry.EGeometryType.GeometryCollection:
                    return CreateWkbGroup(reader, wkbByteOrder);
                default:
                    // An unknown code raises ArgumentException, while a defined type with no case
                    // here raises NotSupportedException.
                    if (!Enum.IsDefined(typeof (AbstractGeometry.EGeometryType), typeCode))
                    {
                        throw new ArgumentException("Geometry type not recognized: " + typeCode);
                    }
                    throw new NotSupportedException("Geometry type '" + geometryType + "' not supported");
            }

        }

        /// <summary>
        /// Reads three consecutive doubles (24 bytes) into indices 0, 1 and 2.
        /// </summary>
        private static XCoordinate ReadCoordinate(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var dimension = 3;
            var coordinate = new XCoordinate();
            for (uint i = 0; i < dimension ; i++)
            {
                coordinate[i] = ReadDouble(reader, byteOrder);
            }
            return coordinate;
        }

        private static IEnumerable<XCoordinate> ReadCoordinates(BinaryReader reader, WkbByteOrder byteOrder)
        {
            // The count is checked against the remaining bytes before the array is allocated, at
            // 24 bytes per coordinate: with 100 bytes left, at most 4 are allowed (100 / 24 = 4).
            // A count above int.MaxValue turns negative in the cast and is rejected by the count <
            // 0 test.
            var count = (int)ReadUInt32(reader, byteOrder);
            var stream = reader.BaseStream;
            if (count < 0 || count > (stream.Length - stream.Position) / (3 * sizeof(double)))
            {
                throw new ArgumentException("Coordinate count exceeds the available data.");
            }
            var result = new XCoordinate[count];
            for (var i = 0; i < count ; i++)
            {
                result[i] = ReadCoordinate(reader, byteOrder);
            }
            return result;
        }

        private static XPoint CreateWkbPoint(BinaryReader reader, WkbByteOrder byteOrder)
        {
            return new XPoint(ReadCoordinate(reader, byteOrder));
        }

        private static XLineString CreateWkbLineString(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XLineString();
            result.Vertices.AddRange(ReadCoordinates(reader, byteOrder));
            return result;
        }

        private static XLineSpline CreateWkbSplineString(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XLineSpline();
            // The tension is read as a double before the vertex list and narrowed to float.
            result.Tense = Convert.ToSingle(ReadDouble(reader, byteOrder));
            result.Vertices.AddRange(ReadCoordinates(reader, byteOrder));
            return result;
        }

        /// <summary>
        /// A circle is a center coordinate followed by one radius double, 32 bytes with no count
        /// prefix.
        /// </summary>
        private static XPolygonCircle CreateWkbCircle(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XPolygonCircle();
            result.Center = ReadCoordinate(reader, byteOrder);
            result.Radius = ReadDouble(reader, byteOrder);
            return result;
        }

        /// <summary>
        /// An ellipse is three coordinates in a row (72 bytes): the center, then the two axis
        /// points.
        /// </summary>
        private static XPolygonEllipse CreateWkbEllipse(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XPolygonEllipse();
            result.Center = ReadCoordinate(reader, byteOrder);
            result.RadiusPointH = ReadCoordinate(reader, byteOrder); // Horizontal semi axis
            result.RadiusPointV = ReadCoordinate(reader, byteOrder); // Vertical semi axis
            return result;
        }


        /// <summary>
        /// The Int32 length prefix is read in the reader's own byte order, ignoring the WKB flag. A
        /// length of zero or less returns null and consumes no further bytes; otherwise that many
        /// bytes are decoded as UTF-8.
        /// </summary>
        private static String ParseString(BinaryReader reader)
        {
            var len = reader.ReadInt32();
            if (len > 0)
            {
                if (len > reader.BaseStream.Length - reader.BaseStream.Position)
                {
                    throw new ArgumentException("String length exceeds the available data.");
                }
                var bytes = reader.ReadBytes(len);
                return Encoding.UTF8.GetString(bytes);
            }

            return null;
        }

        /// <summary>
        /// No member geometries are read for a group, only two strings, a center, a scale and a
        /// rotation.
        /// </summary>
        private static XGeometryGroup CreateWkbGroup(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XGeometryGroup();
			// Read only so that the stream moves past it to the definition name.
			ParseString(reader); // Group Name
            result.GroupDefinitionName = ParseString(reader);
            result.GroupCenter = ReadCoordinate(reader, byteOrder);
            result.GroupScale = ReadCoordinate(reader, byteOrder);
            result.GroupRotation = Convert.ToSingle(ReadDouble(reader, byteOrder));
            return result;
        }




        /// <summary>
        /// An open ring is closed by appending a copy of its first vertex, so (0,0),(1,0),(1,1)
        /// becomes four vertices ending at (0,0); a ring that is already closed is left as read.
        /// </summary>
        private static XLineRing CreateWkbLinearRing(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XLineRing();
            var coordinates = ReadCoordinates(reader, byteOrder);
            result.Vertices.AddRange(coordinates);
            var startPoint = result.StartPoint;
            var endPoint = result.EndPoint;
            if (!startPoint.Equals(endPoint))
            {
                
                result.Vertices.Add((startPoint.Clone()) as XCoordinate);
            }
            return result;
        }

        /// <summary>
        /// The ring count includes the exterior ring: a count of n gives one exterior ring and n-1
        /// interior rings. A count of 0 still reads one exterior ring and no interior ones.
        /// </summary>
        private static XPolygon CreateWkbPolygon(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XPolygon();
            var linearRings = (int)ReadUInt32(reader, byteOrder);
            result.ExteriorRing = CreateWkbLinearRing(reader, byteOrder);
            for (var i = 0; i < linearRings - 1; i++)
            {
                result.InteriorRings.Add(CreateWkbLinearRing(reader, byteOrder));
            }
            return result;
        }

        /// <summary>
        /// Same ring-count rule, but each ring is a complete geometry with its own type code,
        /// parsed recursively; a result that is not an AbstractRegionGeometry becomes null through
        /// the as cast.
        /// </summary>
        private static XPolygonGeneral CreateWkbPolygonGeneral(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var result = new XPolygonGeneral();
            var linearRings = (int)ReadUInt32(reader, byteOrder);
            result.ExteriorRing = Parse(reader, byteOrder) as AbstractRegionGeometry;
            for (var i = 0; i < linearRings - 1; i++)
            {
                result.InteriorRings.Add(Parse(reader, byteOrder) as AbstractRegionGeometry);
            }
            return result;
        }



        /// <summary>
        /// Reads the raw value, then converts it with ByteEncoder's big-endian path for Xdr and its
        /// little-endian path otherwise. End-of-stream exceptions from BinaryReader propagate to
        /// the caller.
        /// </summary>
        private static UInt32 ReadUInt32(BinaryReader reader, WkbByteOrder byteOrder)
        {
            try
            {
                var val = reader.ReadUInt32();
                return byteOrder == WkbByteOrder.Xdr ? ByteEncoder.GetBigEndian(val) : ByteEncoder.GetLittleEndian(val);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same flag-driven conversion as ReadUInt32, applied to an 8-byte double.
        /// </summary>
        private static Double ReadDouble(BinaryReader reader, WkbByteOrder byteOrder)
        {
            var val = reader.ReadDouble();
            return byteOrder == WkbByteOrder.Xdr ? ByteEncoder.GetBigEndian(val) : ByteEncoder.GetLittleEndian(val);
        }
    }
}
