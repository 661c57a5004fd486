namespace WfsClient.WFS.Requests
{
    using System;
    using System.Collections;

    /// <summary>
    /// An implementation of the WFS DescribeFeatureType request.
    /// Use this class to create encoded queries for WFS layers.
    /// </summary>
    public class WfsDescribeFeatureTypeRequest : AbstractWfsRequest
    {
        private string m_layer;

        /// <summary>
        /// Sets up a new WFS DescribeFeatureType query.
        /// </summary>
        public WfsDescribeFeatureTypeRequest(string layer)
        {
            m_layer = layer;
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
            // Unlike GetFeature, no bounding box or output format is sent; only the type name
            // selects what is described.
            queryParams["SERVICE"] = "WFS";
            queryParams["VERSION"] = Version;
            queryParams["EXCEPTIONS"] = Exceptions;
            queryParams["REQUEST"] = "DescribeFeatureType";
            // A null layer makes the value's ToString() call throw inside CombineUriAndQuery.
            queryParams["TYPENAME"] = m_layer;
            return CombineUriAndQuery(baseUri, queryParams);
        }
    }
}
