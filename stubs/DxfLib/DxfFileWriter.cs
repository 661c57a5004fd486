// Replacement for the DXF library (DataLoader) written from the project's callers: writing of
// ASCII DXF for AutoCAD 2000 (AC1015).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DataLoader.Entities;
using DataLoader.Header;
using DataLoader.Tables;
using DataLoader.Tools;

namespace DataLoader
{
    /// <summary>
    /// Writes a document as an AutoCAD 2000 DXF file: header, tables (viewport, line types,
    /// layers, text style, application id, block records), model and paper space blocks, the
    /// polylines (LWPOLYLINE), hatches (solid HATCH) and texts (TEXT), and the root dictionary.
    /// </summary>
    internal class DxfFileWriter
    {
        #region Members

        private readonly DxfDocument m_doc;
        private readonly HashSet<string> m_handles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private int m_nextHandle = 1;
        private int m_maxHandle;
        private TextWriter m_writer;
        /// <summary>Code page of the file: Central European (Czech, Slovak, Polish, ...).</summary>
        private readonly Encoding m_encoding = Encoding.GetEncoding(1250);

        #endregion

        internal DxfFileWriter(DxfDocument doc)
        {
            m_doc = doc;
        }

        internal void Write(string file, DxfVersion version)
        {
            // Layers in order of first use; layer "0" always exists.
            List<Layer> layers = new List<Layer>();
            foreach (EntityObject entity in m_doc.Entities)
            {
                if (entity.Layer != null && !layers.Contains(entity.Layer))
                {
                    layers.Add(entity.Layer);
                }
            }
            Layer layer0 = layers.Find(l => l.Name == "0");
            if (layer0 == null)
            {
                layer0 = new Layer("0");
                layers.Insert(0, layer0);
            }

            List<LineType> lineTypes = new List<LineType> { LineType.ByBlock, LineType.ByLayer, LineType.Continuous };
            List<LineType> used = layers.ConvertAll(l => l.LineType);
            foreach (EntityObject entity in m_doc.Entities) used.Add(entity.LineType);
            foreach (LineType lineType in used)
            {
                if (lineType != null && !lineTypes.Exists(t => string.Equals(t.Name, lineType.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    lineTypes.Add(lineType);
                }
            }

            // Handles given by the caller are kept; everything else gets unused ones.
            foreach (Layer layer in layers) Reserve(layer.Handle);
            foreach (EntityObject entity in m_doc.Entities) Reserve(entity.Handle);

            StringWriter body = new StringWriter(CultureInfo.InvariantCulture);
            m_writer = body;
            string modelSpace = WriteTablesAndBlocks(layers, lineTypes);
            Group(0, "SECTION");
            Group(2, "ENTITIES");
            foreach (EntityObject entity in m_doc.Entities)
            {
                WriteEntity(entity, modelSpace, layer0);
            }
            Group(0, "ENDSEC");
            WriteObjects();
            Group(0, "EOF");

            using (StreamWriter writer = new StreamWriter(file, false, m_encoding))
            {
                m_writer = writer;
                WriteHeader();
                writer.Write(body.ToString());
            }
        }

        #region Handles

        void Reserve(string handle)
        {
            int value;
            if (!string.IsNullOrEmpty(handle) && int.TryParse(handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                m_handles.Add(handle);
                m_maxHandle = Math.Max(m_maxHandle, value);
            }
        }

        string NewHandle()
        {
            string handle;
            do
            {
                handle = (m_nextHandle++).ToString("X");
            }
            while (m_handles.Contains(handle));
            Reserve(handle);
            return handle;
        }

        string HandleOf(string handle)
        {
            return string.IsNullOrEmpty(handle) ? NewHandle() : handle;
        }

        #endregion

        #region Groups

        void Group(int code, string value)
        {
            m_writer.Write(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            m_writer.Write("\r\n");
            m_writer.Write(Escape(value));
            m_writer.Write("\r\n");
        }

        void Group(int code, double value)
        {
            Group(code, value.ToString("0.0##############", CultureInfo.InvariantCulture));
        }

        void Group(int code, int value)
        {
            Group(code, value.ToString(CultureInfo.InvariantCulture));
        }

        void Point(int code, double x, double y, double z)
        {
            Group(code, x);
            Group(code + 10, y);
            Group(code + 20, z);
        }

        /// <summary>
        /// Characters outside the file's code page are written as \U+XXXX, as AutoCAD does.
        /// </summary>
        string Escape(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c < 128 || m_encoding.GetString(m_encoding.GetBytes(new[] { c })) == c.ToString())
                    sb.Append(c);
                else
                    sb.AppendFormat("\\U+{0:X4}", (int)c);
            }
            return sb.ToString();
        }

        #endregion

        #region Sections

        void WriteHeader()
        {
            double[] e = Extents();
            Group(0, "SECTION");
            Group(2, "HEADER");
            Group(9, "$ACADVER");
            Group(1, "AC1015");
            Group(9, "$DWGCODEPAGE");
            Group(3, "ANSI_1250");
            Group(9, "$INSBASE");
            Point(10, 0, 0, 0);
            Group(9, "$EXTMIN");
            Point(10, e[0], e[1], 0);
            Group(9, "$EXTMAX");
            Point(10, e[2], e[3], 0);
            Group(9, "$HANDSEED");
            Group(5, (m_maxHandle + 1).ToString("X"));
            Group(0, "ENDSEC");
            Group(0, "SECTION");
            Group(2, "CLASSES");
            Group(0, "ENDSEC");
        }

        /// <summary>
        /// Writes the TABLES and BLOCKS sections; returns the handle of the model space block record.
        /// </summary>
        string WriteTablesAndBlocks(List<Layer> layers, List<LineType> lineTypes)
        {
            Group(0, "SECTION");
            Group(2, "TABLES");

            // The active viewport opens on CenterX/CenterY, tall enough for the drawing's extents.
            double[] e = Extents();
            double width = e[2] - e[0], height = e[3] - e[1];
            string table = BeginTable("VPORT", 1);
            BeginRecord("VPORT", table, "AcDbViewportTableRecord", "*Active");
            Point(10, 0, 0, 0);
            Group(11, 1.0);
            Group(21, 1.0);
            Group(12, m_doc.CenterX);
            Group(22, m_doc.CenterY);
            Group(40, height > 0 ? height : 1.0);
            Group(41, height > 0 && width > 0 ? width / height : 1.0);
            Group(0, "ENDTAB");

            table = BeginTable("LTYPE", lineTypes.Count);
            foreach (LineType lineType in lineTypes)
            {
                BeginRecord("LTYPE", table, "AcDbLinetypeTableRecord", lineType.Name);
                Group(3, lineType.Description);
                Group(72, 65);
                Group(73, lineType.Segments.Length);
                double total = 0;
                foreach (double segment in lineType.Segments) total += Math.Abs(segment);
                Group(40, total);
                foreach (double segment in lineType.Segments)
                {
                    Group(49, segment);
                    Group(74, 0);
                }
            }
            Group(0, "ENDTAB");

            table = BeginTable("LAYER", layers.Count);
            foreach (Layer layer in layers)
            {
                layer.Handle = HandleOf(layer.Handle);
                BeginRecord("LAYER", table, "AcDbLayerTableRecord", layer.Name, layer.Handle);
                Group(62, layer.Color.Index);
                Group(6, (layer.LineType ?? LineType.Continuous).Name);
            }
            Group(0, "ENDTAB");

            table = BeginTable("STYLE", 1);
            BeginRecord("STYLE", table, "AcDbTextStyleTableRecord", "Standard");
            Group(40, 0.0);
            Group(41, 1.0);
            Group(3, "txt");
            Group(0, "ENDTAB");

            BeginTable("VIEW", 0);
            Group(0, "ENDTAB");
            BeginTable("UCS", 0);
            Group(0, "ENDTAB");

            table = BeginTable("APPID", 1);
            BeginRecord("APPID", table, "AcDbRegAppTableRecord", "ACAD");
            Group(0, "ENDTAB");

            BeginTable("DIMSTYLE", 0);
            Group(100, "AcDbDimStyleTable");
            Group(0, "ENDTAB");

            table = BeginTable("BLOCK_RECORD", 2);
            string modelSpace = NewHandle();
            BeginRecord("BLOCK_RECORD", table, "AcDbBlockTableRecord", "*Model_Space", modelSpace);
            string paperSpace = NewHandle();
            BeginRecord("BLOCK_RECORD", table, "AcDbBlockTableRecord", "*Paper_Space", paperSpace);
            Group(0, "ENDTAB");
            Group(0, "ENDSEC");

            Group(0, "SECTION");
            Group(2, "BLOCKS");
            WriteBlock("*Model_Space", modelSpace);
            WriteBlock("*Paper_Space", paperSpace);
            Group(0, "ENDSEC");
            return modelSpace;
        }

        string BeginTable(string name, int count)
        {
            string handle = NewHandle();
            Group(0, "TABLE");
            Group(2, name);
            Group(5, handle);
            Group(330, "0");
            Group(100, "AcDbSymbolTable");
            Group(70, count);
            return handle;
        }

        void BeginRecord(string type, string table, string subclass, string name, string handle = null)
        {
            Group(0, type);
            Group(5, handle ?? NewHandle());
            Group(330, table);
            Group(100, "AcDbSymbolTableRecord");
            Group(100, subclass);
            Group(2, name);
            Group(70, 0);
        }

        void WriteBlock(string name, string blockRecord)
        {
            Group(0, "BLOCK");
            Group(5, NewHandle());
            Group(330, blockRecord);
            Group(100, "AcDbEntity");
            Group(8, "0");
            Group(100, "AcDbBlockBegin");
            Group(2, name);
            Group(70, 0);
            Point(10, 0, 0, 0);
            Group(3, name);
            Group(1, "");
            Group(0, "ENDBLK");
            Group(5, NewHandle());
            Group(330, blockRecord);
            Group(100, "AcDbEntity");
            Group(8, "0");
            Group(100, "AcDbBlockEnd");
        }

        void WriteObjects()
        {
            string root = NewHandle(), groups = NewHandle();
            Group(0, "SECTION");
            Group(2, "OBJECTS");
            Group(0, "DICTIONARY");
            Group(5, root);
            Group(330, "0");
            Group(100, "AcDbDictionary");
            Group(281, 1);
            Group(3, "ACAD_GROUP");
            Group(350, groups);
            Group(0, "DICTIONARY");
            Group(5, groups);
            Group(330, root);
            Group(100, "AcDbDictionary");
            Group(281, 1);
            Group(0, "ENDSEC");
        }

        #endregion

        #region Entities

        void WriteEntity(EntityObject entity, string owner, Layer layer0)
        {
            string type = entity is Polyline ? "LWPOLYLINE" : entity is Hatch ? "HATCH" : entity is Text ? "TEXT" : null;
            if (type == null)
            {
                throw new NotSupportedException(entity.GetType().Name + " entities are not saved.");
            }
            entity.Handle = HandleOf(entity.Handle);
            Group(0, type);
            Group(5, entity.Handle);
            Group(330, owner);
            Group(100, "AcDbEntity");
            Group(8, (entity.Layer ?? layer0).Name);
            if (entity.LineType != null && entity.LineType != LineType.ByLayer)
            {
                Group(6, entity.LineType.Name);
            }
            if (entity.Color.Index != AciColor.ByLayer)
            {
                Group(62, entity.Color.Index);
            }

            if (entity is Polyline)
            {
                Polyline polyline = (Polyline)entity;
                Group(100, "AcDbPolyline");
                Group(90, polyline.Vertexes.Count);
                Group(70, polyline.IsClosed ? 1 : 0);
                if (polyline.Thickness != 0)
                {
                    Group(39, polyline.Thickness);
                }
                foreach (PolylineVertex vertex in polyline.Vertexes)
                {
                    Group(10, vertex.Location.X);
                    Group(20, vertex.Location.Y);
                    if (vertex.Bulge != 0)
                    {
                        Group(42, vertex.Bulge);
                    }
                }
            }
            else if (entity is Hatch)
            {
                WriteHatch((Hatch)entity);
            }
            else
            {
                WriteText((Text)entity);
            }
        }

        /// <summary>
        /// A solid fill; each boundary is a polyline path, the first one marked external.
        /// </summary>
        void WriteHatch(Hatch hatch)
        {
            Group(100, "AcDbHatch");
            Point(10, 0, 0, 0);
            Point(210, 0, 0, 1);
            Group(2, "SOLID");
            Group(70, 1);
            Group(71, 0);
            Group(91, hatch.Boundaries.Count);
            for (int b = 0; b < hatch.Boundaries.Count; b++)
            {
                Hatch.Boundary boundary = hatch.Boundaries[b];
                bool hasBulge = boundary.Vertexes.Exists(v => v.Bulge != 0);
                Group(92, b == 0 ? 3 : 2);
                Group(72, hasBulge ? 1 : 0);
                Group(73, hatch.IsClosed ? 1 : 0);
                Group(93, boundary.Vertexes.Count);
                foreach (PolylineVertex vertex in boundary.Vertexes)
                {
                    Group(10, vertex.Location.X);
                    Group(20, vertex.Location.Y);
                    if (hasBulge)
                    {
                        Group(42, vertex.Bulge);
                    }
                }
                if (string.IsNullOrEmpty(boundary.Parent))
                {
                    Group(97, 0);
                }
                else
                {
                    Group(97, 1);
                    Group(330, boundary.Parent);
                }
            }
            Group(75, 0);
            Group(76, 1);
            Group(98, 0);
        }

        /// <summary>
        /// TEXT; any alignment but left on the baseline also gives the alignment point (11), the
        /// point the text is aligned to.
        /// </summary>
        void WriteText(Text text)
        {
            int horizontal = (int)text.Alignment % 3;
            int vertical = 3 - (int)text.Alignment / 3;
            Group(100, "AcDbText");
            Point(10, text.BasePoint.X, text.BasePoint.Y, text.BasePoint.Z);
            Group(40, text.Height);
            Group(1, text.Value);
            if (text.Rotation != 0)
            {
                Group(50, text.Rotation);
            }
            if (horizontal != 0)
            {
                Group(72, horizontal);
            }
            if (horizontal != 0 || vertical != 0)
            {
                Point(11, text.BasePoint.X, text.BasePoint.Y, text.BasePoint.Z);
            }
            Group(100, "AcDbText");
            if (vertical != 0)
            {
                Group(73, vertical);
            }
        }

        /// <summary>
        /// Smallest and largest X and Y (minX, minY, maxX, maxY) of the polylines, hatches and
        /// texts; zeros for an empty drawing.
        /// </summary>
        double[] Extents()
        {
            double[] e = { double.MaxValue, double.MaxValue, double.MinValue, double.MinValue };
            Action<double, double> add = (x, y) =>
            {
                e[0] = Math.Min(e[0], x);
                e[1] = Math.Min(e[1], y);
                e[2] = Math.Max(e[2], x);
                e[3] = Math.Max(e[3], y);
            };
            foreach (EntityObject entity in m_doc.Entities)
            {
                if (entity is Polyline)
                    ((Polyline)entity).Vertexes.ForEach(v => add(v.Location.X, v.Location.Y));
                else if (entity is Hatch)
                    ((Hatch)entity).Boundaries.ForEach(b => b.Vertexes.ForEach(v => add(v.Location.X, v.Location.Y)));
                else if (entity is Text)
                    add(((Text)entity).BasePoint.X, ((Text)entity).BasePoint.Y);
            }
            return e[0] > e[2] ? new double[4] : e;
        }

        #endregion
    }
}
