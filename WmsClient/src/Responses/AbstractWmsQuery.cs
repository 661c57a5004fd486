namespace WmsClient.WMS.Responses
{
    using System;
    using System.Xml.XPath;
    using System.Xml;

    /// <summary>
    /// abstract calss representing the data returned as response from server
    /// </summary>
    public abstract class AbstractWmsQuery
    {
        private string m_errorHtml;
        private string m_error;

        /// <summary>
        /// Parses the data from the webresponse
        /// </summary>
        /// <param name="rs">The response state holding data from the web request.</param>
        protected abstract void ParseData(RequestState rs);

        /// <summary>
        /// Gets or sets the error HTML.
        /// </summary>
        /// <value>The error HTML.</value>
        public string ErrorHtml
        {
            get { return m_errorHtml; }
            set { m_errorHtml = value; }
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>The error.</value>
        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this response is valid, ie not containing an error.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get
            {
                // Valid means no error text has been set. ErrorHtml alone does not make the result
                // invalid.
                return String.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// Checks if the response contains an error.
        /// </summary>
        /// <param name="rs">The response.</param>
        /// <returns></returns>
        protected virtual bool CheckError(RequestState rs)
        {
            // A missing response, for example a non-HTTP response cast to null, is reported as an
            // error instead of throwing.
            if (rs.WebResponse == null)
            {
                Error = "Web response is missing";
                return false;
            }
            // A service exception report replaces the normal body. Every ServiceException text is
            // joined with newlines into Error.
            if (rs.WebResponse.ContentType.ToLower().Contains("vnd.ogc.se_xml"))
            {
                using (XmlTextReader xmlReader = new XmlTextReader(rs.GetReaderStream()))
                {
                    // External entity and DTD resolution is turned off for the server-supplied
                    // XML.
                    xmlReader.XmlResolver = null;
                    XPathDocument doc = new XPathDocument(xmlReader);
                    XPathNavigator navigator = doc.CreateNavigator();
                    string[] exceptions = XmlDocumentParser.GetStrings(navigator, "/ServiceExceptionReport/ServiceException");
                    for (int i = 0; i < exceptions.Length; i++)
                    {
                        if (i > 0) Error += "\n";
                        Error += exceptions[i];
                    }
                }
                // Returns false even when the report contains no exception elements. In that case
                // Error stays empty and IsValid stays true.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the data from the RequestState
        /// </summary>
        /// <param name="rs">The RequestState.</param>
        public void Parse(RequestState rs)
        {
            // ParseData runs only when CheckError accepts the response, so subclasses can assume a
            // non-error body.
            if (CheckError(rs))
                ParseData(rs);
        }
        /// <summary>
        /// Initializes a new instance of the AbstractWmsQuery class.
        /// </summary>
        protected AbstractWmsQuery() { }
    }
}
