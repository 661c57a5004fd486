/*
 * Writes project XML through typed helpers on top of XmlTextWriter, turning enums, numbers,
 * colors, pens, brushes and fonts into attribute text. Numeric overloads format through
 * ProjectTools.NumberFormat. Other values go through the string overload, which drops null or
 * empty strings. Each WriteSimpleElement method opens, fills and closes one element, and writes
 * nothing when its input is null. WriteStartElement with a color is different: it leaves its
 * element open so the caller can add children and close it.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Drawing;
using VectorData.Enums;
using GisRenderer.Layer;

namespace ValvaTo.Project
{
    public class XmlTextWriterEx : XmlTextWriter
    {
        /// <summary>
        /// The stream is always written as UTF-8; no other encoding can be chosen here.
        /// </summary>
        public XmlTextWriterEx(Stream stream)
            : base(stream, Encoding.UTF8)
        {
        }

        public void WriteAttribute(string name, LayerType type)
        {
            WriteAttributeString(name, type.ToString());
        }

        public void WriteAttribute(string name, long value)
        {
            WriteAttributeString(name, value.ToString(ProjectTools.NumberFormat));
        }

        /// <summary>
        /// Sends a boxed value to a typed overload by its runtime type. C# overload resolution
        /// widens byte and short to the int overload and float to the double overload, so a byte 5
        /// is written exactly like an int 5. Any other type is written through ToString and the
        /// string overload, and a null value writes no attribute.
        /// </summary>
        public void WriteAttributeObj(string name, object value)
        {
            if (value != null)
            {
                if (value is byte)
                {
                    WriteAttribute(name, (byte)value);
                }
                else if (value is short)
                {
                    WriteAttribute(name, (short)value);
                }
                else if (value is int)
                {
                    WriteAttribute(name, (int)value);
                }
                else if (value is long)
                {
                    WriteAttribute(name, (long)value);
                }
                else if (value is Single)
                {
                    WriteAttribute(name, (float)value);
                }
                else if (value is Single)
                {
                    WriteAttribute(name, (float)value);
                }
                else if (value is double)
                {
                    WriteAttribute(name, (double)value);
                }
                else
                {
                    WriteAttribute(name, value.ToString());
                }
            }
        }

        public void WriteAttribute(string name, int value)
        {
            WriteAttributeString(name, value.ToString(ProjectTools.NumberFormat));
        }

        public void WriteAttribute(string name, double value)
        {
            WriteAttributeString(name, value.ToString(ProjectTools.NumberFormat));
        }

        public void WriteAttribute(string name, bool value)
        {
            // Writes lowercase literals, the form XML Schema booleans use, rather than the True or
            // False that bool.ToString gives.
            WriteAttributeString(name, value ? "true" : "false");
        }

        public void WriteAttribute(string name, string value)
        {
            // Null or empty values are skipped, so the file never gets an empty attribute from
            // this overload.
            if (!string.IsNullOrEmpty(value))
            {
                WriteAttributeString(name, value);
            }
        }

        public void WriteAttribute(string name, WidthTypes widthType)
        {
            // Only Meters maps to m; every other WidthTypes value is written as px.
            WriteAttributeString(name, widthType == WidthTypes.Meters ? "m" : "px");
        }

        public void WriteAttribute(string name, Color color)
        {
            // Builds #AARRGGBB with alpha first and pads each single hex digit with a zero.
            // Example: A 255, R 0, G 128, B 10 gives FF, 0, 80 and A, which become #FF00800A.
            string a = color.A.ToString("X");
            string r = color.R.ToString("X");
            string g = color.G.ToString("X");
            string b = color.B.ToString("X");

            string colorHtml = "#" + 
                (a.Length == 1 ? "0" + a : a) + 
                (r.Length == 1 ? "0" + r : r) +
                (g.Length == 1 ? "0" + g : g) +
                (b.Length == 1 ? "0" + b : b);

            WriteAttributeString(name, colorHtml);
        }

        public void WriteSimpleElement(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                WriteStartElement(name);
                WriteValue(value);
                WriteEndElement();
            }
        }

        public void WriteSimpleElement(string name, Pen pen)
        {
            if(pen != null)
            {
                WriteStartElement(name);
                // Pen.Width is a float, so it is written through the double overload.
                WriteAttribute("width", pen.Width);
                WriteAttribute("color", pen.Color);
                WriteEndElement();
            }
        }

        /// <summary>
        /// Leaves the element open; the caller must write any content and then call
        /// WriteEndElement.
        /// </summary>
        public void WriteStartElement(string name, Color color, float width, WidthTypes widthType)
        {
            WriteStartElement(name);
            WriteAttribute("width", width);
            WriteAttribute("color", color);
            WriteAttribute("width-unit", widthType);
        }

        public void WriteSimpleElement(string name, Brush brush)
        {
            // Only SolidBrush is stored; any other brush, and null, writes nothing.
            if (brush is SolidBrush)
            {
                SolidBrush solidBrush = brush as SolidBrush;
                WriteStartElement(name);
                WriteAttribute("color", solidBrush.Color);
                WriteEndElement();
            }
        }
        public void WriteSimpleElement(string name, Font font, float textHeight, WidthTypes textHeightType)
        {
            if (font != null)
            {
                WriteStartElement(name);
                WriteAttribute("name", font.Name);
                WriteAttribute("size", font.Size);
                // Style flags are written only when true, so a missing attribute stands for false.
                if (font.Bold)
                {
                    WriteAttribute("bold", true);
                }
                if (font.Italic)
                {
                    WriteAttribute("italic", true);
                }
                if (font.Strikeout)
                {
                    WriteAttribute("strikeout", true);
                }
                if (font.Underline)
                {
                    WriteAttribute("underline", true);
                }
                // The text height and its unit are stored next to the font size; the overload
                // below leaves them out.
                WriteAttribute("height", textHeight);
                WriteAttribute("height-unit", textHeightType);
                WriteEndElement();
            }
        }

        public void WriteSimpleElement(string name, Font font)
        {
            if (font != null)
            {
                WriteStartElement(name);
                WriteAttribute("name", font.Name);
                WriteAttribute("size", font.Size);
                if (font.Bold)
                {
                    WriteAttribute("bold", true);
                }
                if (font.Italic)
                {
                    WriteAttribute("italic", true);
                }
                if (font.Strikeout)
                {
                    WriteAttribute("strikeout", true);
                }
                if (font.Underline)
                {
                    WriteAttribute("underline", true);
                }
                WriteEndElement();
            }
        }
    }
}
