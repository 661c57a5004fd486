namespace WfsClient.WFS.Responses
{
    using System;
    using System.IO;

    /// <summary>
    /// An implementation of the WFS Feature response.
    /// </summary>
    public class WfsFeature : AbstractWfsQuery
    {
        private string m_data;
        private byte[] m_stream;

        /// <summary>
        /// Event parser
        /// </summary>
        public event EventHandler<DataEventArgs> ParseResponse;

        /// <summary>
        /// Create a new instance of WfsFeature
        /// </summary>
        public WfsFeature()
        {
        }

        /// <summary>
        /// Checks for exceptions in the response.
        /// </summary>
        /// <param name="rs">Request state</param>
        /// <returns>True if number of exceptions is 0, false otherwise</returns>
        protected override bool CheckError(RequestState rs)
        {
            // Same answer as the base result, taken from Error through IsValid.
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
            // Only raw bytes are stored; Data and the ParseResponse event are set or raised
            // nowhere in this class.
            m_stream = rs.GetReaderStream().ToArray();
        }

        /// <summary>
        /// Event arguments to retrieve a WFS feature
        /// </summary>
        public class DataEventArgs : EventArgs
        {
            /// <summary>
            /// Request state
            /// </summary>
            public RequestState RequestState;

            /// <summary>
            /// Event argument constructor
            /// </summary>
            /// <param name="requestState">Request state</param>
            public DataEventArgs(RequestState requestState)
            {
                RequestState = requestState;
            }
        }
    }
}
