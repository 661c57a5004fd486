namespace WfsClient.WFS.Requests
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Text;
    using System.Web;

    /// <summary>
    /// An abstract base class for WFS queries. It contains some methods for formating
    /// and building WFS query strings.
    /// </summary>
    public abstract class AbstractWfsRequest
    {
        private string m_Version = WfsServer.VERSION_1_0_0;
        private string m_Exceptions = "application/vnd.ogc.se_xml";

        /// <summary>
        /// Empty constructor
        /// </summary>
        public AbstractWfsRequest()
        {
        }

        /// <summary>
        /// Returns the complete uri for the WFS request, beginning with
        /// the host name (but excluding any possible prefix path).
        /// </summary>
        /// <param name="baseUri">Base url for request</param>
        /// <returns>Uri compiled from <paramref name="baseUri"/> and parameters</returns>
        public abstract Uri GetUri(Uri baseUri);

        /// <summary>
        /// WFS specification version used for building the request.
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Exception type
        /// </summary>
        public string Exceptions
        {
            get { return m_Exceptions; }
        }

        /// <summary>
        /// Gets a string presentation of a color (hex number) for a WMS uri parameter.
        /// </summary>
        /// <param name="color">The color to be presented as a string</param>
        /// <returns>The hexadecimal color string</returns>
        public static string GetColorString(Color color)
        {
            // Each channel is written as two uppercase hex digits, so Color.FromArgb(255, 10, 200)
            // gives "0xFF0AC8"; alpha is dropped.
            return "0x"
                + color.R.ToString("X2", null)
                + color.G.ToString("X2", null)
                + color.B.ToString("X2", null);
        }

        /// <summary>
        /// Creates a comma separated list from array of strings.
        /// </summary>
        /// <param name="strings">Array of strings to be listed</param>
        /// <returns>String list (comma separated)</returns>
        public static string GetListString(string[] strings)
        {
            StringBuilder s = new StringBuilder();
            // A null array throws here; an empty array yields an empty string. Example:
            // {"a","b","c"} gives "a,b,c".
            for (int i = 0; i < strings.Length; i++)
            {
                s.Append(strings[i]);
                if (i < strings.Length - 1)
                {
                    s.Append(",");
                }
            }
            return s.ToString();
        }

        /// <summary>
        /// Combines a uri with a query string represented as a hashtable and returns...
        /// A new Uri!
        /// </summary>
        /// <param name="baseUri">Base uri to which to add the query.</param>
        /// <param name="queryParams">
        /// A hashtable with query parameter names as keys and query parameter values as
        /// hashtable values.
        /// </param>
        /// <returns>The combined Uri.</returns>
        public static Uri CombineUriAndQuery(Uri baseUri, Hashtable queryParams)
        {
            StringBuilder sb = new StringBuilder();
            // Hashtable order is not insertion order, so parameters may appear in any order in the
            // query.
            foreach (string key in queryParams.Keys)
            {
                // Only values are URL-encoded; keys go in as written. Every pair ends with '&', so
                // the query always ends with a trailing '&'.
                sb.Append(
                    string.Format(
                        "{0}={1}&",
                        key,
                        HttpUtility.UrlEncode(queryParams[key].ToString()))
                );
            }
            string query = sb.ToString();

            UriBuilder ub = new UriBuilder(baseUri);
            string preExistingQuery;
            // An existing query is kept and the new pairs are appended after it, so parameters
            // already in the base uri stay in front.
            if (ub.Query != null && ub.Query != string.Empty)
            {
                preExistingQuery = ub.Query.TrimStart("?".ToCharArray());
                // Avoids writing "&&" when the existing query already ends with a separator.
                if (preExistingQuery.EndsWith("&"))
                {
                    // UriBuilder.Query adds its own leading '?', which is why it was trimmed
                    // above.
                    ub.Query = string.Format("{0}{1}", preExistingQuery, query);
                }
                else
                {
                    ub.Query = string.Format("{0}&{1}", preExistingQuery, query);
                }
            }
            else // No pre-existing query; just use the current one.
            {
                ub.Query = query;
            }
            return ub.Uri;
        }
    }
}
