namespace WmsClient.WMS
{
    using System;   

    /// <summary>
    /// Used for throwing exceptions, that are not capture in XmlException. Mainly parsing the xml to values.
    /// </summary>
    public class WmsException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the WmsException class.
        /// </summary>
        /// <param name="message">The message.</param>
        public WmsException(string message) : base(message) { }        
    }
}
