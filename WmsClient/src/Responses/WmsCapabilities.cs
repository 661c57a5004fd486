namespace WmsClient.WMS.Responses
{
    using System;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// The query of the server capabilities
    /// </summary>
    public class WmsCapabilities : AbstractWmsQuery
    {
        private Uri m_getMapUri;
        private Uri m_getFeatureUri;
        private string m_Version = String.Empty;
        private string m_Title = String.Empty;
        private string m_Name = String.Empty;
        private string m_Abstract = String.Empty;
        private string[] m_queryFormats = new string[0];
        private string[] m_Keywords = new string[0];
        private string[] m_ImageFormats = new string[0];
        private string[] m_ExceptionFormats = new string[0];
        private WmsLayer[] m_Layers = new WmsLayer[0];

        /// <summary>
        /// Initializes a new instance of the WmsCapabilities class.
        /// </summary>
        public WmsCapabilities() { }

        /// <summary>
        /// Gets the get map uri.
        /// </summary>
        /// <value>The get map uri.</value>
        public Uri GetMapUri
        {
            get { return m_getMapUri; }
        }

        /// <summary>
        /// Gets the get feature uri.
        /// </summary>
        /// <value>The get feature uri.</value>
        public Uri GetFeatureUri
        {
            get { return m_getFeatureUri; }
        }

        /// <summary>
        /// Parses the data from the webresponse
        /// </summary>
        /// <param name="rs">The response state holding data from the web request.</param>
        protected override void ParseData(RequestState rs)
        {
            using (XmlTextReader xmlReader = new XmlTextReader(rs.GetReaderStream()))
            {
                xmlReader.XmlResolver = null;
                XPathDocument doc = new XPathDocument(xmlReader);
                XPathNavigator navigator = doc.CreateNavigator();
                // Moves to the root element, so that its namespace can be bound to the "pp"
                // prefix. The capabilities document may or may not use a namespace.
                navigator.MoveToFirstChild();
                string nsUri = navigator.NamespaceURI;                
                XmlNamespaceManager prefs = new XmlNamespaceManager(navigator.NameTable);                                
                // XPath 1.0 does not apply a default namespace to names, so namespaced elements
                // can only be matched through a prefix.
                prefs.AddNamespace("pp", nsUri);
         
                // Matches both "Version" and "version" spellings. If neither is present, the
                // result is an empty string.
                m_Version = XmlDocumentParser.GetString(navigator, "/*/@Version|/*/@version");
                m_Name = XmlDocumentParser.GetString(navigator, "/*/pp:Service/pp:Name|/*/pp:Service/pp:name",prefs);
                m_Title = XmlDocumentParser.GetString(navigator, "/*/pp:Service/pp:Title|/*/pp:Service/pp:title",prefs);
                m_Abstract = XmlDocumentParser.GetString(navigator, "/*/pp:Service/pp:Abstract",prefs);
                m_Keywords = XmlDocumentParser.GetStrings(navigator, "/*/pp:Service/pp:KeywordList/pp:Keyword",prefs);
                m_ImageFormats = XmlDocumentParser.GetStrings(navigator, "/*/pp:Capability/pp:Request/pp:GetMap/pp:Format",prefs);
                m_ExceptionFormats = XmlDocumentParser.GetStrings(navigator, "/*/pp:Capability/pp:Exception/pp:Format",prefs);
                m_Layers = WmsLayer.ParseLayers(navigator, "/*/pp:Capability/pp:Layer", prefs);
                m_queryFormats = XmlDocumentParser.GetStrings(navigator, "/*/pp:Capability/pp:Request/pp:GetFeatureInfo/pp:Format", prefs);
                
                //GetMap OnlineResource
                XPathNavigator dcpTypeNode = navigator.SelectSingleNode("/*/pp:Capability/pp:Request/pp:GetMap/pp:DCPType/pp:HTTP/pp:Get/pp:OnlineResource", prefs);
                if (dcpTypeNode != null)
                {
                    // Looks up the xlink prefix as declared on this node, so that href is read in
                    // that namespace.
                    string xlink = dcpTypeNode.GetNamespace("xlink");
                    string href = dcpTypeNode.GetAttribute("href", xlink);
                    if (!String.IsNullOrEmpty(href))
                    {
                        m_getMapUri = new Uri(href);
                    }
                }
                
                //GetFeatureInfo OnlineResource
                XPathNavigator featureDcpTypeNode = navigator.SelectSingleNode("/*/pp:Capability/pp:Request/pp:GetFeatureInfo/pp:DCPType/pp:HTTP/pp:Get/pp:OnlineResource", prefs);
                if (featureDcpTypeNode != null)
                {
                    string xlink = featureDcpTypeNode.GetNamespace("xlink");
                    string href = featureDcpTypeNode.GetAttribute("href", xlink);
                    if (!String.IsNullOrEmpty(href))
                    {
                        m_getFeatureUri = new Uri(href);
                    }
                }
                
                //Get ServiceExceptions, not always if server supports other requests than getcapabilities
                string[] exceptions = XmlDocumentParser.GetStrings(navigator, "/ServiceExceptionReport/ServiceException");
                if (exceptions.Length > 0)
                {
                    for (int i = 0; i < exceptions.Length; i++)
                    {
                        if (i > 0) Error += "\n";
                        Error += exceptions[i];
                    }
                }
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return m_Version; }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return m_Title; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Gets the abstract.
        /// </summary>
        /// <value>The abstract.</value>
        public string Abstract
        {
            get { return m_Abstract; }
        }

        /// <summary>
        /// Gets the keywords.
        /// </summary>
        /// <value>The keywords.</value>
        public string[] Keywords
        {
            get { return m_Keywords; }
        }

        /// <summary>
        /// Gets the query formats as supported be the server
        /// </summary>
        /// <value>The formats of query.</value>
        public string[] QueryFormats 
        {
            get { return m_queryFormats; }
        }


        /// <summary>
        /// Gets the layers.
        /// </summary>
        /// <value>The layers.</value>
        public WmsLayer[] Layers
        {
            get { return m_Layers; }
        }

        /// <summary>
        /// Gets the image formats.
        /// </summary>
        /// <value>The image formats.</value>
        public string[] ImageFormats
        {
            get { return m_ImageFormats; }
        }

        /// <summary>
        /// Gets the exception formats.
        /// </summary>
        /// <value>The exception formats.</value>
        public string[] ExceptionFormats
        {
            get { return m_ExceptionFormats; }
        }
    }
}
