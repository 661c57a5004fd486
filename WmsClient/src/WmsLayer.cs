/*
 * Builds an in-memory tree of map layers from a WMS capabilities document navigated with XPath.
 * Each WmsLayer reads its own name, title, abstract, keywords, CRS and SRS lists, styles, bounding
 * boxes, queryable flag and scale hint from the node it is given. It then recursively builds one
 * child WmsLayer for every nested Layer element through ParseLayers and links each child back to
 * itself as parent. The namespace resolver passed in must map the "pp" prefix used by the XPath
 * expressions. Among the public properties, only Enabled and SelectedStyle have setters.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Xml;
using System.Collections;

namespace WmsClient.WMS
{
    /// <summary>
    /// WmsLayer tree that represent capabilites.contents description(i.e. only relevant data is readable from xml tree)
    /// </summary>
    public class WmsLayer
    {
        /// <summary>
        /// Holds the min and max attributes of a layer's ScaleHint element; both start as NaN,
        /// which the constructor passes to GetDouble as the fallback, so callers should test them
        /// with double.IsNaN rather than compare them.
        /// </summary>
        public class ScaleHintData 
        {
            public double Min = Double.NaN;
            public double Max = Double.NaN;
        }

        ///<summary>reference to parent layer</summary>
        private WmsLayer m_Parent = null;

        #region private members
        /// <summary>
        /// Layers start enabled; the parser reads no visibility flag from the XML, so only the
        /// Enabled setter changes this.
        /// </summary>
        private bool m_enabled = true;
        private string m_Title = string.Empty;
        private string m_Name = string.Empty;
        private string m_Abstract = string.Empty;
        private string[] m_Crss = new string[0];
        private string[] m_Srss = new string[0];
        private string[] m_Keywords = new string[0];
        private WmsBoundingBox[] m_BoundingBoxes = new WmsBoundingBox[0];
        
        private WmsLayer[] m_Layers = null;
        private WmsStyle[] m_Styles = null;
        private WmsStyle m_selectedStyle = null;

        bool m_queryable = false;
        ScaleHintData m_ScaleHint = new ScaleHintData();
        #endregion private members

        public WmsStyle SelectedStyle
        {
            get
            {
                // When no style has been chosen and the layer offers exactly one, that style
                // counts as selected; with zero or several styles and no choice, the getter
                // returns null.
                if (m_selectedStyle == null && m_Styles.Length == 1)
                {
                    return m_Styles[0];
                }
                return m_selectedStyle;
            }
            set
            {
                m_selectedStyle = value;
            }
        }

        public ScaleHintData ScaleHint
        {
            get { return m_ScaleHint; }
        }

        /// <summary>
        /// document parsing constructor
        /// </summary>
        public WmsLayer(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            // get name value, alternatively use "name" for wmsc
            m_Name = XmlDocumentParser.GetString(node, "./pp:Name|./pp:name", nsResolver);
            // The union pattern matches Title or title, like the Name lookup above, so either
            // spelling in the document fills the title.
            m_Title = XmlDocumentParser.GetString(node, "./pp:Title|./pp:title", nsResolver);
            m_Abstract = XmlDocumentParser.GetString(node, "./pp:Abstract", nsResolver);
            m_Keywords = XmlDocumentParser.GetStrings(node, "./pp:KeywordList/pp:Keyword", nsResolver);
            m_Crss = XmlDocumentParser.GetSrsStrings(node, "./pp:CRS", nsResolver);
            m_Srss = XmlDocumentParser.GetSrsStrings(node, "./pp:SRS", nsResolver);
            // Recurses: each nested Layer element becomes a full WmsLayer built by this same
            // constructor, so the whole subtree is parsed before this call returns and before the
            // parent links below are set.
            m_Layers = ParseLayers(node, "./pp:Layer", nsResolver);
            m_Styles = WmsStyle.ParseStyles(node, "./pp:Style", nsResolver);
            m_queryable = XmlDocumentParser.GetBool(node, "./@queryable");
            // ParseBoundingBoxes receives the layer node itself rather than an XPath pattern.
            m_BoundingBoxes = WmsBoundingBox.ParseBoundingBoxes(node, nsResolver);

            // update children
            foreach (WmsLayer child in m_Layers)
                child.m_Parent = this;

            // scale hint
            ScaleHint.Min = XmlDocumentParser.GetDouble(node, "./ScaleHint/@min", ScaleHint.Min);
            // The current Min and Max, NaN by default, are passed to GetDouble as fallback values.
            ScaleHint.Max = XmlDocumentParser.GetDouble(node, "./ScaleHint/@max", ScaleHint.Max);
        }

        /// <summary>
        /// implementation of node list parsing
        /// </summary>
        /// <param name="pattern">xpath expression</param>
        public static WmsLayer[] ParseLayers(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            ArrayList layers = new ArrayList();

            XPathNodeIterator nodeList = node.Select(pattern, nsResolver);

            while (nodeList.MoveNext())
            {
                // Each match goes to the WmsLayer constructor, which calls ParseLayers again on
                // its own node, so nesting depth follows the XML depth.
                layers.Add(new WmsLayer(nodeList.Current, nsResolver));
            }   

            // Returns an empty array, not null, when the pattern matches nothing, which lets the
            // constructor loop over children without a null check.
            return (WmsLayer[])layers.ToArray(typeof(WmsLayer));
        }


        #region public properties
        /// <summary>
        /// Get Layer title
        /// If not presnet return Name
        /// </summary>
        public string Title{get{return m_Title.Equals(string.Empty)? m_Name:m_Title;}}

        /// <summary>
        /// Indicates whether the layer is visible
        /// </summary>
        public bool Enabled{get{ return m_enabled;}
            set { m_enabled = value; }
        }

        /// <summary>
        /// Indicates whether the layer is queryable
        /// </summary>
        public bool Queryable { get { return m_queryable; } }

        /// <summary>
        /// Name of the layer as requested in the 'layers' parameter in GetMap
        /// </summary>
        public string Name { get { return m_Name; } }

        public string Abstract { get { return m_Abstract; } }
        public WmsStyle[] Styles { get { return m_Styles; } }
        public string[] Crs { get { return m_Crss; } }
        public string[] Srs { get { return m_Srss; } }
        public string[] Keywords { get { return m_Keywords; } }
        public WmsBoundingBox[] BoundingBoxes { get { return m_BoundingBoxes; } }
        /// <summary>
        /// Holds direct children only; walk each child's Layers recursively to reach the whole
        /// tree.
        /// </summary>
        public WmsLayer[] Layers { get { return m_Layers; } }
        #endregion public properties

    }
}
