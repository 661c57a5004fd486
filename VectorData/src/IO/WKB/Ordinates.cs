using System.IO.Compression;
using VectorData.Geometry;

namespace VectorData.IO.WKB
{
	/// <summary>
	/// 轴
	/// </summary>
	public enum Ordinates
	{
		/// x
		X = 0,
		/// y
		Y = 1,
		/// z
		Z = 2,
		/// w
		W = 3,
		/// m
		M = 4,
		/// longitude
		Lon = 0,
		/// latitude
		Lat = 1
	}
}
