namespace WfsClient.WFS.Requests
{
    using System;

    /// <summary>
    /// An implementation of the WFS GetLegendGraphic request.
    /// Use this class to create encoded queries for WFS layers
    /// </summary>
    public class WfsGetLegendRequest : AbstractWfsRequest
    {
        /// <summary>
        /// Sets up a new WFS GetLegendGraphic query. Uses no layers by default.
        /// </summary>
        public WfsGetLegendRequest()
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
            // No parameters are added; the base uri is used as given.
            return baseUri;
        }
    }
}
