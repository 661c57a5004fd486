/*
 * Parses a WFS GetCapabilities XML response into service metadata, a list of WfsLayer objects and
 * one Request entry per advertised operation. ParseData reads the RequestState's stream into an
 * XPath document and fills the fields in a fixed order: service text, then layers, then operation
 * endpoints, then service-wide layer permissions, and last any service exception text. WFS
 * elements are matched through the prefix "dd", so apart from the root version attribute and the
 * exception report, nothing is found unless the response uses the bound WFS namespace. The private
 * fields are assigned only by ParseData and the two helpers it calls.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace WfsClient.WFS.Responses
{
    /// <summary>
    /// Result object for a GetCapabilities call; reading its properties before parsing gives empty
    /// strings, empty arrays and null endpoints.
    /// </summary>
    public class WfsCapabilities : AbstractWfsQuery
    {
        /// <summary>
        /// Each endpoint stays null unless the capabilities document lists a DCPType for that
        /// operation; WfsServer checks RequestGetFeature and RequestDescribeFeatureType for null
        /// before sending those requests.
        /// </summary>
        Request m_requestGetCapabilities = null;
        Request m_requestDescribeFeatureType = null;
        Request m_requestTransaction = null;
        Request m_requestGetFeature = null;
        Request m_requestLockFeature = null;
        Request m_requestGetFeatureWithLock = null;

        public Request RequestGetCapabilities
        {
            get { return m_requestGetCapabilities; }
        }

        public Request RequestDescribeFeatureType
        {
            get { return m_requestDescribeFeatureType; }
        }

        public Request RequestTransaction
        {
            get { return m_requestTransaction; }
        }

        public Request RequestGetFeature
        {
            get { return m_requestGetFeature; }
        }

        public Request RequestLockFeature
        {
            get { return m_requestLockFeature; }
        }

        public Request RequestGetFeatureWithLock
        {
            get { return m_requestGetFeatureWithLock; }
        }

        string m_Version = String.Empty;
        string m_Title = String.Empty;
        string m_Name = String.Empty;
        string m_Abstract = String.Empty;
        string[] m_Keywords = new string[] { };
        string[] m_ExceptionFormats = new string[] { };
        
        WfsLayer[] m_Layers = new WfsLayer[] { };

        /// <summary>
        /// Holds the onlineResource URLs for one operation; a field is an empty string, not null,
        /// when the document has no Get or Post element, because GetString returns String.Empty
        /// when nothing matches.
        /// </summary>
        public class Request
        {
            public string PostUri;
            public string GetUri;
        }

        #region Accessors

        public string Version
        {
            get { return m_Version; }
        }

        public string Title
        {
            get { return m_Title; }
        }

        public string Name
        {
            get { return m_Name; }
        }


        public string Abstract
        {
            get { return m_Abstract; }
        }

        public string[] Keywords
        {
            get { return m_Keywords; }
        }


        public WfsLayer[] Layers
        {
            get { return m_Layers; }
        }

        public string[] ExceptionFormats
        {
            get { return m_ExceptionFormats; }
        }


        #endregion

        public WfsCapabilities()
        { }


        protected override void ParseData(RequestState rs)
        {
            using (XmlTextReader xmlReader = new XmlTextReader(rs.GetReaderStream()))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // that the response refers to.
                xmlReader.XmlResolver = null;

                XPathDocument doc = new XPathDocument(xmlReader);
                XPathNavigator nav = doc.CreateNavigator();

                // The XPath queries below only resolve "dd" through this manager; the prefix text
                // is arbitrary, and only the namespace URI has to match the response.
                XmlNamespaceManager nsMrg = new XmlNamespaceManager(nav.NameTable);
                nsMrg.AddNamespace("dd", "http://www.opengis.net/wfs");

                // Each union accepts both capitalizations; GetString keeps only the first node
                // returned, so if both are present only one of them is used.
                m_Version = XmlDocumentParser.GetString(nav, "/*/@Version|/*/@version", nsMrg);
                m_Name = XmlDocumentParser.GetString(nav, "/*/dd:Service/dd:Name|/*/dd:Service/dd:name", nsMrg);
                m_Title = XmlDocumentParser.GetString(nav, "/*/dd:Service/dd:Title|/*/dd:Service/dd:title", nsMrg);
                m_Abstract = XmlDocumentParser.GetString(nav, "/*/dd:Service/dd:Abstract", nsMrg);
                m_Keywords = XmlDocumentParser.GetStrings(nav, "/*/dd:Service/dd:KeywordList/dd:Keyword", nsMrg);

                // Layers must be parsed before ParseDefaultOperations, which walks Layers; run
                // earlier, it would find the empty initial array and set nothing.
                m_Layers = WfsLayer.ParseLayers(nav, "/*/dd:FeatureTypeList/dd:FeatureType", nsMrg);

                ParseCapabilities(nav, nsMrg);
                ParseDefaultOperations(nav, nsMrg);

                // Unprefixed names with a null resolver match only elements in no namespace, so
                // this finds a ServiceExceptionReport root without a namespace; a normal
                // capabilities document yields an empty array here.
                string[] temp = XmlDocumentParser.GetStrings(nav, "/ServiceExceptionReport/ServiceException", null);

                if (temp.Length > 0)
                {
                    // Messages are appended to Error separated by newlines, e.g. exceptions "A"
                    // and "B" append "A\nB".
                    for (int i = 0; i < temp.Length; i++)
                    {
                        if (i > 0)
                            Error += "\n";
                        Error += temp[i];
                    }
                }
            }
        }

        /// <summary>
        /// Operations listed once under FeatureTypeList apply to every layer. This method can only
        /// turn flags on: a layer whose own Operations block lacked Query still becomes queryable
        /// if the list-level Query exists, and nothing here clears a flag. Update is not handled
        /// here, so CanUpdate comes only from each layer's own element.
        /// </summary>
        private void ParseDefaultOperations(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            if (XmlDocumentParser.Exists(node, "/*/dd:FeatureTypeList/dd:Operations/dd:Query", nsResolver))
            {
                foreach (WfsLayer layer in Layers)
                    layer.CanQuery = true;
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:FeatureTypeList/dd:Operations/dd:Insert", nsResolver))
            {
                foreach (WfsLayer layer in Layers)
                    layer.CanInsert = true;
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:FeatureTypeList/dd:Operations/dd:Delete", nsResolver))
            {
                foreach (WfsLayer layer in Layers)
                    layer.CanDelete = true;
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:FeatureTypeList/dd:Operations/dd:Lock", nsResolver))
            {
                foreach (WfsLayer layer in Layers)
                    layer.CanLock = true;
            }
        }

        /// <summary>
        /// Each of the six operations is handled the same way: a Request is created only when its
        /// DCPType element exists, then filled with the Get and Post onlineResource attributes. The
        /// order of the checks does not matter because each writes only its own field.
        /// </summary>
        private void ParseCapabilities(XPathNavigator node, IXmlNamespaceResolver nsResolver)
        {
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:GetCapabilities/dd:DCPType", nsResolver))
            {
                m_requestGetCapabilities = new Request();
                m_requestGetCapabilities.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetCapabilities/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestGetCapabilities.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetCapabilities/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:DescribeFeatureType/dd:DCPType", nsResolver))
            {
                m_requestDescribeFeatureType = new Request();
                m_requestDescribeFeatureType.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:DescribeFeatureType/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestDescribeFeatureType.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:DescribeFeatureType/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:Transaction/dd:DCPType", nsResolver))
            {
                m_requestTransaction = new Request();
                m_requestTransaction.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:Transaction/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestTransaction.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:Transaction/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:GetFeature/dd:DCPType", nsResolver))
            {
                m_requestGetFeature = new Request();
                m_requestGetFeature.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetFeature/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestGetFeature.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetFeature/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:GetFeatureWithLock/dd:DCPType", nsResolver))
            {
                m_requestGetFeatureWithLock = new Request();
                m_requestGetFeatureWithLock.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetFeatureWithLock/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestGetFeatureWithLock.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:GetFeatureWithLock/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }
            if (XmlDocumentParser.Exists(node, "/*/dd:Capability/dd:Request/dd:LockFeature/dd:DCPType", nsResolver))
            {
                m_requestLockFeature = new Request();
                m_requestLockFeature.GetUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:LockFeature/dd:DCPType/dd:HTTP/dd:Get/@onlineResource", nsResolver);
                m_requestLockFeature.PostUri = XmlDocumentParser.GetString(node, "/*/dd:Capability/dd:Request/dd:LockFeature/dd:DCPType/dd:HTTP/dd:Post/@onlineResource", nsResolver);
            }   
        }
    }
}
