namespace WmsClient.WMS.Requests
{
    using System;
    using System.Text;
    using System.Drawing;
    using System.Web;
    using System.Collections;

    /// <summary>
    /// Base class for all wms requests
    /// </summary>
    public abstract class AbstractWmsRequest
    {
        /// <summary>
        /// Initializes a new instance of the WmsRequest class.
        /// </summary>
        public AbstractWmsRequest() { }

        /// <summary>
        /// Used for the VERSION parameter, and compared as a string against "1.3.0" to choose
        /// between CRS and SRS.
        /// </summary>
        private string m_Version = WmsServer.VERSION_1_3_0;

        /// <summary>
        /// The version of the webrequest, default is 1.3.0
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Sent as the EXCEPTIONS parameter. CheckError looks for this same "vnd.ogc.se_xml"
        /// content type to detect a server error report.
        /// </summary>
        private string m_Exceptions = "application/vnd.ogc.se_xml";

        /// <summary>
        /// The exception format, not the exceptions
        /// </summary>
        public string Exceptions
        {
            get { return m_Exceptions; }
        }

        /// <summary>
        /// Gets an URI for this request.
        /// </summary>
        /// <param name="baseUri">The base uri for the request, wmsClient base uri.</param>
        public abstract Uri GetUri(Uri baseUri);

        /// <summary>
        /// Gets a wms color string
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>A wms compatible string representing the color.</returns>
        public static string GetColorString(Color color)
        {
            // Drops the alpha channel and writes each channel as two upper-case hex digits. For
            // example, Color.White gives "0xFFFFFF" and RGB(10,0,255) gives "0x0A00FF".
            return "0x" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Gets a list of strings
        /// </summary>
        /// <param name="strings">The strings.</param>
        /// <returns>Strings seperated by a ','.</returns>
        public static string GetListString(string[] strings)
        {
            // Joins the items with commas and no trailing comma: {"a","b"} gives "a,b". An empty
            // array gives an empty string, and a null array throws.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strings.Length; i++)
            {
                sb.Append(strings[i]);
                if (i < strings.Length - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Gets a uri with the params in the querystring.
        /// </summary>
        /// <param name="baseUri">The base URL, may contain values in the querystring.</param>
        /// <param name="queryParams">The query params.</param>
        /// <returns></returns>
        public static Uri CombineUriAndQuery(Uri baseUri, Hashtable queryParams)
        {
            StringBuilder sb = new StringBuilder();
            // Hashtable order is not defined, so the parameter order in the URI can vary between
            // runs. Each value is URL-encoded, but the keys are not.
            foreach (string key in queryParams.Keys)
            {
                sb.Append(String.Format("{0}={1}&", key,
                            HttpUtility.UrlEncode(queryParams[key].ToString())));
            }
            // Each pair ends with '&', so the query keeps a trailing '&', for example
            // "REQUEST=GetMap&".
            string param = sb.ToString();
            UriBuilder uriBuilder = new UriBuilder(baseUri);
            // Parameters already on the base URI are kept and the new ones are added after them. A
            // '&' separator is inserted only when the existing query does not already end with
            // one.
            if (uriBuilder.Query != null && uriBuilder.Query != String.Empty)
            {
                // UriBuilder.Query returns the leading '?', and setting Query adds another one, so
                // the '?' is stripped here to avoid "??".
                string query = uriBuilder.Query.TrimStart("?".ToCharArray());
                if (query.EndsWith("&"))
                {
                    uriBuilder.Query = String.Format("{0}{1}", query, param);
                }
                else
                {
                    uriBuilder.Query = String.Format("{0}&{1}", query, param);
                }
            }
            else
            {
                uriBuilder.Query = param;
            }
            return uriBuilder.Uri;
        }
    }
}
