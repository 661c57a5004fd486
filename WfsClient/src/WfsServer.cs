/*
 * Client entry point for one WFS service. GetCapabilities must run first, because it stores the
 * base URI and the parsed capabilities; GetFeatureInfo and GetDescribeFeatureType read these to
 * find their endpoints and version. Every request goes through ProcessRequest, which passes the
 * current WebProxy and Credentials to the synchronous request manager and handles HTTP 401 by
 * asking InvalidCredentials subscribers whether to retry. Public methods return a result object
 * carrying Error instead of throwing, or null when the needed endpoint is unknown.
 */
using System;
using WfsClient.WFS.Requests;
using WfsClient.WFS.Responses;
using WfsClient;
using System.Drawing;
using System.Net;

namespace WfsClient.WFS
{
    public class WfsServer
    {
        #region events

        /// <summary>
        /// Raised on HTTP 401. If Cancel is left false, ProcessRequest retries with whatever
        /// Credentials holds then, so a handler can set new ones before returning; setting Cancel
        /// rethrows the error.
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> InvalidCredentials;

        #endregion

        Uri m_BaseUri = null;

        internal static string VERSION_1_1_0 = "1.1.0";
        internal static string VERSION_1_0_0 = "1.0.0";

        /// <summary>
        /// The web proxy info
        /// </summary>
        private IWebProxy m_webProxy;

        WfsCapabilities m_Capabilities = null;

        /// <summary>
        /// One manager instance is reused for every request this server sends.
        /// </summary>
        WfsRequestManagerSync m_RequestManagerSync = new WfsRequestManagerSync();

        public WfsServer()
        {
        }

        #region Accessors

        public WfsCapabilities Capabilities
        {
            get { return m_Capabilities; }
        }

        public Uri BaseUri
        {
            get
            {
                return m_BaseUri;
            }
        }

        public IWebProxy WebProxy
        {
            get { return m_webProxy; }
            set { m_webProxy = value; }
        }

        #endregion

        #region WFS Methods

        public WfsCapabilities GetCapabilities(string url)
        {
            // The previous capabilities are replaced before the request, so a failed call leaves a
            // fresh object whose Error holds the exception message, not the old data.
            m_Capabilities = new WfsCapabilities();

            try
            {
                m_BaseUri = new Uri(url);
                
                using (RequestState rs = new RequestState(m_BaseUri, new WfsGetCapabilitiesRequest()))
                {
                    ProcessRequest(rs);
                    
                    m_Capabilities.Parse(rs);
                }
            }
            catch (Exception ex)
            {
                m_Capabilities.Error = ex.Message;
            }

            return m_Capabilities;
        }

        public WfsFeature GetFeatureInfo(WfsGetFeatureRequest request)
        {
            // Returns null, not an error object, until GetCapabilities has found a GetFeature
            // endpoint.
            if (m_Capabilities == null || m_Capabilities.RequestGetFeature == null)
                return null;

            WfsFeature wfsFeature = new WfsFeature();

            try
            {

                // Sends the version the server announced, replacing whatever the caller set.
                if (m_Capabilities != null)
                    request.Version = m_Capabilities.Version;

                // Only the Get URI is used; if the service gave no Get element it is String.Empty,
                // the Uri constructor throws, and the message lands in wfsFeature.Error.
                Uri requestUri = new Uri(m_Capabilities.RequestGetFeature.GetUri);

                using (RequestState state = new RequestState(requestUri, request))
                {
                    ProcessRequest(state);
                    
                    wfsFeature.Parse(state);
                }
            }
            catch (Exception ex)
            {
                wfsFeature.Error = ex.Message;
            }

            return wfsFeature;
        }

        public WfsDescribeFeatureType GetDescribeFeatureType(WfsDescribeFeatureTypeRequest request)
        {
            if (m_Capabilities == null || m_Capabilities.RequestDescribeFeatureType == null)
                return null;

            WfsDescribeFeatureType describeFeatureType = new WfsDescribeFeatureType();

            try
            {
                if (m_Capabilities != null)
                    request.Version = m_Capabilities.Version;

                Uri requestUri = new Uri(m_Capabilities.RequestDescribeFeatureType.GetUri);

                using (RequestState state = new RequestState(requestUri, request))
                {
                    ProcessRequest(state);
                    
                    describeFeatureType.Parse(state);
                }
            }
            catch (Exception ex)
            {
                describeFeatureType.Error = ex.Message;
            }

            return describeFeatureType;
        }

        /// <summary>
        /// Returns null on any failure, or when the response Content-Type does not start with
        /// "image", ignoring case.
        /// </summary>
        public Bitmap GetLegend(Uri url)
        {
            try
            {
                using (RequestState rs = new RequestState(url, new WfsGetLegendRequest()))
                {
                    ProcessRequest(rs);
                    
                    if (rs.WebResponse.ContentType.ToLower().StartsWith("image"))
                    {
                        return (Bitmap)Bitmap.FromStream(rs.GetReaderStream());
                    }
                }
            }
            catch
            { }

            return null;
        }

        /// <summary>
        /// On a 401 the error response is closed before any retry so its connection is released. A
        /// retry is a recursive call, so as long as a handler never cancels, the requests repeat
        /// for as long as the server answers 401. Any other WebException, or a 401 with no
        /// subscribers, is rethrown to the calling public method's catch.
        /// </summary>
        private void ProcessRequest(RequestState rs)
        {
            try
            {
                m_RequestManagerSync.Process(rs, this.WebProxy, Credentials);
            }
            catch (System.Net.WebException ex)
            {
                bool unauthorized = ex.Response is HttpWebResponse && (ex.Response as HttpWebResponse).StatusCode == System.Net.HttpStatusCode.Unauthorized;
                if (ex.Response != null)
                    ex.Response.Close();

                if (unauthorized)
                {
                    if (InvalidCredentials != null)
                    {
                        System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                        InvalidCredentials(this, ce);

                        if (!ce.Cancel)
                            ProcessRequest(rs);
                        else
                            throw ex;
                    }
                    else
                        throw ex;
                }
                else
                    throw ex;
            }
        }

        public System.Net.NetworkCredential Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }
        private System.Net.NetworkCredential m_credentials;

        #endregion

        #region Helpers
        
        // find a png image format
        private string SelectImageFormat(string[] formats)
        {
            // Prefers the first entry starting with "image/png", e.g. {"image/gif", "image/png;
            // mode=8bit"} gives the second; otherwise it takes the first entry, or an empty string
            // for an empty array.
            foreach (string tmp in formats)
            {
                if (tmp.StartsWith("image/png"))
                    return tmp;
            }
            if (formats.Length > 0)
                return formats[0];

            return "";
        }
        #endregion
        
            
    }
}
