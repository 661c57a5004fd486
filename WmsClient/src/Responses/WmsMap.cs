namespace WmsClient.WMS.Responses
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Result from a getmap request.
    /// </summary>
    public class WmsMap : AbstractWmsQuery
    {
        private Bitmap m_map;

        /// <summary>
        /// Result from a getmap request
        /// </summary>
        public Bitmap Map
        {
            get { return m_map; }
            set { m_map = value; }
        }
        /// <summary>
        /// Initializes a new instance of the WmsMap class.
        /// </summary>
        public WmsMap() { }

        /// <summary>
        /// Checks if the response contains an error.
        /// </summary>
        /// <param name="rs">The response.</param>
        /// <returns></returns>
        protected override bool CheckError(RequestState rs)
        {
            // Non-image responses are treated as errors. XML exception text is collected first,
            // then an HTML body is captured, and if neither applies a generic type-mismatch
            // message is used.
            if (base.CheckError(rs) && !rs.WebResponse.ContentType.ToLower().StartsWith("image"))
            {
                if (rs.WebResponse.ContentType.ToLower().Contains("text/xml"))
                {
                    try
                    {
                        using (XmlTextReader xmlReader = new XmlTextReader(rs.GetReaderStream()))
                        {
                            xmlReader.XmlResolver = null;
                            XPathDocument doc = new XPathDocument(xmlReader);
                            XPathNavigator navigator = doc.CreateNavigator();
                            string[] exceptions = XmlDocumentParser.GetStrings(navigator, "/*/ServiceException");
                            if (exceptions.Length > 0)
                            {
                                for (int i = 0; i < exceptions.Length; i++)
                                {
                                    Error += exceptions[i];
                                }
                                // Returns early so that the exception text is not overwritten by
                                // the generic message below.
                                return IsValid;
                            }
                        }
                    }
                    catch (Exception) { }
                }
                if (rs.WebResponse.ContentType.ToLower().Contains("html"))
                {
                    using (StreamReader reader = new StreamReader(rs.GetReaderStream()))
                    {
                        ErrorHtml = reader.ReadToEnd();
                    }
                }
                // This overwrites Error, including for HTML bodies, whose text is kept in
                // ErrorHtml instead.
                Error = String.Format("Unknow response type: expected \"{0}\", received \"{1}\"", "image", rs.WebResponse.ContentType);
            }
            return IsValid;
        }

        /// <summary>
        /// Parses the data from the webresponse
        /// </summary>
        /// <param name="rs">The response state holding data from the web request.</param>
        protected override void ParseData(RequestState rs)
        {
            // The bitmap reads from the request's MemoryStream, so the RequestState has to stay
            // alive and undisposed while the bitmap is in use.
            m_map = (Bitmap) Bitmap.FromStream(rs.GetReaderStream());
        }
    }
}
