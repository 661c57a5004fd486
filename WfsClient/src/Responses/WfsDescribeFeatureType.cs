namespace WfsClient.WFS.Responses
{
    using System.IO;
    using System;
    using System.Text;

    /// <summary>
    /// An implementation of the WFS DescribeFeatureType response.
    /// </summary>
    public class WfsDescribeFeatureType : AbstractWfsQuery
    {
        private string m_data;
        private byte[] m_stream;

        /// <summary>
        /// Create a new instance of WfsDescribFeatureType
        /// </summary>
        public WfsDescribeFeatureType()
        {
        }

        /// <summary>
        /// Checks for exceptions in the response.
        /// </summary>
        /// <param name="rs">Request state</param>
        /// <returns>True if number of exceptions is 0, false otherwise</returns>
        protected override bool CheckError(RequestState rs)
        {
            // The result is ignored because IsValid gives the same answer from Error.
            base.CheckError(rs);
            return IsValid;
        }


        /// <summary> Gets or sets Data from query
        /// </summary>
        public string Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary> Gets Data as a byte array
        /// </summary>
        public byte[] Stream
        {
            get { return m_stream; }
        }

        /// <summary>
        /// Fill class attributes with datas from WfsQuery
        /// </summary>
        /// <param name="rs">Request state</param>
        protected override void ParseData(RequestState rs)
        {
            try
            {
                // CharacterSet may be empty or unknown; then GetEncoding throws, Data stays null,
                // and only the raw bytes are kept.
                Encoding enc = Encoding.GetEncoding(rs.WebResponse.CharacterSet);
                m_data = enc.GetString(rs.GetReaderStream().ToArray());
            }
            catch (Exception)
            {
                // Unknown character set
            }
            // Bytes are always kept, whether or not decoding succeeded.
            m_stream = rs.GetReaderStream().ToArray();
        }
    }
}
