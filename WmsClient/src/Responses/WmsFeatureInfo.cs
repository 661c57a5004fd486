namespace WmsClient.WMS.Responses
{
    using System;
    using System.Text;
    using System.Xml.XPath;

    /// <summary>
    /// The query of the server feature information
    /// </summary>
    public class WmsFeatureInfo : AbstractWmsQuery
    {
        private string m_data;
        /// <summary>
        /// Initializes a new instance of the WmsFeatureInfo class.
        /// </summary>
        public WmsFeatureInfo() { }

        /// <summary>
        /// Checks if the response contains an error.
        /// </summary>
        /// <param name="rs">The response.</param>
        /// <returns></returns>
        protected override bool CheckError(RequestState rs)
        {
            // The base result is ignored, and validity is decided only by whether Error was set. A
            // bare se_xml report with no exception text is still parsed as data.
            base.CheckError(rs);
            return IsValid;
        }

        /// <summary>
        /// Properite returning the data
        /// </summary>
        public string Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// Parses the data from the webresponse
        /// </summary>
        /// <param name="rs">The response state holding data from the web request.</param>
        protected override void ParseData(RequestState rs)
        {
            try
            {
                // Decodes the body with the charset from the response header. If the charset is
                // missing or unknown, the body is decoded as UTF-8.
                System.Text.Encoding encoding;
                try
                {
                    encoding = System.Text.Encoding.GetEncoding(rs.WebResponse.CharacterSet);
                }
                catch (ArgumentException)
                {
                    encoding = System.Text.Encoding.UTF8;
                }
                m_data = encoding.GetString(rs.GetReaderStream().ToArray());
            }
            catch (Exception) { }
        }
    }
}
