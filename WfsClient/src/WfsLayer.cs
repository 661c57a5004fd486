/*
 * Represents one feature type from a capabilities document, read from a FeatureType element
 * through relative XPath paths. ParseLayers builds one instance per matching node, and
 * WfsCapabilities may then widen the permission flags with service-wide operations, which is why
 * those setters are internal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace WfsClient.WFS
{
    public class WfsLayer
    {
        private WfsLayer m_Parent;
        private string m_Title;
        private string m_Name;
        private string m_Abstract;
        private string m_Srss;
        private WfsBoundingBox m_LatLongBoundingBox;

        /// <summary>
        /// Set from the layer's own Operations element in the constructor; the internal setter lets
        /// WfsCapabilities turn it on for all layers.
        /// </summary>
        private bool m_insert;
        public bool CanInsert
        {
            get { return(m_insert); }
            internal set { m_insert = value; }
        }

        private bool m_update;
        public bool CanUpdate
        {
            get { return(m_update); }
            internal set { m_update = value; }
        }

        private bool m_lock;
        public bool CanLock
        {
            get { return(m_lock); }
            internal set { m_lock = value; }
        }

        private bool m_delete;
        public bool CanDelete
        {
            get { return (m_delete); }
            internal set { m_delete = value; }
        }

        private bool m_query;
        public bool CanQuery
        {
            get { return (m_query); }
            internal set { m_query = value; }
        }

        /// <summary>
        /// Defaults to true and, unlike the permission flags, has a public setter.
        /// </summary>
        private bool m_enabled = true;
        private string[] m_Keywords = new string[] { };
        private string[] m_Operations = new string[] { };
        

        /// <summary>
        /// Expects node to be positioned on a FeatureType element and nsResolver to bind the prefix
        /// dd; the "./" paths are relative to that node. Missing text elements become String.Empty,
        /// and missing Operations children leave each flag false.
        /// </summary>
        public WfsLayer(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            m_Name = XmlDocumentParser.GetString(node, "./dd:Name|./dd:name", nsResolver);
            m_Title = XmlDocumentParser.GetString(node, "./dd:Title|./dd:title", nsResolver);
            m_Abstract = XmlDocumentParser.GetString(node, "./dd:Abstract", nsResolver);
            m_Keywords = XmlDocumentParser.GetStrings(node, "./dd:KeywordList/dd:Keyword", nsResolver);

            m_Srss = XmlDocumentParser.GetString(node, "./dd:SRS", nsResolver);
            m_LatLongBoundingBox = WfsBoundingBox.ParseBoundingBoxes(node, nsResolver);
            m_insert = XmlDocumentParser.Exists(node, "./dd:Operations/dd:Insert", nsResolver);
            m_update = XmlDocumentParser.Exists(node, "./dd:Operations/dd:Update", nsResolver);
            m_delete = XmlDocumentParser.Exists(node, "./dd:Operations/dd:Delete", nsResolver);
            m_lock = XmlDocumentParser.Exists(node, "./dd:Operations/dd:Lock", nsResolver);
            m_query = XmlDocumentParser.Exists(node, "./dd:Operations/dd:Query", nsResolver);
        }

        /// <summary>
        /// Builds layers in document order from every node the pattern matches; no match gives an
        /// empty array, never null.
        /// </summary>
        public static WfsLayer[] ParseLayers(XPathNavigator node, string pattern, IXmlNamespaceResolver nsResolver)
        {
            List<WfsLayer> layers = new List<WfsLayer>();
            XPathNodeIterator it = node.Select(pattern, nsResolver);

            while (it.MoveNext())
            {
                layers.Add(new WfsLayer(it.Current, nsResolver));
            }

            return (layers.ToArray());
        }

        #region Accessors

        public string Title
        {
            // Falls back to Name when no title was given, e.g. an empty Title and Name "roads"
            // return "roads"; m_Title is not null here because GetString returns String.Empty.
            get { return (m_Title.Equals(String.Empty) ? m_Name : m_Title); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; }
        }

        public string Name
        {
            get { return m_Name; }
        }


        public string Abstract
        {
            get { return m_Abstract; }
        }


        public string Srs
        {
            get { return m_Srss; }
        }

        
        public string[] Operations
        {
            get { return m_Operations; }
        }

        public string[] Keywords
        {
            get { return m_Keywords; }
        }

        public WfsBoundingBox LatLongBoundingBox
        {
            get { return m_LatLongBoundingBox; }
        }

        #endregion



    }
}
