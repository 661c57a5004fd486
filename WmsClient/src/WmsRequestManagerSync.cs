namespace WmsClient.WMS
{
    using System;
    using System.Net;
    using System.Net.Security;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using WmsClient.WMS.Responses;

    /// <summary>
    /// Handles the web requests for the WmsClient and populates the RequestState with the data returned
    /// from the server.
    /// </summary>
    public class WmsRequestManagerSync
    {
        /// <summary>
        /// Applied as ReadWriteTimeout, which limits stream reads and writes, not the time taken to
        /// connect.
        /// </summary>
        private int m_Timeout = 15000; // 15 seconds

        /// <summary>
        /// Initializes a new instance of the WmsRequestManagerSync class.
        /// </summary>
        public WmsRequestManagerSync()
        {
        }

        private static bool ValidateRemoteCertificate(
            Object sender,
            X509Certificate certificate,
            X509Chain chain,
            SslPolicyErrors policyErrors)
        {
            // A certificate with policy errors is accepted only if its hash matches a certificate
            // in the current user's personal store.
            if (policyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate myCert in store.Certificates)
                {
                    if (myCert.GetCertHashString() == certificate.GetCertHashString())
                    {
                        return true;
                    }
                }
            }
            finally
            {
                store.Close();
            }
            return false;
        }

        /// <summary>
        /// Creates a new WebRequestion using the Url in teh RequestState, and retrieves data from the reqponse.
        /// </summary>
        /// <param name="rs">The rs.</param>
        /// <param name="proxy">The web proxy.</param>
        /// <param name="credentials">The web credentials.</param>
        public void Process(RequestState rs, IWebProxy proxy, ICredentials credentials)
        {
            rs.WebRequest = (HttpWebRequest)WebRequest.Create(rs.Uri);
            rs.WebRequest.ReadWriteTimeout = m_Timeout;
            rs.WebRequest.Proxy = proxy;
            if (rs.Uri.AbsoluteUri.ToLower().StartsWith("https"))
            {
                // Registered on the process-wide ServicePointManager, so it affects every HTTPS
                // connection in the AppDomain, not only this request.
                ServicePointManager.ServerCertificateValidationCallback -=
                    new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
                ServicePointManager.ServerCertificateValidationCallback +=
                    new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            }
            if (credentials != null)
                rs.WebRequest.Credentials = credentials;
            // HTTP error statuses throw a WebException here, so no RequestState data is filled in
            // for them.
            WebResponse resp = rs.WebRequest.GetResponse();
            // Null if the response is not HTTP. CheckError reports that case as a missing
            // response.
            rs.WebResponse = resp as HttpWebResponse;

            using (Stream responseStream = resp.GetResponseStream())
            {
                byte[] buffer = new byte[4096];
                // Reads until Read returns 0, appending each chunk, so the whole body is buffered
                // in memory.
                int read = responseStream.Read(buffer, 0, 4096);
                while (read > 0)
                {
                    rs.Append(buffer, read);
                    read = responseStream.Read(buffer, 0, 4096);
                }
                responseStream.Close();
            }
        }

        /// <summary>
        /// Gets or sets the timeout for the actual webrequest in ms.
        /// </summary>
        /// <value>The timeout time in ms.</value>
        public int Timeout
        {
            get { return m_Timeout; }
            // Stored as an absolute value, so -5000 becomes 5000.
            set { m_Timeout = Math.Abs(value); }
        }
    }
}
