namespace WmsClient.WMS.Requests
{
    using System;  

    /// <summary>
    /// Request a legend for a server
    /// </summary>
    public class WmsGetLegendRequest : AbstractWmsRequest
    {
        /// <summary>
        /// Initializes a new instance of the GetLegendRequest class.
        /// </summary>
        public WmsGetLegendRequest() { }

        /// <summary>
        /// Gets an URI for this request.
        /// </summary>
        /// <param name="baseUri">The base uri for the request, wmsClient base uri.</param>
        public override Uri GetUri(Uri baseUri)
        {
            // Returns the base URI unchanged, with no query parameters added.
            return baseUri;
        }        
    }
}
