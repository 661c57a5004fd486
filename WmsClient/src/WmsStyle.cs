/*
 * Reads the WMS Style elements of a capabilities document into WmsStyle objects. ParseStyles
 * selects nodes by an XPath pattern and builds one style per match, and each style reads its name,
 * title, abstract and optional LegendURL details from its node. The legend's address comes from
 * the xlink href attribute of the LegendURL's OnlineResource child.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using System.Xml;
using System.Drawing;

namespace WmsClient.WMS
{
    public class WmsStyle
    {
        /// <summary>
        /// Width and Height stay 0 when the parser gets no values, Url stays null when no valid
        /// href is found, and Image is not set by the parsing constructor.
        /// </summary>
        public class LegendUrlData
        {
            public int Width;
            public int Height;
            public string Format;
            public Uri Url;
            public Bitmap Image;
        }

        private string m_Title = string.Empty;
        private string m_Name = string.Empty;
        private string m_Abstract = string.Empty;

        private LegendUrlData m_legendUrl = null;

        public static WmsStyle[] ParseStyles(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            ArrayList styles = new ArrayList();

            XPathNodeIterator nodeList = node.Select(pattern, nsResolver);

            while (nodeList.MoveNext())
            {
                styles.Add(new WmsStyle(nodeList.Current, nsResolver));
            }

            // Returns an empty array, not null, when no node matches.
            return (WmsStyle[])styles.ToArray(typeof(WmsStyle));
        }

        public LegendUrlData LegendUrl
        {
            get { return m_legendUrl; }
            set { m_legendUrl = value; }
        }

        /// <summary>
        /// Creates a style with empty name, title and abstract and no legend.
        /// </summary>
        public WmsStyle() 
        {
        }

        public WmsStyle(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            // get name value
            m_Name = XmlDocumentParser.GetString(node, "./pp:Name", nsResolver);
            m_Title = XmlDocumentParser.GetString(node, "./pp:Title", nsResolver);
            m_Abstract = XmlDocumentParser.GetString(node, "./pp:Abstract", nsResolver);

            XPathNavigator legendUrlNode = node.SelectSingleNode("./pp:LegendURL", nsResolver);
            // LegendURL is optional; without it LegendUrl stays null.
            if (legendUrlNode != null)
            {
                m_legendUrl = new LegendUrlData();
                // The current Width, 0 by default, is passed to GetInt as the fallback; Height
                // below works the same way.
                m_legendUrl.Width = XmlDocumentParser.GetInt(legendUrlNode, "./@width", m_legendUrl.Width);
                m_legendUrl.Height = XmlDocumentParser.GetInt(legendUrlNode, "./@height", m_legendUrl.Height);
                m_legendUrl.Format = XmlDocumentParser.GetString(legendUrlNode, "./pp:Format", nsResolver);

                // OnlineResource is selected with the namespace prefix and resolver, like
                // Format above.
                XPathNavigator legendUrlOnlineResource = legendUrlNode.SelectSingleNode("./pp:OnlineResource", nsResolver);
                if (legendUrlOnlineResource != null)
                {
                    // The xlink namespace URI is looked up from the prefix declared in scope at
                    // this node, so the href is found whichever URI the document binds to that
                    // prefix.
                    string xlinkUri = legendUrlOnlineResource.GetNamespace("xlink");
                    string urlHref = legendUrlOnlineResource.GetAttribute("href", xlinkUri);
                    if(!String.IsNullOrEmpty(urlHref))
                        try
                        {
                            // An href that Uri cannot parse, such as a relative path, is ignored
                            // and leaves Url null.
                            m_legendUrl.Url = new Uri(urlHref);
                        }
                        catch
                        {}
                }
            }
        }

        public string Title { get { return m_Title; } }
        public string Name { get { return m_Name; } }
        public string Abstract { get { return m_Abstract; } }
    }
}
