namespace VectorData.IO.WKB
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using VectorData.Geometry;

    /// <summary>
    /// Writes geometries as OGC Well-Known Binary (little-endian), readable by GeometryFromWkb.
    /// Points give Point, regions give Polygon from ToLineStringPolygon, other lines give
    /// LineString from ToLineString.
    /// </summary>
    public static class GeometryToWkb
    {
        /// <summary>
        /// Writes X, Y and Z (the Z type codes 1001 to 1003, matching GetGeometryType).
        /// </summary>
        public static byte[] Write(AbstractGeometry g)
        {
            return Write(g, 3);
        }

        /// <summary>
        /// dimensions 2 writes X and Y with the plain type codes, 3 writes X, Y and Z with the Z
        /// codes.
        /// </summary>
        public static byte[] Write(AbstractGeometry g, int dimensions)
        {
            if (g == null)
                throw new ArgumentNullException("g");
            if (dimensions != 2 && dimensions != 3)
                throw new ArgumentException("Only 2 or 3 dimensions are supported: " + dimensions, "dimensions");

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    WriteGeometry(g, writer, dimensions);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The geometry type column value of the database providers: 1001 point, 1002 line,
        /// 1003 polygon; 0 for anything else.
        /// </summary>
        public static short GetGeometryType(AbstractGeometry g)
        {
            if (g is XPoint)
                return (short)WkbGeometryType.PointZ;
            if (g is AbstractRegionGeometry)
                return (short)WkbGeometryType.PolygonZ;
            if (g is AbstractLineGeometry)
                return (short)WkbGeometryType.LineStringZ;
            return 0;
        }

        private static void WriteGeometry(AbstractGeometry g, BinaryWriter writer, int dimensions)
        {
            writer.Write((byte)WkbByteOrder.Ndr);
            if (g is XPoint)
            {
                WriteType(WkbGeometryType.Point, writer, dimensions);
                WriteCoordinate((g as XPoint).Coordinate, writer, dimensions);
            }
            else if (g is AbstractRegionGeometry)
            {
                XPolygon polygon = (g as AbstractRegionGeometry).ToLineStringPolygon();
                WriteType(WkbGeometryType.Polygon, writer, dimensions);
                WriteUInt32((uint)(polygon.InteriorRings.Count + 1), writer);
                WriteRing(polygon.ExteriorRing, writer, dimensions);
                foreach (XLineRing ring in polygon.InteriorRings)
                {
                    WriteRing(ring, writer, dimensions);
                }
            }
            else if (g is AbstractLineGeometry)
            {
                XLineString line = (g as AbstractLineGeometry).ToLineString();
                WriteType(WkbGeometryType.LineString, writer, dimensions);
                WriteCoordinates(line != null ? line.Vertices : new List<XCoordinate>(), writer, dimensions);
            }
            else
            {
                throw new NotSupportedException("Geometry type '" + g.GeometryType + "' not supported");
            }
        }

        private static void WriteType(WkbGeometryType type, BinaryWriter writer, int dimensions)
        {
            uint code = (uint)type;
            if (dimensions == 3)
                code += 1000;
            WriteUInt32(code, writer);
        }

        /// <summary>
        /// OGC rings are closed: an open ring gets its first vertex again at the end.
        /// </summary>
        private static void WriteRing(XLineRing ring, BinaryWriter writer, int dimensions)
        {
            IList<XCoordinate> vertices = ring.Vertices.Count > 0 ? ring.GetClosedVertices() : ring.Vertices;
            WriteCoordinates(vertices, writer, dimensions);
        }

        private static void WriteCoordinates(IList<XCoordinate> coordinates, BinaryWriter writer, int dimensions)
        {
            WriteUInt32((uint)coordinates.Count, writer);
            foreach (XCoordinate c in coordinates)
            {
                WriteCoordinate(c, writer, dimensions);
            }
        }

        private static void WriteCoordinate(XCoordinate c, BinaryWriter writer, int dimensions)
        {
            WriteDouble(c.X, writer);
            WriteDouble(c.Y, writer);
            if (dimensions == 3)
                WriteDouble(c.Z, writer);
        }

        private static void WriteUInt32(uint value, BinaryWriter writer)
        {
            writer.Write(ByteEncoder.GetLittleEndian(value));
        }

        private static void WriteDouble(double value, BinaryWriter writer)
        {
            writer.Write(ByteEncoder.GetLittleEndian(value));
        }
    }
}
