/*
 * Fetches a WFS request synchronously into a RequestState. Process builds an HttpWebRequest from
 * rs.Uri and applies the timeout, the proxy and any credentials. For https addresses it also
 * registers the certificate callback. It then copies the whole body into the state's MemoryStream
 * in 4096-byte chunks and leaves WebResponse set for a response class to parse.
 */
namespace WfsClient.WFS
{
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using WfsClient.WFS.Requests;

    /// <summary>
    /// A synchronous client for WFS requests.
    /// </summary>
    public class WfsRequestManagerSync
    {
        /// <summary>
        /// Milliseconds; only ReadWriteTimeout is set from it, so the wait inside GetResponse keeps
        /// the HttpWebRequest default.
        /// </summary>
        private int m_Timeout = 15000;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public WfsRequestManagerSync()
        {
        }

        /// <summary>
        /// Accepts a certificate with no policy errors. Otherwise it accepts only one whose hash
        /// string equals that of a certificate in the current user's personal store; a null
        /// certificate is rejected.
        /// </summary>
        private static bool ValidateRemoteCertificate(
            object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors policyErrors)
        {
            if (policyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            if (certificate == null)
            {
                return false;
            }

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate scert in store.Certificates)
                {
                    if (scert.GetCertHashString() == certificate.GetCertHashString())
                    {
                        return true;
                    }
                }
            }
            finally
            {
                // Runs even on the early return from inside the loop.
                store.Close();
            }

            return false;
        }

        /// <summary>
        /// Process a response
        /// </summary>
        /// <param name="rs">Request state</param>
        /// <param name="proxy">Proxy</param>
        /// <param name="credentials">Credentials</param>
        public void Process(RequestState rs, IWebProxy proxy, ICredentials credentials)
        {
            // rs.Uri calls GetUri on every access, so the query string is rebuilt each time it is
            // read.
            rs.WebRequest = (HttpWebRequest)WebRequest.Create(rs.Uri);
            rs.WebRequest.ReadWriteTimeout = m_Timeout;
            rs.WebRequest.Proxy = proxy;

            if (rs.Uri.AbsoluteUri.ToLower().StartsWith("https"))
            {
                // The callback is process-wide and applies to all HttpWebRequests in the process;
                // it is removed first so that it is registered only once.
                ServicePointManager.ServerCertificateValidationCallback -= ValidateRemoteCertificate;
                ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
            }

            if (credentials != null)
            {
                rs.WebRequest.Credentials = credentials;
            }

            WebResponse webResponse = rs.WebRequest.GetResponse();
            // For a non-HTTP response the cast gives null, which the response classes report as a
            // missing web response.
            rs.WebResponse = webResponse as HttpWebResponse;
            using (Stream responseStream = webResponse.GetResponseStream())
            {
                byte[] buffer = new byte[4096];
                // Reads until Read returns 0; a 10000-byte body might arrive as 4096, 4096 and
                // 1808 bytes.
                int bytesRead = responseStream.Read(buffer, 0, 4096);
                while (bytesRead > 0)
                {
                    rs.Append(buffer, bytesRead);
                    bytesRead = responseStream.Read(buffer, 0, 4096);
                }
                responseStream.Close();
            }
        }

        /// <summary> Number of ms before timeout
        /// </summary>
        public int Timeout
        {
            get { return m_Timeout; }
            // Negative values are made positive, so -5000 becomes 5000.
            set { m_Timeout = System.Math.Abs(value); }
        }
    }
}
