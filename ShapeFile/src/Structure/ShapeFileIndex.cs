using System;
using System.Collections.Generic;
using System.IO;
using DataProvider.Features;
using VectorData.Geometry;

namespace ShapeFile.Structure
{
    /// <summary>
    /// The .shx index of a ShapeFile being written: for every record its offset and content
    /// length, both in 16-bit words. Entries are kept in the order the rows are added and are
    /// looked up by row Id.
    /// </summary>
    public class ShapeFileIndex
    {
        /// <summary>
        /// One .shx entry. Offset points at the record header in the .shp file; Length is the
        /// record content without the 8 byte record header.
        /// </summary>
        public struct IndexEntry
        {
            public int Offset;
            public int Length;
        }

        #region Fields
        private FileInfo m_file;
        private AbstractShapeFile m_shapeFile;
        private List<IndexEntry> m_entries = new List<IndexEntry>();
        private Dictionary<uint, IndexEntry> m_entriesById = new Dictionary<uint, IndexEntry>();
        // The first record follows the 100 byte (50 word) file header.
        private int m_nextOffset = ShapeFileHeader.Length / 2;
        #endregion

        /// <summary>
        /// The shape file supplies the shape type and extents for the index header.
        /// </summary>
        public ShapeFileIndex(FileInfo file, AbstractShapeFile shapeFile)
        {
            m_file = file;
            m_shapeFile = shapeFile;
        }

        /// <summary>
        /// Entry of the row with the given Id.
        /// </summary>
        public IndexEntry this[uint recordNumber]
        {
            get { return m_entriesById[recordNumber]; }
        }

        /// <summary>
        /// Places the row's record after the previous one; its length is that of the geometry as
        /// ShapeFileWriter writes it for the given shape type.
        /// </summary>
        public void AddFeatureToIndex(ShapeType shapeType, IFeatureDataRow dataRow)
        {
            IndexEntry entry;
            entry.Offset = m_nextOffset;
            entry.Length = ComputeRecordLengthInWords(shapeType, dataRow.Geometry);

            m_entries.Add(entry);
            m_entriesById.Add((uint)dataRow.Id, entry);
            // 4 words of record header (number and length) precede the content.
            m_nextOffset += 4 + entry.Length;
        }

        /// <summary>
        /// Length of the whole .shp file: the header and every record with its record header.
        /// </summary>
        public int ComputeShapeFileSizeInWords()
        {
            return m_nextOffset;
        }

        /// <summary>
        /// Writes the .shx file: the header, then offset and length of each record, big-endian.
        /// </summary>
        public void Save()
        {
            using (FileStream stream = m_file.Create())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    ShapeFileHeader.WriteHeader(writer, m_shapeFile.ShapeType, ShapeFileHeader.Length / 2 + 4 * m_entries.Count, m_shapeFile.Extents);
                    foreach (IndexEntry entry in m_entries)
                    {
                        writer.Write(ByteEncoder.GetBigEndian(entry.Offset));
                        writer.Write(ByteEncoder.GetBigEndian(entry.Length));
                    }
                }
            }
        }

        /// <summary>
        /// Content length in words: 2 words of shape type, then the shape data.
        /// </summary>
        private static int ComputeRecordLengthInWords(ShapeType shapeType, AbstractGeometry geometry)
        {
            int bytes;
            switch (shapeType)
            {
                case ShapeType.Point:
                    // type, X, Y
                    bytes = 4 + 16;
                    break;
                case ShapeType.PointZ:
                    // type, X, Y, Z
                    bytes = 4 + 24;
                    break;
                case ShapeType.PolyLine:
                case ShapeType.PolyLineZ:
                    // The writer writes only the type of a geometry that is not a line string.
                    XLineString line = geometry as XLineString;
                    bytes = line == null ? 0 : ComputePolyLength(shapeType == ShapeType.PolyLineZ, 1, line.Vertices.Count);
                    break;
                case ShapeType.Polygon:
                case ShapeType.PolygonZ:
                    XPolygon polygon = geometry as XPolygon;
                    int points = polygon.ExteriorRing.Vertices.Count;
                    foreach (XLineRing ring in polygon.InteriorRings)
                    {
                        points += ring.Vertices.Count;
                    }
                    bytes = ComputePolyLength(shapeType == ShapeType.PolygonZ, polygon.InteriorRings.Count + 1, points);
                    break;
                default:
                    throw new NotSupportedException(string.Format("Writing geometry type {0} is not supported in the current version.", shapeType));
            }
            return bytes / 2;
        }

        /// <summary>
        /// Bytes of a PolyLine or Polygon record: type, box, part and point counts, part indexes,
        /// X/Y pairs; with Z also the Z range and the Z values.
        /// </summary>
        private static int ComputePolyLength(bool withZ, int partCount, int pointCount)
        {
            int bytes = 4 + 32 + 4 + 4 + 4 * partCount + 16 * pointCount;
            if (withZ)
            {
                bytes += 16 + 8 * pointCount;
            }
            return bytes;
        }
    }
}
