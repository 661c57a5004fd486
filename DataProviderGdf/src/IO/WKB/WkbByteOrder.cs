 namespace DataProviderGdf.IO.WKB
{
    /// <summary>
    /// Xdr and BigEndian share the value 0, and Ndr and LittleEndian share 1; the value is written
    /// as the first byte of the WKB output.
    /// </summary>
    internal enum WkbByteOrder : byte
    {
        /// <summary>
        /// XDR encoding (Data on Heap)
        /// </summary>
        Xdr = 0,

        /// <summary>
        /// Alias for Xdr (Data on Heap)
        /// </summary>
        BigEndian = 0,

        /// <summary>
        /// NDR encoding
        /// </summary>
        Ndr = 1,

        /// <summary>
        /// Alias for Ndr
        /// </summary>
        LittleEndian = 1
    }
}
