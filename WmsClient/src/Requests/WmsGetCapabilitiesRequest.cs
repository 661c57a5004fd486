namespace WmsClient.WMS.Requests
{
    using System;
    using System.Collections;

    /// <summary>
    /// Request the WMS server for service information.
    /// </summary>
    public class WmsGetCapabilitiesRequest : Requests.AbstractWmsRequest
    {
        /// <summary>
        /// Initializes a new instance of the GetCapabilitiesRequest class.
        /// </summary>
        public WmsGetCapabilitiesRequest() { }

        /// <summary>
        /// Gets the Uri used to request the server for service information.
        /// </summary>
        /// <param name="baseUri">The server base uri, from the server info tag</param>
        /// <returns>The requesting uri</returns>
        public override Uri GetUri(Uri baseUri)
        {
            Hashtable queryParams = new Hashtable();
            // Only SERVICE and REQUEST are sent. No VERSION is sent, so the server chooses the
            // version.
            queryParams["SERVICE"] = "WMS";
            queryParams["REQUEST"] = "GetCapabilities";

            return AbstractWmsRequest.CombineUriAndQuery(baseUri, queryParams);
        }
    }
}
