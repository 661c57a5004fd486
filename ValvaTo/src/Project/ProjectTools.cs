using System;
using GisRenderer;
using System.Xml;
using System.Drawing;

using System.Globalization;
using VectorData;
using VectorData.Enums;
using GisRenderer.Layer;
using ValvaTo.Modules;


namespace ValvaTo.Project
{
    /// <summary>
    /// Vstupní bod a obecné paramatery pro natavování komponent z projektového souboru.
    /// </summary>
    public static class ProjectTools
    {

		/// <summary>
		/// Passing false ignores user overrides of en-US, so files always use '.' for decimals and
		/// ',' for groups whatever the machine culture.
		/// </summary>
		static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US", false).NumberFormat;
        
	    public static NumberFormatInfo NumberFormat
        {
		    get { return numberFormat_EnUS; }
        }

        #region Data types

		/// <summary>
        /// Converts a type to human-readable string C# code.
		/// </summary>
		public static string ColumnValueTypeToString(Type type)
		{
            // Seven numeric types map to short codes; any other type, e.g. bool or decimal,
            // becomes "string" and reads back as string.
            if (type == typeof(double))
			{
				return "double";
			}
            if (type == typeof(float))
            {
                return "float";
            }
            if (type == typeof(float))
            {
                return "single";
            }
            if (type == typeof(long))
            {
                return "long";
            }
            if (type == typeof(int))
            {
                return "int";
            }
            if (type == typeof(short))
            {
                return "short";
            }
            if (type == typeof(byte))
            {
                return "byte";
            }

            return "string";
		}

        /// <summary>
        /// Converts a human-readable string C# code to a type.
        /// </summary>
        public static Type ParseValueTypeToString(string code)
        {
            // The match is case-sensitive; an unknown code or null falls through to string.
            switch (code)
			{
                case "double":
				{
					return typeof(double);
				}
                case "float":
                {
                    return typeof(float);
                }
                case "single":
                {
                    return typeof(float);
                }
                case "long":
                {
                    return typeof(long);
                }
                case "int":
                {
                    return typeof(int);
                }
                case "byte":
                {
                    return typeof(byte);
                }
                case "short":
                {
                    return typeof(short);
                }
            }
            return typeof(string);
        }

        /// <summary>
        /// Converts a human-readable string .Net type name .NET type name.
        /// </summary>
        public static Type ParseValueTypeToStringNet(string code)
        {
            // Compares with full names such as "System.Double", ignoring case; a null code throws
            // NullReferenceException.
            if (code.Equals(typeof(double).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(double);
            }
            if (code.Equals(typeof(float).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(float);
            }
            if (code.Equals(typeof(float).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(float);
            }
            if (code.Equals(typeof(long).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(long);
            }
            if (code.Equals(typeof(int).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(int);
            }
            if (code.Equals(typeof(byte).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(byte);
            }
            if (code.Equals(typeof(short).ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return typeof(short);
            }
            return typeof(string);
        }

        #endregion

        #region XML attributes

        /// <summary>
        /// Returns the color specified by the XML attribute named whose name is specified by the parameter Attr.
        /// </summary>
        /// <param name="Node">node, to which the attribute belongs</param>
        /// <param name="Attr">attribure name</param>
        /// <returns>Color</returns>
        public static Color GetAttributeColor(XmlNode Node, String Attr)
        {
            // A missing or unreadable value falls back to opaque black.
            return GetAttributeColor(Node, Attr, Color.FromKnownColor(KnownColor.Black));
        }

        /// <summary>
        /// Returns the color specified by the XML attribute named whose name is specified by the parameter Attr.
        /// </summary>
        /// <param name="Node">node, to which the attribute belongs</param>
        /// <param name="Attr">attribure name</param>
        /// <param name="def">default value</param>
        /// <returns>Color</returns>
        public static Color GetAttributeColor(XmlNode Node, String Attr, Color def)
        {
            string value = GetAttribute(Node, Attr);
            // An empty or missing attribute returns def.
            if (!string.IsNullOrEmpty(value))
            {
                // Every '#' is removed, so "#80FF0000" and "80FF0000" read the same.
                value = value.Replace("#", "");
                // Only eight hex digits in AARRGGBB order are read; six-digit or other lengths
                // return def. Non-hex characters throw FormatException.
                if (value.Length == 8)
                {
                    int a = Convert.ToInt32(value.Substring(0, 2), 16);
                    int r = Convert.ToInt32(value.Substring(2, 2), 16);
                    int g = Convert.ToInt32(value.Substring(4, 2), 16);
                    int b = Convert.ToInt32(value.Substring(6, 2), 16);
                    // "#80FF0000" gives a=128, r=255, g=0, b=0: half-transparent red.
                    return Color.FromArgb(a, r, g, b);
                }
            }
            return def;
        }
		
		public static  bool ExistAttribute(XmlNode Node, String Attr)
		{
			// True even when the attribute is present but empty, which GetAttribute cannot tell
			// apart from missing.
			return Node.Attributes[Attr] != null;
		}
	

		/// <summary>
		/// Returns the attribute value.
		/// </summary>
		/// <param name="Node">entity, node to which the attribute belongs</param>
		/// <param name="Attr">name</param>
		/// <returns>value</returns>
		public static string GetAttribute(XmlNode Node, string Attr)
		{
			// Node must not be null and must have attributes; otherwise this line throws
			// NullReferenceException.
			if (Node.Attributes[Attr] == null)
				return "";
			else
			{
				return Node.Attributes[Attr].Value;			
			}
		}

        /// <summary>
        /// Returns the attribute value.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <param name="defaultValue">Default value, if attribute do not exist.</param>
        /// <returns>value</returns>
        public static string GetAttribute(XmlNode Node, string Attr, string defaultValue)
        {
            // Unlike the two-argument overload, a present but empty attribute returns "" rather
            // than defaultValue.
            if (Node.Attributes[Attr] == null)
                return defaultValue;
            else
            {
                return Node.Attributes[Attr].Value;
            }
        }

        /// <summary>
        /// Returns the node value.
        /// </summary>
        /// <param name="Node">correspondent node</param>
        /// <returns>value</returns>
        public static string GetElementValue(XmlNode node, string defaultValue)
        {
            // Null node and empty text both return defaultValue.
            if (node == null || string.IsNullOrEmpty(node.InnerText))
            {
                return defaultValue;
            }
            else
            {
                return node.InnerText;
            }
        }

        /// <summary>
        /// Returns the node value as double.
        /// </summary>
        /// <param name="Node">correspondent node</param>
        /// <returns>value</returns>
        public static double GetElementValueDouble(XmlNode node, double defaultValue)
        {

            // Non-empty text must parse in en-US form, otherwise FormatException or
            // OverflowException is thrown.
            if (node == null || string.IsNullOrEmpty(node.InnerText))
                return defaultValue;
            else
                return Double.Parse(node.InnerText, NumberFormat);
        }

        /// <summary>
        /// Returns the node value as int.
        /// </summary>
        /// <param name="Node">correspondent node</param>
        /// <returns>value</returns>
        public static Int32 GetElementValueInt(XmlNode node, Int32 defaultValue)
        {
            if (node == null || string.IsNullOrEmpty(node.InnerText))
                return defaultValue;
            else
                return Int32.Parse(node.InnerText, NumberFormat);
        }

        /// <summary>
        /// Returns the node value as long.
        /// </summary>
        /// <param name="Node">correspondent node</param>
        /// <returns>value</returns>
        public static Int64 GetElementValueLong(XmlNode node, Int64 defaultValue)
        {
            if (node == null || string.IsNullOrEmpty(node.InnerText))
                return defaultValue;
            else
                return Int64.Parse(node.InnerText, NumberFormat);
        }

        /// <summary>
        /// Returns the attribute value as byte.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static Byte GetAttributeByte(XmlNode Node, string Attr, Byte defValue)
        {
            // Values outside 0 to 255 throw OverflowException; a present but empty value throws
            // FormatException.
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Byte.Parse(tmp, NumberFormat);
            }
        }

        /// <summary>
        /// Returns the attribute value as Int16.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static Int16 GetAttributeShort(XmlNode Node, string Attr, Int16 defValue)
        {
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Int16.Parse(tmp, NumberFormat);
            }
        }

        /// <summary>
        /// Returns the attribute value as int.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
		public static Int32		GetAttributeInt(XmlNode Node, string Attr, Int32 defValue)
		{
			// Only a missing attribute gives defValue; an empty or non-numeric value throws.
			if (Node.Attributes[Attr] == null)
				return defValue;
			else
			{
				string	tmp = Node.Attributes[Attr].Value;
				return Int32.Parse(tmp, NumberFormat);			
			}
		}

        /// <summary>
        /// Returns the attribute value as long.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static Int64 GetAttributeLong(XmlNode Node, string Attr, Int64 defValue)
        {
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Int64.Parse(tmp, NumberFormat);
            }
        }

        /// <summary>
        /// Returns the attribute value as double.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static double GetAttributeDouble(XmlNode Node, string Attr, double defValue)
        {
            // Parsed with en-US rules, so "1.5" reads as 1.5 and "1,5" as 15 because ',' counts as
            // a group separator.
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Double.Parse(tmp, NumberFormat);
            }
        }

        /// <summary>
        /// Returns the attribute value as single.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static Single GetAttributeSingle(XmlNode Node, string Attr, Single defValue)
        {
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Single.Parse(tmp, NumberFormat);
            }
        }


        /// <summary>
        /// Returns the attribute value as WidthTypes.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static WidthTypes GetAttributeWidthType(XmlNode Node, string Attr, WidthTypes defValue)
        {
            string tmp = GetAttribute(Node, Attr);
            if (string.IsNullOrEmpty(tmp))
            {
                return defValue;
            }

            // Only exactly "m" means meters; any other non-empty value, including "M", means
            // pixels.
            if (tmp == "m")
            {
                return WidthTypes.Meter;
            }
            else
            {
                return WidthTypes.Pixel;
            }
        }

        /// <summary>
        /// Returns the attribute value as float.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static float GetAttributeFloat(XmlNode Node, string Attr, float defValue)
        {
            if (Node.Attributes[Attr] == null)
                return defValue;
            else
            {
                string tmp = Node.Attributes[Attr].Value;
                return Single.Parse(tmp, NumberFormat);
            }
        }

        /// <summary>
        ///  Returns the attribute value as bool.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>
        /// <returns>value</returns>
        public static bool GetAttributeBoolean(XmlNode Node, string Attr)
		{
			string	tmp = GetAttribute(Node, Attr);
			// "true" in any letter case or "1" is true; anything else, including a missing
			// attribute, is false.
			return (tmp.ToUpper() == "TRUE" || tmp == "1");
		}

        /// <summary>
        ///  Returns the attribute value as bool.
        /// </summary>
        /// <param name="Node">entity, node to which the attribute belongs</param>
        /// <param name="Attr">name</param>	
        /// <param name="def">default value</param>
        /// <returns>value</returns>
        public static bool GetAttributeBoolean(XmlNode Node, string Attr, bool def)
        {
            string tmp = GetAttribute(Node, Attr);
            // Only a missing or empty attribute gives def; any other unrecognised text gives
            // false.
            if (string.IsNullOrEmpty(tmp))
            {
                return def;
            }
            return (tmp.ToUpper() == "TRUE" || tmp == "1");
        }
        #endregion

        #region XmlDocument section
        /// <summary>
        /// Returns document node value by xpath, if node do not exist then default value is returned.
        /// </summary>
        public static string GetElementValue(XmlNode doc, string xmlPath, string defaultValue)
        {
            XmlNode node = doc.SelectSingleNode(xmlPath);
            // A node that exists with empty text returns "", not defaultValue.
            if (node != null)
            {
                return node.InnerText;
            }
            return defaultValue;
        }

        public static Pen GetElementValue(XmlNode node, string xmlPath, Pen defaultPen)
        {
            if (node != null)
            {
                XmlNode xn = node.SelectSingleNode(xmlPath);
                if (xn != null)
                {
                    // Width defaults to 1 and colour to opaque black when their attributes are
                    // missing.
                    float width = GetAttributeFloat(xn, "width", 1);
                    Color color = GetAttributeColor(xn, "color");

                    // A new Pen on each hit; when nothing is found the same defaultPen instance is
                    // returned, so disposing the result may dispose the default.
                    return new Pen(color, width);
                }
            }
            return defaultPen;
        }

        public static Brush GetElementValue(XmlNode node, string xmlPath, Brush defaultBrush)
        {
            if (node != null)
            {
                XmlNode xn = node.SelectSingleNode(xmlPath);
                if (xn != null)
                {
                    Color color = GetAttributeColor(xn, "color");
                    // A new brush on each hit; otherwise the caller's defaultBrush instance comes
                    // back unchanged.
                    return new SolidBrush(color);
                }
            }
            return defaultBrush;
        }

        public static Font GetElementValue(XmlNode node, string xmlPath, Font defaultFont)
        {
            if (node != null)
            {
                XmlNode xfont = node.SelectSingleNode(xmlPath);
                if (xfont != null)
                {
                    string name = GetAttribute(xfont, "name");
                    // Size defaults to 10 and each style flag to false when missing.
                    float size = GetAttributeFloat(xfont, "size", 10);
                    bool bold = GetAttributeBoolean(xfont, "bold");
                    bool italic = GetAttributeBoolean(xfont, "italic");
                    bool underline = GetAttributeBoolean(xfont, "underline");
                    bool strikeout = GetAttributeBoolean(xfont, "strikeout");

                    // Regular is zero, so OR-ing it adds nothing; bold and italic together give
                    // Bold | Italic.
                    FontStyle style = FontStyle.Regular;
                    style |= bold ? FontStyle.Bold : FontStyle.Regular;
                    style |= italic ? FontStyle.Italic : FontStyle.Regular;
                    style |= underline ? FontStyle.Underline : FontStyle.Regular;
                    style |= strikeout ? FontStyle.Strikeout : FontStyle.Regular;

                    // A missing name attribute passes an empty family name.
                    return new Font(name, size, style);
                }
            }
            return defaultFont;
        }
        #endregion // XmlDocument
    }
}
