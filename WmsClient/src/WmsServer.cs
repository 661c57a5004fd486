/*
 * Client for one WMS server that issues GetCapabilities, GetFeatureInfo, GetLegend and GetMap
 * requests through a synchronous request manager. GetCapabilities has to run first, because it
 * stores the base URI and the parsed capabilities that the other requests dereference for their
 * version, image format and endpoint URIs. Every request passes through ProcessRequest, which
 * applies the proxy and credentials and, on an HTTP 401, lets InvalidCredentials subscribers
 * supply new credentials and retry. Apart from GetLegend, failures are returned in the response
 * object's Error text rather than thrown, and GetMap results are cached by full request URL.
 */
using System;
using System.Collections;
using System.Net;

namespace WmsClient.WMS
{
    /// <summary>
    /// Summary description for WmsServer
    /// </summary>
    public class WmsServer
    {
        #region statics
        internal static string VERSION_1_1_0 = "1.1.0";
        internal static string VERSION_1_1_1 = "1.1.1";
        internal static string VERSION_1_3_0 = "1.3.0";
        #endregion statics

        /// <summary>
        /// Raised when a request is rejected with 401 Unauthorized; a handler can update
        /// Credentials and leave Cancel false to have the same request sent again, or set Cancel to
        /// let the error propagate.
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> InvalidCredentials;

        private Uri m_BaseUri;

        public IWebProxy WebProxy
        {
            get { return m_webProxy; }
            set { m_webProxy = value; }
        }

        WmsClient.WMS.Responses.WmsCapabilities m_Capabilities;
        /// <summary>
        /// One request manager instance is reused for all requests sent to this server.
        /// </summary>
        WmsRequestManagerSync m_RequestManagerSync = new WmsRequestManagerSync();
        private IWebProxy m_webProxy;
        private NetworkCredential m_credentials;

        ArrayList m_PreferredImageFormats = new ArrayList();
        ArrayList m_PreferredProjections = new ArrayList();

        /// <summary>
        /// Cache of decoded map images keyed by the complete GetMap URL, so identical requests
        /// after the first skip the network.
        /// </summary>
        WmsMapCache m_mapCache = new WmsMapCache();

        public WmsServer()
        {
            // These lists are returned as new arrays by PreferredImageFormats and
            // PreferredProjections.
            m_PreferredImageFormats.Add("image/png");
            m_PreferredImageFormats.Add("image/gif");
            m_PreferredImageFormats.Add("image/jpeg");

            m_PreferredProjections.Add("EPSG:4326");
            m_PreferredProjections.Add("4326");
        }

        /// <summary>
        /// Sends GetCapabilities request
        /// Reads and parses the server reply
        /// Updates WmsServer.Capabilities property
        /// </summary>
        public WmsClient.WMS.Responses.WmsCapabilities GetCapabilities(string url)
        {
            // Capabilities are replaced on every call, so a failed call leaves a new object whose
            // Error is set instead of the previous server's data.
            m_Capabilities = new WmsClient.WMS.Responses.WmsCapabilities();

            try
            {
                // BaseUri is updated before the request is sent, so it reflects this url even when
                // the request later fails; a malformed url throws here and ends up in Error.
                m_BaseUri = new Uri(url);
                using (RequestState req = new RequestState(m_BaseUri, new WmsClient.WMS.Requests.WmsGetCapabilitiesRequest()))
                {
                    ProcessRequest(req);
                    // parse
                    m_Capabilities.Parse(req);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are not propagated; callers must check Error on the returned object.
                m_Capabilities.Error = ex.Message;
            }

            return m_Capabilities;
        }

        /// <summary>
        /// Send GetFeatureInfo request
        /// Read and parse the server response
        /// </summary>
        /// <param name="request">
        /// WmsGetFeatureInfoRequest request.
        /// Data must be supplied by the user. WmsServer only updates client Version.
        /// </param>
        public WmsClient.WMS.Responses.WmsFeatureInfo GetFeatureInfo(WmsClient.WMS.Requests.WmsGetFeatureInfoRequest request)
        {
            WmsClient.WMS.Responses.WmsFeatureInfo info = new WmsClient.WMS.Responses.WmsFeatureInfo();
            try
            {
                // update version
                if (m_Capabilities != null)
                {
                    // Only the version is copied from capabilities; every other field of the
                    // request comes from the caller.
                    request.Version = m_Capabilities.Version;
                }

                // if operation exists, use it, otherwise - use base
                Uri requestBaseUri = (m_Capabilities.GetFeatureUri != null) ?
                   m_Capabilities.GetFeatureUri :
                   m_BaseUri;

                // Uses the GetFeatureInfo endpoint advertised in capabilities when present,
                // otherwise the base URI given to GetCapabilities.
                using (RequestState req = new RequestState(requestBaseUri, request))
                {

                    ProcessRequest(req);
                    info.Parse(req);
                }
            }
            catch (Exception ex)
            {
                info.Error = ex.Message;
            }
            return info;
        }

        public System.Drawing.Bitmap GetLegend(Uri url)
        {
            try
            {
                using (RequestState req = new RequestState(url, new WmsClient.WMS.Requests.WmsGetLegendRequest()))
                {
                    ProcessRequest(req);
                    // Any non-image reply, such as a service exception document, yields null, as
                    // does any exception, which the empty catch swallows.
                    if (req.WebResponse.ContentType.ToLower().StartsWith("image"))
                        return (System.Drawing.Bitmap)System.Drawing.Image.FromStream(req.GetReaderStream());
                }
            }
            catch
            { }
            return null;
        }
       
        /// <summary>
        /// Send GetMap request
        /// Read and parse the server response
        /// Updates resulting images
        /// </summary>
        /// <param name="request">
        /// WmsGetMapRequest request.
        /// Data must be supplied by the user. WmsServer only updates client Version and ImageFormat fields.
        /// </param>
        public WmsClient.WMS.Responses.WmsMap GetMap(WmsClient.WMS.Requests.WmsGetMapRequest request)
        {
            // The request is changed in place: its Version and ImageFormat are overwritten before
            // the URL is built, so the cache key below reflects the values actually sent.
            WmsClient.WMS.Responses.WmsMap map = new WmsClient.WMS.Responses.WmsMap();
            try
            {
                // update version
                if (m_Capabilities != null)
                {
                    request.Version = m_Capabilities.Version;
                }

                // update image format
                request.ImageFormat = SelectImageFormat(m_Capabilities.ImageFormats);

                // if operation exists, use it, otherwise - use base
                Uri requestBaseUri = (m_Capabilities.GetMapUri != null) ?
                m_Capabilities.GetMapUri :
                m_BaseUri;

                using (RequestState req = new RequestState(requestBaseUri, request))
                {

                    // mapCache
                    string requestUrl = req.Uri.ToString();

                    // A cache hit returns the stored bitmap without contacting the server.
                    map.Map = m_mapCache.Get(requestUrl);
                    if (map.Map == null)
                    {
                        ProcessRequest(req);

                        // parse
                        map.Parse(req);

                        // Only successful parses are cached; a response whose Map stays null is
                        // requested again on the next identical call.
                        if (map.Map != null)
                        {
                            m_mapCache.Add(requestUrl, map.Map);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                map.Error = ex.Message;
            }
            return map;
        }

        private void ProcessRequest(RequestState rs)
        {
            try
            {
                m_RequestManagerSync.Process(rs, WebProxy, Credentials);
            }
            catch (WebException ex)
            {
                // Only a 401 from an HTTP response takes the credential path; every other
                // WebException is rethrown.
                if (ex.Response is HttpWebResponse &&
                    (ex.Response as HttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The error response is closed before handlers run and before any retry.
                    ex.Response.Close();
                    if (InvalidCredentials != null)
                    {
                        System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();

                        InvalidCredentials(this, args);

                        if (!args.Cancel)
                        {
                            // The retry is recursive and repeats as long as handlers leave Cancel
                            // false and the server keeps answering 401, so a handler must
                            // eventually cancel or supply working credentials.
                            ProcessRequest(rs);
                            return;
                        }
                    }
                    // With no subscriber, or when a handler cancels, the 401 exception reaches the
                    // calling method's catch, which stores its message in Error.
                    throw ex;
                }
                else
                {
                    throw ex;
                }
            }
        }

        public NetworkCredential Credentials 
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        private string SelectImageFormat(string[] formats)
        {
            // if png is supported, return it
            foreach (string format in formats)
            {
                // StartsWith also matches PNG variants with parameters or suffixes, and the first
                // such entry in server order wins.
                if (format.StartsWith("image/png"))
                {
                    return format;
                }
            }
            // Example: for ["image/jpeg", "image/png; mode=8bit"] the loop returns "image/png;
            // mode=8bit"; for ["image/gif", "image/jpeg"] it falls back to "image/gif"; for an
            // empty list it returns an empty format string.
            return (formats.Length > 0) ? formats[0] : "";
        }

        #region public properties

        public WmsClient.WMS.Responses.WmsCapabilities Capabilities { get { return m_Capabilities; } }

        /// <summary>
        /// Base uri
        /// </summary>
        public Uri BaseUri { get { return m_BaseUri; } }
        
        /// <summary>
        /// Each call builds a new array, so changing it does not affect the stored list.
        /// </summary>
        public string[] PreferredImageFormats { get { return (m_PreferredImageFormats.ToArray(typeof(string)) as string[]); } }
        public string[] PreferredProjections {get { return (m_PreferredProjections.ToArray(typeof(string)) as string[]);}}
        #endregion public properties
    }
}
