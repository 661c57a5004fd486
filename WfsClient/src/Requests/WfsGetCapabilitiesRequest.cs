namespace WfsClient.WFS.Requests
{
    using System;
    using System.Collections;

    /// <summary>
    /// An implementation of the WFS GetCapabilities request.
    /// Use this class to create encoded queries for WFS servers.
    /// </summary>
    public class WfsGetCapabilitiesRequest : AbstractWfsRequest
    {
        /// <summary>
        /// Sets up a new WFS GetCapabilities query.
        /// </summary>
        public WfsGetCapabilitiesRequest()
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
            queryParams["SERVICE"] = "WFS";
            queryParams["REQUEST"] = "GetCapabilities";
            // The version is fixed at "1.0.0" here and ignores the Version property, so
            // capabilities are always asked for in 1.0.0.
            queryParams["VERSION"] = "1.0.0";

            return CombineUriAndQuery(baseUri, queryParams);
        }
    }
}
