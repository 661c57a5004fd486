/*
 * Writes a full shape file set from a feature table: the .shx index, the .shp geometry file, the
 * dBase attribute file and the .prj projection, all named after the given file. Create first feeds
 * every row to the index, which fixes each record's offset and length, and saves it. The .shp
 * header then takes its total size from the index, and each record is written at the offset the
 * index holds for the row's Id. The stream and binary writer fields are open only while Create
 * writes the .shp, and every private write helper writes through them. ShapeType, from the base
 * class, chooses how each geometry is encoded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using VectorData.Geometry;

namespace ShapeFile.Structure
{
    using DataProvider.Features;

    /// <summary>
    /// Creates a complete ShapeFile (geometry, index, attributes and projection)
    /// from a feature data table.
    /// </summary>
    public class ShapeFileWriter : AbstractShapeFile
    {
        private DBaseWriter m_dbWriter = new DBaseWriter();
        private ShapeFileIndex m_shapeFileIndex;
        private BinaryWriter m_shapeFileWriter;
        private FileStream m_shapeFileStream;
        private string m_fileNameWithoutExt;
        private IFeatureDataTable m_dataTable;

        #region Interface methods implementation
        public void Create(string fileName, IFeatureDataTable dataTable, GeoAPI.CoordinateSystems.ICoordinateSystem coord)
        {
            m_dataTable = dataTable;

            // Extents must be set before the header is written; an empty table leaves them null.
            Extents = GetExtent();
            m_fileNameWithoutExt = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
            // Preprocess shape index
            m_shapeFileIndex = new ShapeFileIndex(new FileInfo(m_fileNameWithoutExt + ".shx"), this);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                IFeatureDataRow dataRow = dataTable.Rows[i];
                m_shapeFileIndex.AddFeatureToIndex(ShapeType, dataRow);
            }
            
            m_shapeFileIndex.Save();

            m_shapeFileStream = File.Create(fileName);
            m_shapeFileWriter = new BinaryWriter(m_shapeFileStream);

            try
            {
                // The header goes first; records are written afterwards by seeking to their index
                // offsets.
                ShapeFileHeader.WriteHeader(m_shapeFileWriter, ShapeType, m_shapeFileIndex.ComputeShapeFileSizeInWords(), Extents);
                Save(dataTable);
            }
            finally
            {
                // Closing in finally releases the .shp file even when a record fails; the
                // exception still propagates, so the dBase and projection files are then not
                // written.
                m_shapeFileWriter.Close();
                m_shapeFileStream.Close();
            }

            m_dbWriter.Save(dataTable, m_fileNameWithoutExt);
            // A null coordinate system deletes any existing .prj file instead of writing one.
            ShapeFileProjection.WriteProjection(fileName, coord);
        }

        public DBaseWriter DbWriter
        {
            get { return m_dbWriter; }
        }
        #endregion

        /// <summary>
        /// Closes whichever of the writer and stream exist; both are null until Create opens them.
        /// </summary>
        private void Close()
        {
            if (m_shapeFileWriter != null)
                m_shapeFileWriter.Close();
            if (m_shapeFileStream != null)
                m_shapeFileStream.Close();
        }

        private XBox GetExtent()
        {
            // Joins the boxes of all rows, starting from the first row's box; with no rows the
            // loop never runs and null is returned.
            XBox box = null;
            for (int i = 0; i < m_dataTable.Rows.Count; i++) 
            {
                if (i == 0)
                    box = m_dataTable.Rows[i].Geometry.GetBoundingBox();
                else
                    box = box.Join(m_dataTable.Rows[i].Geometry.GetBoundingBox());
            }
            return box;
        }

        private void WriteHeader(BinaryWriter writer)
        {
            XBox recordExtents = GetExtent();
            // Seeking back to byte zero lets the header overwrite the existing one after records
            // have been written.
            writer.Seek(0, SeekOrigin.Begin);
            ShapeFileHeader.WriteHeader(writer, ShapeType, m_shapeFileIndex.ComputeShapeFileSizeInWords(), recordExtents);
        }

        #region Save

        private void Save(IFeatureDataTable dataTable)
        {
            
            if (dataTable == null)
                throw new ArgumentNullException("feature");

            for (int i= 0; i < dataTable.Rows.Count; i++)
            {
                IFeatureDataRow dataRow = dataTable.Rows[i];
                if (dataRow.Geometry == null)
                {
                    throw new InvalidOperationException("Cannot insert a feature with a null geometry");
                }
                // The row Id is the key into the index, so the index must hold an entry for every
                // Id that appears here.
                uint recordNumber = (uint)dataRow.Id;
                int recordOffsetInWords;
                int recordLengthInWords;

                ShapeFileIndex.IndexEntry entry = m_shapeFileIndex[recordNumber];
                recordOffsetInWords = entry.Offset;
                recordLengthInWords = m_shapeFileIndex[recordNumber].Length;
                writeGeometry(dataRow.Geometry, recordNumber, recordOffsetInWords, recordLengthInWords);
            }
        }

        private void writeGeometry(AbstractGeometry g, uint recordNumber,
            int recordOffsetInWords, int recordLengthInWords)
        {
            // Position the file pointer:
            m_shapeFileStream.Position = recordOffsetInWords * 2;

            // Write the record header:
            // Note that the record number in the Shape file starts at 1 and not at 0!
            recordNumber++;
            // The record header is big-endian, while the record content written by the helpers
            // below is little-endian, as the shapefile format requires.
            m_shapeFileWriter.Write(ByteEncoder.GetBigEndian(recordNumber));
            m_shapeFileWriter.Write(ByteEncoder.GetBigEndian(recordLengthInWords));

            if (g == null)
            {
                m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.Null));
            }
            // Only the point, polyline and polygon types, with and without Z, have a case; every
            // other type throws.
            switch (ShapeType)
            {
                case ShapeType.PointZ:
                    writePoint3D((g as XPoint).Coordinate);
                    break;
                case ShapeType.Point:
                    writePoint((g as XPoint).Coordinate);
                    break;
                case ShapeType.PolyLineZ:
                    if (g is XLineString)
                        writeLineString3D(g as XLineString);
                    break;
                case ShapeType.PolyLine:
                    if (g is XLineString)
                        writeLineString(g as XLineString);

                    break;
                case ShapeType.Polygon:
                    writePolygon(g as XPolygon);
                    break;
                case ShapeType.PolygonZ:
                    writePolygon3D(g as XPolygon);
                    break;
                default:
                    throw new NotSupportedException(string.Format("Writing geometry type {0} is not supported in the current version.", ShapeType));
            }

            m_shapeFileWriter.Flush();
        }
        private void writeCoordinate(double x, double y)
        {
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(x));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(y));
        }
        private void writeCoordinate(double value)
        {
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(value));
        }
        private void writePoint(XCoordinate point)
        {
            // Point content is the type code followed by X and Y; the Z variant adds one more
            // double for Z.
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.Point));
            writeCoordinate(point.X, point.Y);
        }
        private void writePoint3D(XCoordinate point)
        {
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.PointZ));
            writeCoordinate(point.X, point.Y);
            writeCoordinate(point.Z);
        }
        private void writeLineString(XLineString lineString)
        {
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.PolyLine));
            XBox extents = lineString.GetBoundingBox();
            // A single-element parts array holds 0, so the whole vertex list is written as one
            // part starting at the first point.
            int[] parts = new int[1];
            writePolySegments(extents, parts, lineString.Vertices, lineString.Vertices.Count);
        }
        private void writeLineString3D(XLineString lineString)
        {
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.PolyLineZ));
            XBox extents = lineString.GetBoundingBox();
            int[] parts = new int[1];
            writePolySegments3D(extents, parts, lineString.Vertices, lineString.Vertices.Count);
        }
        /// <summary>
        /// Writes the multi-part body: bounding box, part count, point count, the start index of
        /// each part, then X and Y for every point.
        /// </summary>
        private void writePolySegments(XBox extents, int[] parts,
            IList<XCoordinate> points, int pointCount)
        {
            writeBoundingBox(extents);
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(parts.Length));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(pointCount));

            foreach (int part in parts)
            {
                m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(part));
            }

            foreach (XCoordinate point in points)
            {
                writeCoordinate(point.X, point.Y);
            }
        }
        /// <summary>
        /// Same layout as writePolySegments, followed by the Z range and one Z value per point in
        /// the same order as the XY pairs.
        /// </summary>
        private void writePolySegments3D(XBox extents, int[] parts,
            IList<XCoordinate> points, int pointCount)
        {
            writeBoundingBox(extents);
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(parts.Length));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(pointCount));

            foreach (int part in parts)
            {
                m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(part));
            }

            foreach (XCoordinate point in points)
            {
                writeCoordinate(point.X, point.Y);
            }
            // The Z range comes before the Z values.
            writeCoordinate(points.Min(p => p.Z));
            // Min and Max throw InvalidOperationException on an empty point list, so a Z record
            // needs at least one vertex.
            writeCoordinate(points.Max(p => p.Z));
            foreach (XCoordinate point in points)
            {
                writeCoordinate(point.Z);
            }
        }
        private void writePolygon(XPolygon polygon)
        {
            // FixCCW runs before the rings are read, so any change it makes to the rings is what
            // gets written.
            polygon.FixCCW();
            // Combine the rings in one big list with segment indexes:
            int[] parts = new int[polygon.InteriorRings.Count + 1];
            List<XCoordinate> points = new List<XCoordinate>();


            int partCount = 0;
            // Each parts entry is the index in the combined list where a ring starts: an exterior
            // ring of 5 vertices and one hole of 4 give parts [0, 5] and 9 points.
            parts[partCount++] = 0;
            points.AddRange(polygon.ExteriorRing.Vertices);

            foreach (XLineRing ring in polygon.InteriorRings)
            {
                parts[partCount++] = points.Count;
                points.AddRange(ring.Vertices);
            }
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.Polygon));
            writePolySegments(polygon.GetBoundingBox(), parts, points, points.Count);
        }
        private void writePolygon3D(XPolygon polygon)
        {
            // Same ring flattening as writePolygon; only the type code and the Z section written
            // by writePolySegments3D differ.
            polygon.FixCCW();
            // Combine the rings in one big list with segment indexes:
            int[] parts = new int[polygon.InteriorRings.Count + 1];
            List<XCoordinate> points = new List<XCoordinate>();


            int partCount = 0;
            parts[partCount++] = 0;
            points.AddRange(polygon.ExteriorRing.Vertices);

            foreach (XLineRing ring in polygon.InteriorRings)
            {
                parts[partCount++] = points.Count;
                points.AddRange(ring.Vertices);
            }
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian((int)ShapeType.PolygonZ));
            writePolySegments3D(polygon.GetBoundingBox(), parts, points, points.Count);



        }
        private void writeBoundingBox(XBox box)
        {
            // Order is minimum X, minimum Y, maximum X, maximum Y, each a little-endian double.
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(box.Min.X));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(box.Min.Y));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(box.Max.X));
            m_shapeFileWriter.Write(ByteEncoder.GetLittleEndian(box.Max.Y));
        }
        #endregion Write
    }
}
