/*
 * Turns a map response into a Bitmap after rejecting error replies. The inherited Parse calls
 * CheckError first. The base check reports OGC-namespaced exceptions found in XML bodies. This
 * override also requires an image content type: it collects unnamespaced ServiceException text
 * from text/xml bodies and keeps HTML bodies in ErrorHtml. ParseData decodes the buffered stream
 * only when Error is still empty.
 */
namespace WfsClient.WFS.Responses
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// An implementation of the WMS map response.
    /// </summary>
    public class WfsMap : AbstractWfsQuery
    {
        private Bitmap m_map;

        /// <summary>
        /// The requested image itself.       
        /// </summary>
        public Bitmap Map
        {
            get { return m_map; }
            set { m_map = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WfsMap()
        {
        }

        /// <summary>
        /// Control the number of exceptions
        /// </summary>
        /// <param name="rs">Request state</param>
        /// <returns></returns>
        protected override bool CheckError(RequestState rs)
        {
            // When the base check fails (no response, or namespaced exceptions), execution falls
            // through to return IsValid, so rs.WebResponse is non-null inside this block.
            if (base.CheckError(rs))
            {
                if (!rs.WebResponse.ContentType.ToLower().StartsWith("image"))
                {
                    if (rs.WebResponse.ContentType.ToLower().Contains("text/xml"))
                    {
                        try
                        {
                            using (XmlTextReader reader = new XmlTextReader(rs.GetReaderStream()))
                            {
                                // With no resolver, external DTDs or entities referenced by the
                                // body are not fetched.
                                reader.XmlResolver = null;
                                XPathDocument doc = new XPathDocument(reader);
                                XPathNavigator nav = doc.CreateNavigator();
                                // No prefix is used, so no namespace resolver is given; this
                                // matches ServiceException children of any root element that has
                                // no namespace.
                                string[] exceptions = XmlDocumentParser
                                                            .GetStrings(
                                                                nav,
                                                                "/*/ServiceException",
                                                                null
                                                            );
                                if (exceptions.Length > 0)
                                {
                                    for (int i = 0; i < exceptions.Length; i++)
                                    {
                                        // Messages are joined with no separator, unlike the
                                        // newline-joined base check.
                                        Error += exceptions[i];
                                    }
                                    return IsValid;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // Reached for other non-image types, or when the XML held no exceptions or
                    // failed to parse.
                    if (rs.WebResponse.ContentType.ToLower().Contains("html"))
                    {
                        using (StreamReader reader = new StreamReader(rs.GetReaderStream()))
                        {
                            ErrorHtml = reader.ReadToEnd();
                        }
                    }

                    // Set after ErrorHtml, so every non-image reply that gets here is invalid,
                    // including HTML ones.
                    Error = string.Format(
                        "Unknow response type: expected \"{0}\", received \"{1}\"",
                        "image",
                        rs.WebResponse.ContentType
                    );
                }
            }
            return IsValid;
        }

        /// <summary>
        /// Parse response
        /// </summary>
        /// <param name="rs">Request state</param>
        protected override void ParseData(RequestState rs)
        {
            // Runs only after CheckError passed, so the content type starts with "image".
            m_map = (Bitmap)Image.FromStream(rs.GetReaderStream());
        }
    }
}
