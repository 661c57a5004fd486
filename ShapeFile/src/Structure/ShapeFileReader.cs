using System;
using System.Collections.Generic;
using System.IO;
using DataProvider.Features;
using GeoAPI.CoordinateSystems;
using VectorData.Geometry;

namespace ShapeFile.Structure
{
    /// <summary>
    /// Reads a ShapeFile: geometries from the .shp file through the offsets of the .shx index,
    /// attributes from the .dbf file and the coordinate system from the .prj file. A feature's Id
    /// is its 0-based record index.
    /// </summary>
    public class ShapeFileReader : AbstractShapeFile
    {
        #region Fields
        private DBaseReader m_dbReader;
        private byte[] m_shapeData;
        // Byte offset of each record's content (after the 8 byte record header).
        private int[] m_recordOffsets;
        private IFeatureDataTable m_baseDataTable;
        private ICoordinateSystem m_coordinateSystem;
        #endregion

        /// <summary>
        /// The .shx, .dbf and .prj files are looked up beside the .shp file under the same name.
        /// dbfEncoding is a dBase language driver byte (see AbstractDBase.Encodings); 0 takes the
        /// one stored in the .dbf file.
        /// </summary>
        public ShapeFileReader(string fileName, byte dbfEncoding)
        {
            FilePath = fileName;
            m_dbReader = new DBaseReader(Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + ".dbf"), dbfEncoding);
        }

        #region Properties
        /// <summary>
        /// Empty table with the attribute columns, valid after Open.
        /// </summary>
        public IFeatureDataTable BaseDataTable
        {
            get { return m_baseDataTable; }
        }

        /// <summary>
        /// Read from the .prj file on Open unless set before; null when there is none.
        /// </summary>
        public ICoordinateSystem CoordinateSystem
        {
            get { return m_coordinateSystem; }
            set { m_coordinateSystem = value; }
        }
        #endregion

        #region Open / Close
        /// <summary>
        /// Loads the files and reads the headers. Opening an open reader does nothing.
        /// </summary>
        public void Open()
        {
            if (m_shapeData != null)
                return;

            m_dbReader.Open();
            m_shapeData = Tools.FileToByteArray(FilePath);
            byte[] index = Tools.FileToByteArray(FileIndexPath);

            ShapeType = (ShapeType)ReadLittleInt(m_shapeData, 32);
            Extents = new XBox(ReadLittleDouble(m_shapeData, 36), ReadLittleDouble(m_shapeData, 44),
                ReadLittleDouble(m_shapeData, 52), ReadLittleDouble(m_shapeData, 60));

            // Each .shx entry is 8 bytes: the record offset and content length in words.
            FeaturesCount = (index.Length - ShapeFileHeader.Length) / 8;
            m_recordOffsets = new int[FeaturesCount];
            for (int i = 0; i < FeaturesCount; i++)
            {
                m_recordOffsets[i] = ByteEncoder.GetBigEndian(BitConverter.ToInt32(index, ShapeFileHeader.Length + 8 * i)) * 2 + 8;
            }

            if (m_coordinateSystem == null)
                m_coordinateSystem = ShapeFileProjection.ParseProjection(FilePath);

            m_baseDataTable = m_dbReader.CreateDataTable();
        }

        /// <summary>
        /// Frees the file data; ShapeType, Extents and CoordinateSystem stay.
        /// </summary>
        public void Close()
        {
            m_shapeData = null;
            m_recordOffsets = null;
            m_dbReader.Close();
        }
        #endregion

        #region Features
        public int GetFeatureCount()
        {
            return FeaturesCount;
        }

        /// <summary>
        /// Empty table with the attribute columns; each call makes a new one.
        /// </summary>
        public IFeatureDataTable CreateDataTable()
        {
            return m_dbReader.CreateDataTable();
        }

        public IFeatureDataRow GetFeature(uint index)
        {
            return GetFeature(index, m_baseDataTable);
        }

        /// <summary>
        /// A new row of the table (not added to it) with the record's geometry and attributes; a
        /// Null shape gives a row without geometry.
        /// </summary>
        public IFeatureDataRow GetFeature(uint index, IFeatureDataTable table)
        {
            IFeatureDataRow row = table.Rows.NewRow();
            row.Id = index;
            row.Geometry = ReadGeometry(m_recordOffsets[index]);
            m_dbReader.ReadValues(index, row);
            return row;
        }
        #endregion

        #region Geometry
        private AbstractGeometry ReadGeometry(int offset)
        {
            ShapeType type = (ShapeType)ReadLittleInt(m_shapeData, offset);
            switch (type)
            {
                case ShapeType.Null:
                    return null;
                case ShapeType.Point:
                    return new XPoint(ReadLittleDouble(m_shapeData, offset + 4), ReadLittleDouble(m_shapeData, offset + 12));
                case ShapeType.PointZ:
                    return new XPoint(ReadLittleDouble(m_shapeData, offset + 4), ReadLittleDouble(m_shapeData, offset + 12), ReadLittleDouble(m_shapeData, offset + 20));
                case ShapeType.PolyLine:
                case ShapeType.PolyLineZ:
                    // XLineString holds one part; further parts are not read.
                    XLineString line = new XLineString();
                    line.Vertices.AddRange(ReadParts(offset, type == ShapeType.PolyLineZ)[0]);
                    return line;
                case ShapeType.Polygon:
                case ShapeType.PolygonZ:
                    // The first ring is the exterior, the others are its holes.
                    List<List<XCoordinate>> rings = ReadParts(offset, type == ShapeType.PolygonZ);
                    XPolygon polygon = new XPolygon();
                    polygon.ExteriorRing.Vertices.AddRange(rings[0]);
                    for (int i = 1; i < rings.Count; i++)
                    {
                        XLineRing hole = new XLineRing();
                        hole.Vertices.AddRange(rings[i]);
                        polygon.InteriorRings.Add(hole);
                    }
                    return polygon;
                default:
                    throw new NotSupportedException(string.Format("Reading geometry type {0} is not supported in the current version.", type));
            }
        }

        /// <summary>
        /// Vertices of each part of a PolyLine or Polygon record: after the type and box come the
        /// part and point counts, the part start indexes, the X/Y pairs and, with Z, the Z range and
        /// the Z values.
        /// </summary>
        private List<List<XCoordinate>> ReadParts(int offset, bool withZ)
        {
            int partCount = ReadLittleInt(m_shapeData, offset + 36);
            int pointCount = ReadLittleInt(m_shapeData, offset + 40);
            int partsStart = offset + 44;
            int pointsStart = partsStart + 4 * partCount;
            int zStart = pointsStart + 16 * pointCount + 16;

            List<List<XCoordinate>> parts = new List<List<XCoordinate>>();
            for (int part = 0; part < partCount; part++)
            {
                int first = ReadLittleInt(m_shapeData, partsStart + 4 * part);
                int end = part + 1 < partCount ? ReadLittleInt(m_shapeData, partsStart + 4 * (part + 1)) : pointCount;
                List<XCoordinate> vertices = new List<XCoordinate>();
                for (int i = first; i < end; i++)
                {
                    XCoordinate vertex = new XCoordinate(ReadLittleDouble(m_shapeData, pointsStart + 16 * i), ReadLittleDouble(m_shapeData, pointsStart + 16 * i + 8));
                    if (withZ)
                        vertex.Z = ReadLittleDouble(m_shapeData, zStart + 8 * i);
                    vertices.Add(vertex);
                }
                parts.Add(vertices);
            }
            return parts;
        }

        private static int ReadLittleInt(byte[] data, int offset)
        {
            return ByteEncoder.GetLittleEndian(BitConverter.ToInt32(data, offset));
        }

        private static double ReadLittleDouble(byte[] data, int offset)
        {
            return ByteEncoder.GetLittleEndian(BitConverter.ToDouble(data, offset));
        }
        #endregion
    }
}
