using System.IO;
using VectorData.Geometry;

namespace ShapeFile.Structure
{
    /// <summary>
    /// The 100 byte header shared by the .shp and .shx files.
    /// </summary>
    internal static class ShapeFileHeader
    {
        /// <summary>
        /// File code of every ShapeFile (big-endian).
        /// </summary>
        public const int FileCode = 9994;

        /// <summary>
        /// Format version (little-endian).
        /// </summary>
        public const int Version = 1000;

        /// <summary>
        /// Header length in bytes; records start right after it.
        /// </summary>
        public const int Length = 100;

        /// <summary>
        /// Writes the header at the writer's position. File code and length are big-endian, the
        /// rest little-endian. A null box (no records) is written as zeros; the Z and M ranges are
        /// always zero.
        /// </summary>
        public static void WriteHeader(BinaryWriter writer, ShapeType shapeType, int fileLengthInWords, XBox extents)
        {
            writer.Write(ByteEncoder.GetBigEndian(FileCode));
            // Bytes 4 to 23 are unused.
            for (int i = 0; i < 5; i++)
            {
                writer.Write(0);
            }
            writer.Write(ByteEncoder.GetBigEndian(fileLengthInWords));
            writer.Write(ByteEncoder.GetLittleEndian(Version));
            writer.Write(ByteEncoder.GetLittleEndian((int)shapeType));

            writer.Write(ByteEncoder.GetLittleEndian(extents == null ? 0 : extents.Min.X));
            writer.Write(ByteEncoder.GetLittleEndian(extents == null ? 0 : extents.Min.Y));
            writer.Write(ByteEncoder.GetLittleEndian(extents == null ? 0 : extents.Max.X));
            writer.Write(ByteEncoder.GetLittleEndian(extents == null ? 0 : extents.Max.Y));
            // Zmin, Zmax, Mmin, Mmax
            for (int i = 0; i < 4; i++)
            {
                writer.Write(ByteEncoder.GetLittleEndian(0.0));
            }
        }
    }
}
