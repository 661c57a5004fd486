namespace WfsClient.WFS
{
    using System;
    using System.IO;
    using System.Net;
    using WfsClient.WFS.Requests;

    /// <summary>
    /// An internal helper class used for retrieving WFS requests.
    /// </summary>
    public class RequestState : IDisposable
    {
        /// <summary>
        /// This buffer is not used by the synchronous manager, which reads through its own buffer.
        /// </summary>
        internal byte[] m_Buffer = new byte[4096];
        private System.Uri m_BaseUri;
        private AbstractWfsRequest m_Request;
        private HttpWebRequest m_WebRequest;
        private HttpWebResponse m_WebResponse;
        private int m_BytesReadTotal = 0;
        private int m_PercentComplete = 0;
        private MemoryStream m_Stream = new MemoryStream();

        /// <summary>
        /// Sets up a new instance of this helper class with the specified 
        /// base uri and WFS request.
        /// </summary>
        /// <param name="baseUri">Base uri for the WFS request</param>
        /// <param name="request">The WFS request to retrieve</param>
        public RequestState(System.Uri baseUri, AbstractWfsRequest request)
        {
            string uriString = baseUri.ToString();
            // One trailing '?' is removed so that the query added later does not start with "??".
            if (uriString.EndsWith("?"))
            {
                m_BaseUri = new Uri(uriString.Substring(0, uriString.Length - 1));
            }
            else
            {
                m_BaseUri = baseUri;
            }
            m_Request = request;
        }

        /// <summary>
        /// If the request is not complete - this value returns the
        /// last known progress of retrieving the request. 
        /// </summary>
        public int PercentComplete
        {
            get { return m_PercentComplete; }
            // Negative progress is stored as its absolute value.
            set { m_PercentComplete = Math.Abs(value); }
        }

        /// <summary>
        /// The uri of the request to retrieve - if any.
        /// </summary>
        public Uri Uri
        {
            // The uri is rebuilt on every read, so changes to the request after construction are
            // reflected.
            get { return m_Request.GetUri(m_BaseUri); }
        }

        /// <summary>
        /// The state of the web request - if any.
        /// </summary>
        public HttpWebRequest WebRequest
        {
            get { return m_WebRequest; }
            set { m_WebRequest = value; }
        }

        /// <summary>
        /// The response from the query - if any.
        /// </summary>
        public HttpWebResponse WebResponse
        {
            get { return m_WebResponse; }
            set { m_WebResponse = value; }
        }

        /// <summary>
        /// The request retrieved by this helper class.
        /// </summary>
        public AbstractWfsRequest WmsRequest
        {
            get { return m_Request; }
        }

        /// <summary>
        /// Number of bytes read so far.
        /// </summary>
        public int BytesReadTotal
        {
            get { return m_BytesReadTotal; }
            set { m_BytesReadTotal = value; }
        }

        /// <summary>
        /// A stream containing whatever has been retrieved so far.
        /// </summary>
        internal MemoryStream Stream
        {
            get { return m_Stream; }
        }

        /// <summary>
        /// Sets the stream index to zero and returns the stream.
        /// Makes it possible to pass a response stream directly into an XmlReader.
        /// </summary>
        /// <returns>The response stream</returns>
        internal MemoryStream GetReaderStream()
        {
            // Every reader starts from the beginning of the buffered body. This lets CheckError
            // and ParseData each read the whole response in turn.
            m_Stream.Position = 0;
            return m_Stream;
        }

        /// <summary>
        /// Append bytes to the content which has already been loaded.
        /// </summary>
        /// <param name="buffer">Buffer with received bytes</param>
        /// <param name="len">Number of bytes to read from <paramref name="buffer"/></param>
        public void Append(byte[] buffer, int len)
        {
            // Writes at the current position; after GetReaderStream has set it to 0, a new append
            // would overwrite data. Appends should finish before any reading.
            m_Stream.Write(buffer, 0, len);
        }

        /// <summary>
        /// Properly disposes all recources used in the request state,
        /// i.e. it disposes and closes the responding stream,
        /// and finally checks if a web response has been set and disposes that as well.
        /// </summary>
        public void Dispose()
        {
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream.Dispose();
            }
            if (m_WebResponse != null)
            {
                // Closing the response releases the connection; the request object itself needs no
                // disposal.
                m_WebResponse.Close();
            }
        }
    }
}
