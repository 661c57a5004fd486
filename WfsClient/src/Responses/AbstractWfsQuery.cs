namespace WfsClient.WFS.Responses
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// An abstract base class for all WFS responses.
    /// </summary>
    public abstract class AbstractWfsQuery
    {
        private string m_errorHtml;
        private string m_error;

        /// <summary> HTML Erorr
        /// </summary>
        public string ErrorHtml
        {
            get { return m_errorHtml; }
            set { m_errorHtml = value; }
        }

        /// <summary> Error description
        /// </summary>
        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        /// <summary> Is the value asked by the query or not
        /// </summary>
        public bool IsValid
        {
            get { return (string.IsNullOrEmpty(Error)); }
        }

        /// <summary>
        /// Control the number of exceptions
        /// </summary>
        /// <param name="rs">Request state</param>
        /// <returns>True if number of exceptions is 0, false otherwise</returns>
        protected virtual bool CheckError(RequestState rs)
        {
            if (rs.WebResponse == null)
            {
                Error = "Web response is missing";
                return false;
            }

            // Only XML bodies are searched for service exceptions. Any other content type passes
            // this check.
            if (rs.WebResponse.ContentType.ToLower().Contains("xml"))
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // The stream belongs to the RequestState and is read again later, so the reader
                // must not close it.
                xmlSettings.CloseInput = false;
                using (XmlReader reader = XmlReader.Create(rs.GetReaderStream(), xmlSettings))
                {
                    XPathDocument doc = new XPathDocument(reader);
                    XPathNavigator nav = doc.CreateNavigator();
                    XmlNamespaceManager nsResolver = new XmlNamespaceManager(nav.NameTable);
                    // The lookup only matches exception reports in the OGC namespace; reports
                    // without a namespace are not found here.
                    nsResolver.AddNamespace("ogc", "http://www.opengis.net/ogc");

                    string[] exceptions = XmlDocumentParser
                                            .GetStrings(
                                                nav,
                                                "/ogc:ServiceExceptionReport/ogc:ServiceException",
                                                nsResolver
                                            );
                    for (int i = 0; i < exceptions.Length; i++)
                    {
                        // Several exceptions are joined with newlines into one message.
                        if (i > 0)
                        {
                            Error += "\n";
                        }
                        Error += exceptions[i];
                    }
                    // Error is reset nowhere, so text from an earlier parse on the same instance
                    // also makes this false.
                    return string.IsNullOrEmpty(Error);
                }
            }
            return true;
        }

        /// <summary>
        /// Test number of errors and launch parsing
        /// </summary>
        /// <param name="rs"></param>
        public void Parse(RequestState rs)
        {
            // ParseData runs only when no error was found, so a failed response leaves the data
            // members unset.
            if (CheckError(rs))
            {
                ParseData(rs);
            }
        }

        /// <summary>
        /// Fill class attributes with datas from WfsQuery
        /// </summary>
        /// <param name="rs"></param>
        protected abstract void ParseData(RequestState rs);
    }
}
