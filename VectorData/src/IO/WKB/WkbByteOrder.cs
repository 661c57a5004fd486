namespace VectorData.IO.WKB
{
	/// <summary>
	/// The byteorder values
	/// </summary>
	public enum WkbByteOrder : byte
	{
		/// <summary>
		/// The Big endian order flag
		/// </summary>
		Xdr = 0,

		/// <summary>
		/// The Big endian order flag (alternative)
		/// </summary>
		BigEndian = 0,

		/// <summary>
		/// The Little endian order flag
		/// </summary>
		Ndr = 1,

		/// <summary>
		/// The Little endian order flag (alternative)
		/// </summary>
		LittleEndian = 1
	}
}
