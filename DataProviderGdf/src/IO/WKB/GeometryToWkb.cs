/*
 * Turns geometries into a byte array laid out like well-known binary, and packs or unpacks their
 * display attributes (text labels, point symbols, fill brushes, pens) as separate versioned binary
 * blobs. Write emits one byte-order byte. WriteGeometry then writes a type word and dispatches on
 * the runtime type to shape-specific overloads, which share WriteCoordinate, WriteUInt32 and
 * WriteDouble so counts and coordinates follow that byte order. Attribute blobs use BinaryWriter's
 * own layout and start with a version byte. Each Read method reads that byte first, then the
 * fields in the order its Write counterpart emits them. Null or DBNull input leaves the geometry
 * untouched.
 */
using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using VectorData.Geometry;

namespace DataProviderGdf.IO.WKB
{
    public static class GeometryToWkb
    {
        /// <summary>
        /// Uses little-endian (Ndr) order, so the first byte of the result is 1, the value of Ndr
        /// in WkbByteOrder.
        /// </summary>
        public static byte[] Write(AbstractGeometry g)
        {
            return Write(g, WkbByteOrder.Ndr);
        }

        /// <summary>
        /// Throws on null before allocating. The order byte goes first, then the geometry body.
        /// ToArray is called after the writer's using block has flushed and closed the stream,
        /// which MemoryStream still allows. A geometry that fails IsValid yields just the one order
        /// byte.
        /// </summary>
        internal static byte[] Write(AbstractGeometry g, WkbByteOrder wkbByteOrder)
        {
            if (g == null)
                throw new ArgumentNullException("g");

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    writer.Write((byte) wkbByteOrder);
                    WriteGeometry(g, writer, wkbByteOrder);
                }

                var buff = ms.ToArray();
                return buff;
            }
        }

        private static void WriteType(AbstractGeometry geometry, BinaryWriter writer,
										WkbByteOrder byteOrder)
        {

			// The type word is the numeric value of GeometryType. A value of 0 is rejected instead
			// of being written.
			uint shapeType = (uint)geometry.GeometryType;

			if (shapeType == 0)
            {
                throw new ArgumentException("Invalid Geometry Type");
            }
            WriteUInt32(shapeType, writer, byteOrder);
        }
        private static void WriteGeometry(AbstractGeometry geometry, BinaryWriter bWriter,
                                          WkbByteOrder byteOrder)
        {
            // An invalid geometry is skipped silently: no type word and no body are written, and
            // no error reaches the caller.
            if (!geometry.IsValid())
                return;

            // The type word precedes every body, so a reader can choose the layout from it.
            WriteType(geometry, bWriter, byteOrder);

            // The type checks run in this order and the first match wins. Each 'as' cast picks the
            // matching overload at compile time, so these calls go to shape-specific writers
            // rather than back into this method.
            if (geometry is XPoint)
            {
                WritePoint(geometry as XPoint, bWriter, byteOrder);
                return;
            }
            if (geometry is XLineString)
            {
                WriteGeometry(geometry as XLineString, bWriter, byteOrder);
                return;
            }
            if (geometry is XLineRing)
            {
                WriteGeometry(geometry as XLineRing, bWriter, byteOrder);
                return;
            }
            if (geometry is XPolygon)
            {
                WriteGeometry(geometry as XPolygon, bWriter, byteOrder);
                return;
            }
            if (geometry is XPolygonGeneral)
            {
                WriteGeometry(geometry as XPolygonGeneral, bWriter, byteOrder);
                return;
            }
            if (geometry is XLineSpline)
            {
                WriteGeometry(geometry as XLineSpline, bWriter, byteOrder);
                return;
            }
            if (geometry is XPolygonCircle)
            {
                WriteGeometry(geometry as XPolygonCircle, bWriter, byteOrder);
                return;
            }
            if (geometry is XPolygonEllipse)
            {
                WriteGeometry(geometry as XPolygonEllipse, bWriter, byteOrder);
                return;
            }
            if (geometry is XGeometryGroup)
            {
                WriteGeometry(geometry as XGeometryGroup, bWriter, byteOrder);
                return;
            }
            // Any other subclass is rejected here, after its type word has already been written to
            // the stream.
            throw new ArgumentException("Invalid Geometry Type");
        }

        /// <summary>
        /// Always writes three doubles, X, Y, then Z. Each coordinate therefore takes 24 bytes,
        /// even for flat data.
        /// </summary>
        private static void WriteCoordinate(XCoordinate coordinate, BinaryWriter writer,
                                            WkbByteOrder byteOrder)
        {
            WriteDouble(coordinate.X, writer, byteOrder);
            WriteDouble(coordinate.Y, writer, byteOrder);
            WriteDouble(coordinate.Z, writer, byteOrder);
        }

        private static void WritePoint(XPoint point, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            WriteCoordinate(point.Coordinate, writer, byteOrder);
        }

        private static void WriteGeometry(XLineString ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // The count word precedes the vertices, and a reader relies on PointCount matching the
            // number of Vertices enumerated below.
            WriteUInt32((uint)ls.PointCount, writer, byteOrder);
            foreach (var coordinate in ls.Vertices)
            {
                WriteCoordinate(coordinate, writer, byteOrder);
            }
        }
        private static void WriteGeometry(XLineSpline ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // The tension value comes before the count, unlike the plain line-string layout.
            WriteDouble(ls.Tense, writer, byteOrder);
            WriteUInt32((uint)ls.PointCount, writer, byteOrder);
            foreach (var coordinate in ls.Vertices)
            {
                WriteCoordinate(coordinate, writer, byteOrder);
            }
        }
        private static void WriteGeometry(XPolygonCircle ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // A circle is its center coordinate plus the radius as one double, 32 bytes in all.
            WriteCoordinate(ls.Center, writer, byteOrder);
            WriteDouble(ls.Radius, writer, byteOrder);
        }
        private static void WriteGeometry(XPolygonEllipse ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // An ellipse is three coordinates: center, then the horizontal and vertical radius
            // points, 72 bytes.
            WriteCoordinate(ls.Center, writer, byteOrder);
            WriteCoordinate(ls.RadiusPointH, writer, byteOrder);
            WriteCoordinate(ls.RadiusPointV, writer, byteOrder);
        }
        private static void WriteGeometry(XGeometryGroup ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            byte[] buff;
            // Both names are UTF-8 bytes with an int length prefix. BinaryWriter writes these
            // lengths in its own little-endian form, whatever byteOrder is.
            buff = Encoding.UTF8.GetBytes(ls.GroupDefinition.LibraryGroup.Library.Name);
            writer.Write(buff.Length);
            writer.Write(buff);

            // A null definition name is written as length 0 with no bytes.
            buff = Encoding.UTF8.GetBytes(ls.GroupDefinition.Name ?? "");
            writer.Write(buff.Length);
            writer.Write(buff);
            
            // Placement follows: center and scale as full coordinates, then rotation as one
            // double.
            WriteCoordinate(ls.GroupCenter, writer, byteOrder);
            WriteCoordinate(ls.GroupScale, writer, byteOrder);
            WriteDouble(ls.GroupRotation, writer, byteOrder);
        }
        
        private static void WriteGeometry(XLineRing ls, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // Rings are always stored closed. An open ring with 4 vertices gets count 5, with
            // StartPoint repeated after the last vertex. A closed ring is written as is.
            if (ls.IsClosed)
            {
                WriteUInt32((uint)ls.PointCount, writer, byteOrder);
                foreach (var coordinate in ls.Vertices)
                {
                    WriteCoordinate(coordinate, writer, byteOrder);
                }
            }
            else
            {
                WriteUInt32((uint)(ls.PointCount + 1), writer, byteOrder);
                foreach (var coordinate in ls.Vertices)
                {
                    WriteCoordinate(coordinate, writer, byteOrder);
                }
                WriteCoordinate(ls.StartPoint, writer, byteOrder);
            }

        }

        private static void WriteGeometry(XPolygon poly, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // The ring count includes the exterior ring, so 2 holes give 3. Rings go straight to
            // the XLineRing writer, so they carry no type word of their own.
            var ringCount = poly.InteriorRings.Count + 1;
            WriteUInt32((uint)ringCount, writer, byteOrder);
            WriteGeometry(poly.ExteriorRing, writer, byteOrder);
            foreach (XLineRing r in poly.InteriorRings)
            {
                WriteGeometry(r, writer, byteOrder);
            }
        }

        private static void WriteGeometry(XPolygonGeneral poly, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            int ringCount = poly.InteriorRings.Count + 1;
            WriteUInt32((uint)ringCount, writer, byteOrder);
            // Here the rings are cast to AbstractGeometry, which routes them through the
            // dispatching WriteGeometry. Each ring is therefore preceded by its own type word and
            // may be any shape that method handles.
            WriteGeometry((AbstractGeometry)poly.ExteriorRing, writer, byteOrder);
            foreach (AbstractRegionGeometry r in poly.InteriorRings)
            {
                WriteGeometry((AbstractGeometry)r, writer, byteOrder);
            }
        }

        private static byte[] WritePointData(AbstractGeometry g)
        {
            var point = g as XPoint;
            // Returns null for non-points and for points whose symbol data is switched off, so the
            // caller has no blob to store.
            if (point == null || !point.SymbolWrapper.UsePointData)
            {
                return null;
            }

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    // The header is version 2, then block type 2. ReadPointData requires both
                    // before it reads the symbol fields.
                    writer.Write((byte)2);
                    writer.Write((byte)2);

                    // ReadPointData reads these three values back with ReadSingle in this same
                    // order.
                    writer.Write(point.SymbolWrapper.PointSymbolPxMScale);
                    writer.Write(point.SymbolWrapper.PointSymbolScale);
                    writer.Write(point.SymbolWrapper.PointSymbolRotation);
                    writer.Write((int)point.SymbolWrapper.SymbolSizeType);

                    // Same encoding as WriteString: int 0 for null or empty, otherwise the UTF-8
                    // byte length and the bytes.
                    if (string.IsNullOrEmpty(point.SymbolWrapper.PointSymbolFromFile))
                    {
                        writer.Write(0); // Nullpointer
                    }
                    else
                    {
                        var stringBuff = Encoding.UTF8.GetBytes(point.SymbolWrapper.PointSymbolFromFile);
                        writer.Write(stringBuff.Length);
                        writer.Write(stringBuff);
                    }
                }
                var retBytes = ms.ToArray();
                return retBytes;
            }
        }

        /// <summary>
        /// Fills g.TextData from a blob made by WriteTextWrapper. Null, DBNull or a null geometry
        /// change nothing. The object is cast to byte[], so a cell value of any other type throws.
        /// </summary>
        public static void ReadTextData(AbstractGeometry g, object bytes)
        {
            if (bytes == null || bytes is DBNull
                || g == null)
            {
                return;
            }
            using (var ms = new MemoryStream((byte[])bytes))
            {
                using (var reader = new BinaryReader(ms))
                {
                    var version = reader.ReadByte();
                    // With version 0 nothing more is read, and UseTextData keeps its value.
                    if (version >= 1)
                    {
                        // text data
                        g.TextData.TextAlignment = reader.ReadInt32();
                        g.TextData.TextHeight = reader.ReadSingle();
                        g.TextData.TextHeightType = (VectorData.Enums.WidthTypes)reader.ReadInt32();
                        // Colors are stored as 32-bit ARGB ints.
                        g.TextData.TextColor = System.Drawing.Color.FromArgb(reader.ReadInt32());
                        var fontFamilie = ReadString(reader);
                        var fontsize = reader.ReadSingle();
                        var fontstyle = reader.ReadInt32();
                        // The Font is rebuilt from the family, size and style written by
                        // WriteTextWrapper.
                        g.TextData.TextFont = new System.Drawing.Font(fontFamilie, fontsize, (System.Drawing.FontStyle)fontstyle);
                        g.TextData.Text = ReadString(reader);
                        g.TextData.UseTextFromColumn = ReadString(reader);
                        g.TextData.TextAngle = reader.ReadSingle();
                        g.TextData.ShowOnlyText = reader.ReadBoolean();

                        // The offset is optional. It is read only while bytes remain, so a blob
                        // that ends here still loads.
                        if (reader.BaseStream.Length > reader.BaseStream.Position)
                        {
                            double x = reader.ReadDouble();
                            double y = reader.ReadDouble();
                            double z = reader.ReadDouble();

                            // An all-zero offset is how WriteTextWrapper stores a null Offset, so
                            // it leaves Offset as it was.
                            if (x!= 0 || y != 0 || z != 0)
                            {
                                g.TextData.Offset = new XPoint(x, y, z);
                            }
                        }

                        // Set only after all version-1 fields have been read.
                        g.TextData.UseTextData = true;
                    }
                    // Version 2 appends the border flag, the border and background colors, and the
                    // shadow flag, in that order.
                    if (version >= 2)
                    {
                        //new in version 2
                        g.TextData.Border = reader.ReadBoolean();
                        g.TextData.BorderColor = System.Drawing.Color.FromArgb(reader.ReadInt32());
                        g.TextData.BackgroundColor = System.Drawing.Color.FromArgb(reader.ReadInt32());

                        g.TextData.BorderShadow = reader.ReadBoolean();
                    }
                }
            }
        }

        /// <summary>
        /// Always writes version 2. Returns null for a null geometry or when UseTextData is false.
        /// </summary>
        public static byte[] WriteTextWrapper(AbstractGeometry g)
        {
            byte[] returnBytes;

            if (g != null && g.TextData.UseTextData)
            {

                using (var ms = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(ms))
                    {
                        writer.Write((byte)2);

                        // text data
                        writer.Write(g.TextData.TextAlignment);
                        writer.Write(g.TextData.TextHeight);
                        writer.Write((int)g.TextData.TextHeightType);
                        writer.Write(g.TextData.TextColor.ToArgb());
                        // A missing font is written as Tahoma, size 10, style 0, so ReadTextData
                        // always has a family, size and style to read.
                        if (g.TextData.TextFont == null)
                        {
                            WriteString(writer, "Tahoma");
                            writer.Write(10.0f);
                            writer.Write(0);
                        }
                        else
                        {
                            WriteString(writer, g.TextData.TextFont.FontFamily.Name);
                            writer.Write(g.TextData.TextFont.Size);
                            writer.Write((int)g.TextData.TextFont.Style);
                        }
                        WriteString(writer, g.TextData.Text);
                        WriteString(writer, g.TextData.UseTextFromColumn);
                        writer.Write(g.TextData.TextAngle);
                        writer.Write(g.TextData.ShowOnlyText);
                        // The offset is always written as three values, 0 when Offset is null.
                        // ReadTextData reads them as doubles and treats all zeros as no offset.
                        writer.Write((g.TextData.Offset == null) ? 0 : g.TextData.Offset.X);
                        writer.Write((g.TextData.Offset == null) ? 0 : g.TextData.Offset.Y);
                        writer.Write((g.TextData.Offset == null) ? 0 : g.TextData.Offset.Z);

                        //new in version 2
                        writer.Write(g.TextData.Border);
                        writer.Write(g.TextData.BorderColor.ToArgb());
                        writer.Write(g.TextData.BackgroundColor.ToArgb());

                        writer.Write(g.TextData.BorderShadow);
                    }
                    returnBytes = ms.ToArray();

                }

            }
            else
            {
                returnBytes = null;
            }
            return returnBytes;
         }

        /// <summary>
        /// Points get symbol data and every other geometry gets brush data. Either path returns
        /// null when unused, and ReadBrush splits the same way.
        /// </summary>
        public static byte[] WriteBrush(AbstractGeometry g)
        {
            if (g is XPoint)
            {
                return WritePointData(g);
            }

            return WriteBrushData(g);
        }

        private static byte[] WriteBrushData(AbstractGeometry g)
        {
            // Only region geometries with UseBrush set produce a blob.
            var geometry = g as AbstractRegionGeometry;
            if (geometry == null || !geometry.BrushWrapper.UseBrush)
            {
                return null;
            }

            byte[] retBytes;

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    writer.Write((byte)2); // Version 
                    // Block type 1 marks brush data. ReadBrushData ignores blobs with any other
                    // type.
                    writer.Write((byte)1);

                    writer.Write(geometry.BrushWrapper.FillBrushStyle);
                    writer.Write(geometry.BrushWrapper.FillBrushColor.ToArgb());
                    writer.Write(geometry.BrushWrapper.BackgroundBrushColor.ToArgb());

                    // The bitmap path ends the blob. Null and empty both become length 0.
                    WriteString(writer, geometry.BrushWrapper.BitmapFromFile);
                }
                retBytes = ms.ToArray();
            }
            return retBytes;
        }

        /// <summary>
        /// The prefix is the UTF-8 byte count, not the character count: "Ä" gives prefix 2, then
        /// two bytes.
        /// </summary>
        private static void WriteString(BinaryWriter bw, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                bw.Write(0);
                return;
            }

            var stringBuff = Encoding.UTF8.GetBytes(text);
            bw.Write(stringBuff.Length);
            bw.Write(stringBuff);
        }

        private static string ReadString(BinaryReader reader)
        {
            // A length of 0 or less returns null, so null and empty strings both read back as
            // null.
            var textLength = reader.ReadInt32();
            if (textLength > 0)
            {
                var buff = reader.ReadBytes(textLength);
                return Encoding.UTF8.GetString(buff);
            }

            return null;
        }

        private static void ReadPointData(AbstractGeometry g, object bytes)
        {
            var point = g as XPoint;
            if(bytes == null || bytes is DBNull || point == null)
            {
                return;
            }
            using (var ms = new MemoryStream((byte[])bytes))
            {
                using (var reader = new BinaryReader(ms))
                {
                    var version = reader.ReadByte();
                    // Anything other than version 2 with block type 2 is ignored, and UsePointData
                    // keeps its value.
                    if (version == 2)
                    {
                        var blockDataType = reader.ReadByte();
                        if (blockDataType == 2)
                        {
                            point.SymbolWrapper.PointSymbolPxMScale = reader.ReadSingle();
                            point.SymbolWrapper.PointSymbolScale = reader.ReadSingle();
                            point.SymbolWrapper.PointSymbolRotation = reader.ReadSingle();
                            point.SymbolWrapper.SymbolSizeType = (VectorData.Enums.WidthTypes)reader.ReadInt32();
                            point.SymbolWrapper.PointSymbolFromFile = ReadString(reader);
                            point.SymbolWrapper.UsePointData = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors WriteBrush, so the blob is read by the same branch that wrote it.
        /// </summary>
        public static void ReadBrush(AbstractGeometry g, object bytes)
        {
            if (g is XPoint)
            {
                ReadPointData(g, bytes);
                return;
            }

            ReadBrushData(g, bytes);
        }
        
        private static void ReadBrushData(AbstractGeometry g, object bytes)
        {
            var geometry = g as AbstractRegionGeometry;
            if (bytes == null || bytes is DBNull || geometry == null)
            {
                return;
            }
            using (var ms = new MemoryStream((byte[])bytes))
            {
                using (var reader = new BinaryReader(ms))
                {
                    var version = reader.ReadByte();
                    // Requires version 2 and block type 1, the header WriteBrushData writes.
                    if (version == 2)
                    {
                        var blockDataType = reader.ReadByte();
                        if (blockDataType == 1)
                        {
                            geometry.BrushWrapper.FillBrushStyle = reader.ReadInt32();
                            geometry.BrushWrapper.FillBrushColor = System.Drawing.Color.FromArgb(reader.ReadInt32());
                            geometry.BrushWrapper.BackgroundBrushColor = System.Drawing.Color.FromArgb(reader.ReadInt32());
                            geometry.BrushWrapper.BitmapFromFile = ReadString(reader);
                            geometry.BrushWrapper.UseBrush = true;
                        }
                    }
                }
            }
        }

        public static byte[] WritePen(AbstractGeometry g)
        {
            // Returns null unless g is a line geometry with UsePen set. Unlike the brush and point
            // blobs, no block type byte follows the version.
            var geometry = g as AbstractLineGeometry;
            if (geometry == null || !geometry.PenWrapper.UsePen)
            {
                return null;
            }

            byte[] retBytes;

            using (var ms = new MemoryStream())
            {
                using (var writer = new BinaryWriter(ms))
                {
                    writer.Write((byte)2); // Version 

                    writer.Write((int)geometry.PenWrapper.DashType);

                    writer.Write((int)geometry.PenWrapper.StartCap);
                    writer.Write((int)geometry.PenWrapper.EndCap);
                    writer.Write((int)geometry.PenWrapper.LineJoin);

                    writer.Write(geometry.PenWrapper.LineWidthType);
                    // Width is narrowed to float, the size ReadPen reads.
                    writer.Write((float)geometry.PenWrapper.Width);
                    writer.Write(geometry.PenWrapper.Color.ToArgb());

                    WriteString(writer, geometry.PenWrapper.BitmapFromFile);
                    // BitmapWidth is the last field, and ReadPen reads it only when the version is
                    // above 1.
                    writer.Write((float)geometry.PenWrapper.BitmapWidth);
                }
                retBytes = ms.ToArray();
            }
            return retBytes;
        }

        public static void ReadPen(AbstractGeometry g, object bytes)
        {
            var ls = g as AbstractLineGeometry;
            if (bytes == null || bytes is DBNull || ls == null)
            {
                return;
            }
            using (var ms = new MemoryStream((byte[])bytes))
            {
                using (var reader = new BinaryReader(ms))
                {
                    // The version only decides whether BitmapWidth is read. Every other field is
                    // read in WritePen's order for any version.
                    var version = reader.ReadByte();
                    ls.PenWrapper.DashType = reader.ReadInt32();
                    ls.PenWrapper.StartCap = (LineCap)reader.ReadInt32();
                    ls.PenWrapper.EndCap = (LineCap)reader.ReadInt32();
                    ls.PenWrapper.LineJoin = (LineJoin)reader.ReadInt32();
                    ls.PenWrapper.LineWidthType = reader.ReadInt32();
                    ls.PenWrapper.Width = reader.ReadSingle();
                    ls.PenWrapper.Color = System.Drawing.Color.FromArgb(reader.ReadInt32());
                    ls.PenWrapper.BitmapFromFile = ReadString(reader);
                    if (version > 1)
                    {
                        ls.PenWrapper.BitmapWidth = reader.ReadSingle();
                    }
                    // Marks the pen in use only after all fields have been read.
                    ls.PenWrapper.UsePen = true;
                }
            }
        }

        private static void WriteUInt32(uint value, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // For Xdr the value goes through ByteEncoder's big-endian call, otherwise through its
            // little-endian call, matching the order byte written by Write.
            if (byteOrder == WkbByteOrder.Xdr)
            {
                writer.Write(ByteEncoder.GetBigEndian(value));
            }
            else
            {
                writer.Write(ByteEncoder.GetLittleEndian(value));
            }
        }

        private static void WriteDouble(double value, BinaryWriter writer, WkbByteOrder byteOrder)
        {
            // Same byte-order choice as WriteUInt32, applied to 8-byte doubles.
            if (byteOrder == WkbByteOrder.Xdr)
            {
                writer.Write(ByteEncoder.GetBigEndian(value));
            }
            else
            {
                writer.Write(ByteEncoder.GetLittleEndian(value));
            }
        }
    }
}
