namespace WmsClient.WMS
{
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.XPath;
    using System.Globalization;

    /// <summary>
    /// Parser for the no specific parts of the document
    /// </summary>
    public abstract class XmlDocumentParser
    {
        /// <summary>
        /// A fixed en-US format so that server numbers such as "12.5" parse the same way under any
        /// local culture.
        /// </summary>
        internal static NumberFormatInfo numberFormat_EnUS = new CultureInfo("en-US",false).NumberFormat;
      
        private XmlDocumentParser() { }       

        internal static string[] GetStrings(XPathNavigator node, string pattern)
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            XPathNodeIterator nodeIt = node.Select(pattern);
            // When nothing matches, the result is an empty array, never null.
            if (nodeIt.Count > 0)
            {
                while (nodeIt.MoveNext())
                {
                    // Value is the concatenated text of the node, or the value of an attribute.
                    result.Add(nodeIt.Current.Value);
                }
            }
            return (string[])result.ToArray(typeof(string));
        }

        internal static string[] GetStrings(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            XPathNodeIterator nodeIt = node.Select(pattern, nsResolver);
            if (nodeIt.Count > 0)
            {
                while (nodeIt.MoveNext())
                {
                    result.Add(nodeIt.Current.Value);
                }
            }
            return (string[])result.ToArray(typeof(string));
        }

        /// <summary>
        /// Gets a string array, containing one string per CRS value.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="pattern">The pattern.</param>
        /// <param name="nsResolver">The ns resolver.</param>
        /// <returns></returns>
        internal static string[] GetSrsStrings(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            XPathNodeIterator nodeIt = node.Select(pattern, nsResolver);
            if (nodeIt.Count > 0)
            {
                while (nodeIt.MoveNext())
                {
                    // Special way of handling spaceseperated crs values
                    string data = nodeIt.Current.Value;
                    if (!String.IsNullOrEmpty(data))
                    {
                        // Splits on single spaces, so "EPSG:4326 CRS:84" gives two entries. Two
                        // spaces in a row give an empty entry.
                        foreach (string crs in data.Split(' '))
                        {
                            result.Add(crs);
                        }
                    }
                }
            }
            return (string[])result.ToArray(typeof(string));
        }

        /// <summary>
        /// Fetches the first string in the XmlDocument in the xpath pattern, given the xpath pattern.
        /// Returns String.Empty if the pattern did not match.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="pattern">The pattern.</param>
        /// <returns></returns>
        internal static string GetString(XPathNavigator node, string pattern)
        {
            string[] results = GetStrings(node, pattern);
            if (results.Length > 0)
            {
                return results[0];
            }
            // Callers can check with String.IsNullOrEmpty, because a missing match returns an
            // empty string rather than null.
            return String.Empty;
        }

        /// <summary>
        /// Gets the first string in the XmlDocument in the xpath pattern, given the xpath pattern and a
        /// strict namespace.
        /// Returns String.Empty if the pattern did not match.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="pattern">The pattern.</param>
        /// <param name="nsResolver">The ns resolver.</param>
        /// <returns></returns>
        internal static string GetString(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            string[] results = GetStrings(node, pattern, nsResolver);
            if (results.Length > 0)
            {
                return results[0];
            }
            return String.Empty;
        }

        /// <summary>
        /// Gets the bool value of the first node in the XmlDocument in the xpath pattern, given the xpath pattern.
        /// </summary>
        /// <param name="node">The xmlNode.</param>
        /// <param name="pattern">The pattern.</param>
        /// <returns></returns>
        internal static bool GetBool(XPathNavigator node, string pattern)
        {
            string result = GetString(node, pattern);
            // Only "1" and "true" in any case count as true. A missing node gives false.
            return result == "1" || result.ToLower() == "true";
        }

        /// <summary>
        /// Gets the double value of the first node in the XmlDocument in the xpath pattern, given the xpath pattern.
        /// </summary>
        /// <param name="node">The xmlNode.</param>
        /// <param name="pattern">The pattern.</param>
        /// <param name="defValue">The value returned if no number could be read.</param>
        /// <returns></returns>
        internal static double GetDouble(XPathNavigator node, string pattern, double defValue)
        {
            string result = GetString(node, pattern);
            if (!String.IsNullOrEmpty(result))
            {
                try
                {
                    // Invalid text falls back to defValue instead of throwing.
                    return Double.Parse(result, numberFormat_EnUS);
                }
                catch { }
            }
            return defValue;
        }

        /// <summary>
        /// Gets the int value of the first node in the XmlDocument in the xpath pattern, given the xpath pattern.
        /// </summary>
        /// <param name="node">The xmlNode.</param>
        /// <param name="pattern">The pattern.</param>
        /// <param name="defValue">The value returned if no number could be read.</param>
        /// <returns></returns>
        internal static int GetInt(XPathNavigator node, string pattern, int defValue)
        {
            string result = GetString(node, pattern);
            if (!String.IsNullOrEmpty(result))
            {
                try
                {
                    // Decimal or out-of-range text, for example "2.5" or "99999999999", falls back
                    // to defValue.
                    return Int32.Parse(result, numberFormat_EnUS);
                }
                catch { }
            }
            return defValue;
        }
    }
}
