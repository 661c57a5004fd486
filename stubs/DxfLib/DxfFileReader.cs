// Replacement for the DXF library (DataLoader) written from the project's callers: reading of
// ASCII DXF (group code / value line pairs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DataLoader.Entities;
using DataLoader.Tables;
using DataLoader.Tools;

namespace DataLoader
{
    /// <summary>
    /// Reads the LAYER and LTYPE tables and the ENTITIES section of an ASCII DXF file into a document.
    /// </summary>
    internal class DxfFileReader
    {
        #region Members

        private readonly DxfDocument m_doc;
        private readonly Dictionary<string, Layer> m_layers = new Dictionary<string, Layer>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, LineType> m_lineTypes = new Dictionary<string, LineType>(StringComparer.OrdinalIgnoreCase);
        private List<KeyValuePair<int, string>> m_pairs;
        private int m_pos;

        #endregion

        internal DxfFileReader(DxfDocument doc)
        {
            m_doc = doc;
        }

        internal void Read(string file)
        {
            m_pairs = ReadPairs(Decode(File.ReadAllBytes(file)));
            m_pos = 0;
            while (m_pos < m_pairs.Count)
            {
                if (IsAt("SECTION") && m_pos + 1 < m_pairs.Count && m_pairs[m_pos + 1].Key == 2)
                {
                    string name = m_pairs[m_pos + 1].Value.Trim();
                    m_pos += 2;
                    if (name == "TABLES")
                    {
                        ReadTables();
                    }
                    else if (name == "ENTITIES")
                    {
                        ReadEntities();
                    }
                }
                else
                {
                    m_pos++;
                }
            }
        }

        #region Text of the file

        /// <summary>
        /// Text of the file: UTF-8 from AutoCAD 2007 (AC1021) on, else the code page named by
        /// $DWGCODEPAGE (ANSI_1250, ...), Windows-1252 when there is none.
        /// </summary>
        static string Decode(byte[] bytes)
        {
            string latin = Encoding.GetEncoding(28591).GetString(bytes);
            string[] lines = latin.Split('\n');
            string version = HeaderValue(lines, "$ACADVER");
            string codePage = HeaderValue(lines, "$DWGCODEPAGE");
            Encoding encoding;
            int cp;
            if (version != null && string.CompareOrdinal(version, "AC1021") >= 0)
            {
                encoding = Encoding.UTF8;
            }
            else
            {
                if (codePage == null || !codePage.StartsWith("ANSI_", StringComparison.OrdinalIgnoreCase)
                    || !int.TryParse(codePage.Substring(5), out cp))
                {
                    cp = 1252;
                }
                try
                {
                    encoding = Encoding.GetEncoding(cp);
                }
                catch (Exception)
                {
                    encoding = Encoding.GetEncoding(28591);
                }
            }
            return encoding.GetString(bytes).TrimStart('\uFEFF');
        }

        /// <summary>
        /// Value of a header variable: the line two after its name.
        /// </summary>
        static string HeaderValue(string[] lines, string variable)
        {
            for (int i = 0; i + 2 < lines.Length; i++)
            {
                if (lines[i].Trim() == variable)
                {
                    return lines[i + 2].Trim();
                }
                if (lines[i].Trim() == "ENTITIES")
                {
                    break;
                }
            }
            return null;
        }

        static readonly Regex m_unicode = new Regex(@"\\U\+([0-9A-Fa-f]{4})");

        /// <summary>
        /// Group code / value pairs; \U+XXXX in values become the characters they stand for.
        /// </summary>
        static List<KeyValuePair<int, string>> ReadPairs(string text)
        {
            string[] lines = text.Split('\n');
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                string value = m_unicode.Replace(lines[i + 1].TrimEnd('\r'),
                    m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
                pairs.Add(new KeyValuePair<int, string>(code, value));
                if (code == 0 && value.Trim() == "EOF")
                {
                    break;
                }
            }
            return pairs;
        }

        bool IsAt(string type)
        {
            return m_pairs[m_pos].Key == 0 && m_pairs[m_pos].Value.Trim() == type;
        }

        /// <summary>
        /// The pairs of the record starting at the current 0 pair, up to the next 0 pair, where
        /// reading goes on.
        /// </summary>
        List<KeyValuePair<int, string>> ReadRecord()
        {
            List<KeyValuePair<int, string>> record = new List<KeyValuePair<int, string>>();
            m_pos++;
            while (m_pos < m_pairs.Count && m_pairs[m_pos].Key != 0)
            {
                record.Add(m_pairs[m_pos++]);
            }
            return record;
        }

        static double ToDouble(string value)
        {
            return double.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static int ToInt(string value)
        {
            return int.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Tables

        void ReadTables()
        {
            while (m_pos < m_pairs.Count && !IsAt("ENDSEC"))
            {
                if (IsAt("LAYER"))
                {
                    ReadLayer(ReadRecord());
                }
                else if (IsAt("LTYPE"))
                {
                    foreach (var pair in ReadRecord())
                    {
                        if (pair.Key == 2)
                        {
                            GetLineType(pair.Value);
                        }
                    }
                }
                else
                {
                    m_pos++;
                }
            }
        }

        void ReadLayer(List<KeyValuePair<int, string>> record)
        {
            string name = null, handle = null, lineType = null;
            short color = 7;
            foreach (var pair in record)
            {
                switch (pair.Key)
                {
                    case 2: name = pair.Value; break;
                    case 5: handle = pair.Value.Trim(); break;
                    case 6: lineType = pair.Value; break;
                    // A negative colour marks a layer that is switched off.
                    case 62: color = (short)Math.Abs(ToInt(pair.Value)); break;
                }
            }
            if (name == null)
            {
                return;
            }
            Layer layer = GetLayer(name);
            layer.Handle = handle;
            layer.Color = new AciColor(color);
            if (lineType != null)
            {
                layer.LineType = GetLineType(lineType);
            }
        }

        Layer GetLayer(string name)
        {
            Layer layer;
            if (!m_layers.TryGetValue(name, out layer))
            {
                layer = new Layer(name);
                m_layers.Add(name, layer);
            }
            return layer;
        }

        LineType GetLineType(string name)
        {
            LineType lineType;
            if (!m_lineTypes.TryGetValue(name, out lineType))
            {
                lineType = LineType.FromName(name);
                m_lineTypes.Add(name, lineType);
            }
            return lineType;
        }

        #endregion

        #region Entities

        void ReadEntities()
        {
            while (m_pos < m_pairs.Count && !IsAt("ENDSEC"))
            {
                if (m_pairs[m_pos].Key != 0)
                {
                    m_pos++;
                    continue;
                }
                string type = m_pairs[m_pos].Value.Trim();
                List<KeyValuePair<int, string>> record = ReadRecord();
                switch (type)
                {
                    case "LWPOLYLINE": Add(ReadLwPolyline(record), record); break;
                    case "POLYLINE": Add(ReadPolyline(record), record); break;
                    case "HATCH": Add(ReadHatch(record), record); break;
                    case "LINE": Add(ReadLine(record), record); break;
                    case "TEXT": Add(ReadText(record), record); break;
                    case "ARC": Add(ReadArc(record), record); break;
                    case "CIRCLE": Add(ReadCircle(record), record); break;
                    case "ELLIPSE": Add(ReadEllipse(record), record); break;
                    default: m_doc.Skip(); break;
                }
            }
        }

        /// <summary>
        /// Sets what all entities share (handle, layer, line type, colour, thickness) and adds
        /// the entity to the document. No layer means layer "0", no line type or colour ByLayer.
        /// </summary>
        void Add(EntityObject entity, List<KeyValuePair<int, string>> record)
        {
            string layer = "0";
            foreach (var pair in record)
            {
                switch (pair.Key)
                {
                    case 5: entity.Handle = pair.Value.Trim(); break;
                    case 8: layer = pair.Value; break;
                    case 6: entity.LineType = GetLineType(pair.Value); break;
                    case 62: entity.Color = new AciColor((short)ToInt(pair.Value)); break;
                    case 39: entity.Thickness = (float)ToDouble(pair.Value); break;
                }
            }
            entity.Layer = GetLayer(layer);
            m_doc.Add(entity);
        }

        static Polyline ReadLwPolyline(List<KeyValuePair<int, string>> record)
        {
            List<PolylineVertex> vertexes = new List<PolylineVertex>();
            int flags = 0;
            double x = 0;
            foreach (var pair in record)
            {
                switch (pair.Key)
                {
                    case 70: flags = ToInt(pair.Value); break;
                    case 10: x = ToDouble(pair.Value); break;
                    case 20: vertexes.Add(new PolylineVertex(x, ToDouble(pair.Value))); break;
                    case 42: vertexes[vertexes.Count - 1].Bulge = ToDouble(pair.Value); break;
                }
            }
            return new Polyline(vertexes, (flags & 1) != 0);
        }

        /// <summary>
        /// A POLYLINE with the VERTEX records after it up to SEQEND. Spline frame control
        /// points (vertex flag 16) are left out.
        /// </summary>
        Polyline ReadPolyline(List<KeyValuePair<int, string>> record)
        {
            int flags = 0;
            foreach (var pair in record)
            {
                if (pair.Key == 70)
                {
                    flags = ToInt(pair.Value);
                }
            }
            List<PolylineVertex> vertexes = new List<PolylineVertex>();
            while (m_pos < m_pairs.Count && IsAt("VERTEX"))
            {
                double x = 0, y = 0, bulge = 0;
                int vertexFlags = 0;
                foreach (var pair in ReadRecord())
                {
                    switch (pair.Key)
                    {
                        case 10: x = ToDouble(pair.Value); break;
                        case 20: y = ToDouble(pair.Value); break;
                        case 42: bulge = ToDouble(pair.Value); break;
                        case 70: vertexFlags = ToInt(pair.Value); break;
                    }
                }
                if ((vertexFlags & 16) == 0)
                {
                    PolylineVertex vertex = new PolylineVertex(x, y);
                    vertex.Bulge = bulge;
                    vertexes.Add(vertex);
                }
            }
            if (m_pos < m_pairs.Count && IsAt("SEQEND"))
            {
                ReadRecord();
            }
            return new Polyline(vertexes, (flags & 1) != 0);
        }

        /// <summary>
        /// A HATCH with its boundary paths: the vertexes of polyline paths (edge paths are
        /// stepped over) and the handle of each path's source entity.
        /// </summary>
        static Hatch ReadHatch(List<KeyValuePair<int, string>> r)
        {
            Hatch hatch = new Hatch();
            int i = 0;
            while (i < r.Count && r[i].Key != 91) i++;
            int paths = i < r.Count ? ToInt(r[i++].Value) : 0;
            for (int p = 0; p < paths; p++)
            {
                while (i < r.Count && r[i].Key != 92) i++;
                if (i >= r.Count) break;
                int flags = ToInt(r[i++].Value);
                Hatch.Boundary boundary = new Hatch.Boundary();
                if ((flags & 2) != 0)
                {
                    bool hasBulge = false;
                    int count = 0;
                    for (; i < r.Count && r[i].Key != 93; i++)
                    {
                        if (r[i].Key == 72) hasBulge = ToInt(r[i].Value) != 0;
                        if (r[i].Key == 73) hatch.IsClosed = ToInt(r[i].Value) != 0;
                    }
                    if (i < r.Count) count = ToInt(r[i++].Value);
                    for (int v = 0; v < count && i + 1 < r.Count; v++)
                    {
                        PolylineVertex vertex = new PolylineVertex(ToDouble(r[i].Value), ToDouble(r[i + 1].Value));
                        i += 2;
                        if (hasBulge && i < r.Count && r[i].Key == 42)
                        {
                            vertex.Bulge = ToDouble(r[i++].Value);
                        }
                        boundary.Vertexes.Add(vertex);
                    }
                }
                else
                {
                    int edges = r[i].Key == 93 ? ToInt(r[i++].Value) : 0;
                    for (int e = 0; e < edges && i < r.Count; e++)
                    {
                        i = SkipEdge(r, i);
                    }
                }
                if (i < r.Count && r[i].Key == 97)
                {
                    int sources = ToInt(r[i++].Value);
                    for (int s = 0; s < sources && i < r.Count && r[i].Key == 330; s++, i++)
                    {
                        if (s == 0)
                        {
                            boundary.Parent = r[i].Value.Trim();
                        }
                    }
                }
                hatch.Boundaries.Add(boundary);
            }
            return hatch;
        }

        /// <summary>
        /// Index after the edge starting at i (group 72 = 1 line, 2 arc, 3 ellipse, 4 spline).
        /// </summary>
        static int SkipEdge(List<KeyValuePair<int, string>> r, int i)
        {
            int type = ToInt(r[i++].Value);
            switch (type)
            {
                case 1: return i + 4;
                case 2: return i + 6;
                case 3: return i + 8;
            }
            // spline: 94 degree, 73 rational, 74 periodic, 95 knots, 96 control points, then
            // the knots (40), the control points (10, 20 and 42 when rational) and, from
            // AutoCAD 2010 on, 97 fit points (11, 21) and the tangents (12, 22, 13, 23).
            bool rational = false;
            int knots = 0, points = 0;
            for (; i < r.Count && r[i].Key != 40; i++)
            {
                if (r[i].Key == 73) rational = ToInt(r[i].Value) != 0;
                if (r[i].Key == 95) knots = ToInt(r[i].Value);
                if (r[i].Key == 96) points = ToInt(r[i].Value);
            }
            i += knots + points * (rational ? 3 : 2);
            if (i + 1 < r.Count && r[i].Key == 97 && (r[i + 1].Key == 11 || r[i + 1].Key == 12))
            {
                i += 1 + ToInt(r[i].Value) * 2;
                if (i < r.Count && r[i].Key == 12) i += 4;
            }
            return i;
        }

        static Line ReadLine(List<KeyValuePair<int, string>> record)
        {
            double[] c = Values(record, 10, 20, 30, 11, 21, 31);
            Line line = new Line();
            line.StartPoint = new Vector3(c[0], c[1], c[2]);
            line.EndPoint = new Vector3(c[3], c[4], c[5]);
            return line;
        }

        static Arc ReadArc(List<KeyValuePair<int, string>> record)
        {
            double[] c = Values(record, 10, 20, 30, 40, 50, 51);
            Arc arc = new Arc();
            arc.Center = new Vector3(c[0], c[1], c[2]);
            arc.Radius = c[3];
            arc.StartAngle = c[4];
            arc.EndAngle = c[5];
            return arc;
        }

        static Circle ReadCircle(List<KeyValuePair<int, string>> record)
        {
            double[] c = Values(record, 10, 20, 30, 40);
            Circle circle = new Circle();
            circle.Center = new Vector3(c[0], c[1], c[2]);
            circle.Radius = c[3];
            return circle;
        }

        /// <summary>
        /// ELLIPSE: 11/21/31 is the end of the major axis from the centre, 40 the ratio of the
        /// minor to the major axis, 41/42 the start and end parameters in radians.
        /// </summary>
        static Ellipse ReadEllipse(List<KeyValuePair<int, string>> record)
        {
            double[] c = Values(record, 10, 20, 30, 11, 21, 31, 40, 41, 42);
            bool hasEnd = record.Exists(pair => pair.Key == 42);
            Ellipse ellipse = new Ellipse();
            ellipse.Center = new Vector3(c[0], c[1], c[2]);
            ellipse.MajorAxis = Math.Sqrt(c[3] * c[3] + c[4] * c[4] + c[5] * c[5]);
            ellipse.MinorAxis = ellipse.MajorAxis * c[6];
            ellipse.StartAngle = c[7] * 180 / Math.PI;
            ellipse.EndAngle = (hasEnd ? c[8] : 2 * Math.PI) * 180 / Math.PI;
            return ellipse;
        }

        /// <summary>
        /// TEXT: 72 is the horizontal (0 left, 1 centre, 2 right, 3 aligned, 4 middle, 5 fit)
        /// and 73 the vertical alignment (0 baseline, 1 bottom, 2 middle, 3 top). Left on the
        /// baseline, aligned and fit texts stand at 10/20/30, the others at 11/21/31.
        /// </summary>
        static Text ReadText(List<KeyValuePair<int, string>> record)
        {
            double[] c = Values(record, 10, 20, 30, 11, 21, 31, 40, 50, 72, 73);
            string value = "";
            foreach (var pair in record)
            {
                if (pair.Key == 1) value = pair.Value;
            }
            int horizontal = (int)c[8], vertical = (int)c[9];
            if (horizontal == 3 || horizontal == 5)
            {
                horizontal = vertical = 0;
            }
            else if (horizontal == 4)
            {
                horizontal = 1;
                vertical = 2;
            }
            bool atFirst = (horizontal == 0 && vertical == 0) || !record.Exists(pair => pair.Key == 11);
            Text text = atFirst
                ? new Text(value, new Vector3(c[0], c[1], c[2]), (float)c[6])
                : new Text(value, new Vector3(c[3], c[4], c[5]), (float)c[6]);
            text.Rotation = (float)c[7];
            text.Alignment = (TextAlignment)((3 - vertical) * 3 + horizontal);
            return text;
        }

        /// <summary>
        /// Values of the given group codes in the record (the last one of each), 0 when missing.
        /// </summary>
        static double[] Values(List<KeyValuePair<int, string>> record, params int[] codes)
        {
            double[] values = new double[codes.Length];
            foreach (var pair in record)
            {
                int k = Array.IndexOf(codes, pair.Key);
                if (k >= 0)
                {
                    values[k] = ToDouble(pair.Value);
                }
            }
            return values;
        }

        #endregion
    }
}
