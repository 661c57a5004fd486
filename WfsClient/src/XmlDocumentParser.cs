/*
 * Static XPath helpers that turn query results into strings, string arrays, booleans and numbers.
 * GetString and the typed readers all go through GetStrings and take the first match. Each returns
 * an empty value or the caller's default, not an exception, when nothing matches or parsing fails.
 */
using System;
using System.Xml.XPath;
using System.Xml;
using System.Collections;
using System.Globalization;

namespace WfsClient.WFS
{
    public abstract class XmlDocumentParser
    {
        /// <summary>
        /// The private constructor together with abstract keeps the type from being instantiated or
        /// subclassed from outside.
        /// </summary>
        private XmlDocumentParser()
        { }
        /// <summary>
        /// Returns each matched node's string value in document order; an element's value is all of
        /// its descendant text joined, and no match gives an empty array.
        /// </summary>
        internal static string[] GetStrings(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            ArrayList arr = new ArrayList();

            XPathNodeIterator it = node.Select(pattern, nsResolver);

            if (it.Count > 0)
            {
                while (it.MoveNext())
                {
                    arr.Add(it.Current.Value);
                }
            }

            return (string[])arr.ToArray(typeof(string));
        }

        internal static bool Exists(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            XPathNavigator nav = node.SelectSingleNode(pattern, nsResolver);

            return (nav != null);
        }

        /// <summary>
        /// Splits each non-empty match on single spaces, so "EPSG:4326 EPSG:3857" gives two
        /// entries; adjacent spaces yield empty strings because Split keeps empty entries.
        /// </summary>
        internal static string[] GetSrsStrings(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            ArrayList arr = new ArrayList();

            XPathNodeIterator it = node.Select(pattern, nsResolver);

            if (it.Count > 0)
            {
                while (it.MoveNext())
                {
                    string str = it.Current.Value;

                    if (!string.IsNullOrEmpty(str))
                    {
                        foreach (string t in str.Split(' '))
                        {
                            arr.Add(t);
                        }
                    }
                }
            }

            return (string[])arr.ToArray(typeof(string));
        }

        internal static string GetString(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            string[] strs = GetStrings(node, pattern, nsResolver);

            if (strs.Length > 0)
            {
                return strs[0];
            }

            return string.Empty;
        }


        /// <summary>
        /// True only for "1" or "true" in any case; missing values and text such as "yes" give
        /// false.
        /// </summary>
        internal static bool GetBool(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            string str = GetString(node, pattern, nsResolver);

            return ((str == "1") || (str.ToLower() == "true"));
        }



        /// <summary>
        /// A fixed en-US number format, so "12.5" parses as 12.5 whatever the machine's culture.
        /// </summary>
        internal static NumberFormatInfo numberFormat_EnUS =
            new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Returns defValue when the value is missing or does not parse, e.g. "abc".
        /// </summary>
        internal static double GetDouble(XPathNavigator node, string pattern,
            double defValue, IXmlNamespaceResolver nsResolver)
        {
            string str = GetString(node, pattern, nsResolver);

            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    return double.Parse(str, numberFormat_EnUS);
                }
                catch
                {
                }
            }

            return defValue;
        }

        /// <summary>
        /// Uses the same en-US format; a decimal such as "3.5" fails int.Parse and returns
        /// defValue.
        /// </summary>
        internal static int GetInt(XPathNavigator node, string pattern,
            int defValue, IXmlNamespaceResolver nsResolver)
        {
            string str = GetString(node, pattern, nsResolver);

            if (!string.IsNullOrEmpty(str))
            {
                try
                {
                    return int.Parse(str, numberFormat_EnUS);
                }
                catch
                {
                }
            }

            return defValue;
        }
    }
}
