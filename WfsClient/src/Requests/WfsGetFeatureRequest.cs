namespace WfsClient.WFS.Requests
{
    using System.Collections;
    using System;

    /// <summary>
    /// An implementation of the WFS GetFeature request.
    /// Use this class to create encoded queries for WFS layers
    /// </summary>
    public class WfsGetFeatureRequest : AbstractWfsRequest
    {

        private string m_layer;
        private int m_maxFeatures;
        private WfsBoundingBox m_BoundingBox = new WfsBoundingBox();
        private string m_queryFormat = "plain/text";

        /// <summary>
        /// Sets up a new WFS GetFeature query.
        /// </summary>
        public WfsGetFeatureRequest(string layer, int maxFeatures)
        {
            m_layer = layer;
            m_maxFeatures = maxFeatures;
        }

        public void InitQueryFormat(string[] values)
        {
            // Selection order: exact "text/plain" first, then the last value containing "text",
            // then the first value. If none match and the array is empty, the format stays null.
            m_queryFormat = null;
            foreach (string item in values)
            {
                if (item == "text/plain")
                {
                    m_queryFormat = item;
                }
            }
            if (string.IsNullOrEmpty(m_queryFormat))
            {
                foreach (string item in values)
                {
                    // A later match overwrites an earlier one, so the last value containing "text"
                    // is the one kept.
                    if (item.Contains("text"))
                    {
                        m_queryFormat = item;
                    }
                }
            }
            if (string.IsNullOrEmpty(m_queryFormat) && values.Length > 0)
            {
                m_queryFormat = values[0];
            }
        }

        /// <summary>
        /// Query_Format
        /// </summary>
        public string QueryFormat
        {
            get { return m_queryFormat; }
            set { m_queryFormat = value; }
        }

        /// <summary>
        /// Sets up a new WFS GetFeature query. Uses no layer by default.
        /// </summary>
        public WfsGetFeatureRequest()
        {
        }

        /// <summary>
        /// Returns the complete uri for the WFS request, beginning with
        /// the host name (but excluding any possible prefix path).
        /// </summary>
        /// <param name="baseUri">Base uri for request</param>
        /// <returns>Uri compiled from <paramref name="baseUri"/> and parameters</returns>
        public override Uri GetUri(Uri baseUri)
        {
            Hashtable queryParams = new Hashtable();
            queryParams["VERSION"] = Version;
            queryParams["EXCEPTIONS"] = Exceptions;
            queryParams["REQUEST"] = "GetFeature";
            queryParams["TYPENAME"] = m_layer;
            queryParams["SERVICE"] = "WFS";
            // The request always carries a bounding box; by default it is the whole world,
            // -180,-90,180,90.
            queryParams["BBOX"] = BoundingBox.ToString();
            queryParams["OUTPUTFORMAT"] = "GML2";
            // Zero or a negative value leaves MAXFEATURES out, so the server applies its own
            // limit.
            if (m_maxFeatures > 0)
            {
                // The int is boxed here and turned into text by ToString() when the uri is built.
                queryParams["MAXFEATURES"] = m_maxFeatures;
            }
            return CombineUriAndQuery(baseUri, queryParams);
        }

        /// <summary>
        /// The geographical bounding box in the current CRS to generate this WFS query.       
        /// </summary>
        public WfsBoundingBox BoundingBox
        {
            get { return m_BoundingBox; }
            set { m_BoundingBox = value; }
        }
    }
}
