/*
 * Extends XmlDocument with attribute readers that return a caller-supplied default when an
 * attribute is absent. The int and bool overloads read through the string overload and treat an
 * empty value as missing.
 */
using System;
using System.Xml;
using System.Globalization;

namespace VeldaZa.Xml
{
    public class XmlDocumentEx : XmlDocument
    {

        public String GetAttribute(XmlNode node, string attribute, string defaultValue)
        {
            if (node.Attributes[attribute] != null)
            {
                return node.Attributes[attribute].Value;
            }
            return defaultValue;
        }

        public int GetAttribute(XmlNode node, string attribute, int defaultValue)
        {
            string sVal = GetAttribute(node, attribute, "");
            if (String.IsNullOrEmpty(sVal))
            {
                return defaultValue;
            }

            int val = defaultValue;
            // use TryParse to avoid infinite exception loop in debug mode
            if (int.TryParse(sVal, out val))
            {
                return val;
            }
            return defaultValue;
        }

        public bool GetAttribute(XmlNode Node, string Attr, bool def)
        {
            string sVal = GetAttribute(Node, Attr, "");
            if (String.IsNullOrEmpty(sVal))
            {
                return def;
            }
            // TRUE in any letter case, or exactly 1, gives true; any other non-empty value, such
            // as yes, gives false.
            return (sVal.ToUpper() == "TRUE" || sVal == "1");
        }

        internal static NumberFormatInfo numberFormat_EnUS = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

    }
}
