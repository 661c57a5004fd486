namespace WmsClient.WMS
{
    using System;
    using System.Net;
    using System.IO;

    /// <summary>
    /// Keeps track of the current state, during a web request.
    /// </summary>
    public class RequestState : IDisposable
    {
        /// <summary>
        /// Scratch read buffer. WmsRequestManagerSync.Process uses its own buffer rather than this
        /// one.
        /// </summary>
        internal byte[] m_Buffer = new byte[4096];
        private MemoryStream m_Stream = new MemoryStream();
        private Uri m_BaseUri;
        private Requests.AbstractWmsRequest m_Request;
        private HttpWebRequest m_WebRequest;
        private HttpWebResponse m_WebResponse;
        private int m_BytesReadTotal = 0;
        private int m_PercentComplete = 0;

        /// <summary>
        /// Initializes a new instance of the RequestState class.
        /// </summary>
        /// <param name="baseUri">The base uri.</param>
        /// <param name="request">The request.</param>
        public RequestState(Uri baseUri, Requests.AbstractWmsRequest request)
        {
            // A trailing '?' is removed so that CombineUriAndQuery does not see an empty query and
            // produce "??".
            string uri = baseUri.ToString();
            if (uri.EndsWith("?"))
            {
                m_BaseUri = new Uri(uri.Substring(0, uri.Length - 1));
            }
            else
            {
                m_BaseUri = baseUri;
            }
            m_Request = request;
        }

        /// <summary>
        /// Gets the URI.
        /// </summary>
        /// <value>The URI.</value>
        public Uri Uri
        {
            // Built again from the request on every read, so changes made to the request after
            // construction show up here.
            get { return m_Request.GetUri(m_BaseUri); }
        }

        /// <summary>
        /// Gets a value between 0...100 representing the completness of the download.
        /// </summary>
        /// <value>The percent complete.</value>
        public int PercentComplete
        {
            get { return this.m_PercentComplete; }
            // Stored as an absolute value, so a negative input becomes positive. It is not limited
            // to 100.
            set { this.m_PercentComplete = Math.Abs(value); }
        }

        /// <summary>
        /// Gets the web request issued.
        /// </summary>
        /// <value>The web request.</value>
        public HttpWebRequest WebRequest
        {
            get { return m_WebRequest; }
            set { m_WebRequest = value; }
        }

        /// <summary>
        /// Gets or sets the web response from the webrequest associated with this RequestState.
        /// </summary>
        /// <value>The web response.</value>
        public HttpWebResponse WebResponse
        {
            get { return m_WebResponse; }
            set { m_WebResponse = value; }
        }

        /// <summary>
        /// Gets the WmsRequest associated with this RequestState.
        /// </summary>
        /// <value>The WmsRequest.</value>
        public Requests.AbstractWmsRequest WmsRequest
        {
            get { return m_Request; }
        }

        /// <summary>
        /// Gets or sets the bytes read total for the webrequest resulting in this RequestState.
        /// </summary>
        /// <value>The bytes read total.</value>
        public int BytesReadTotal
        {
            get { return m_BytesReadTotal; }
            set { m_BytesReadTotal = value; }
        }

        /// <summary>
        /// Return the memory stream with the data read from the web response.
        /// </summary>
        /// <value>The stream.</value>
        internal MemoryStream Stream
        {
            get { return m_Stream; }
        }

        /// <summary>
        /// Gets a data reader for this RequestState
        /// </summary>
        /// <returns>A data reader for this RequestState</returns>
        internal MemoryStream GetReaderStream()
        {
            // Rewinds to the start each time, because the same stream may be read by more than one
            // parser, for example CheckError and then ParseData.
            m_Stream.Position = 0;
            return m_Stream;
        }

        /// <summary>
        /// Appends data to the memory stream.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="len">The len.</param>
        public void Append(byte[] buffer, int len)
        {
            // Adds bytes at the current stream position. That is the end of the data only until
            // GetReaderStream rewinds the stream.
            m_Stream.Write(buffer, 0, len);
        }

        #region IDisposable Members

        /// <summary>
        /// Closes the stream(if any) and response (if any).
        /// </summary>
        public void Dispose()
        {
            // Disposes the buffered body and closes the HTTP response. Any parsed results that
            // still need the data must be taken before this call.
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream.Dispose();
            }
            if (m_WebResponse != null)
                m_WebResponse.Close();
        }
        #endregion
    }
}
