using System.Collections.Generic;

namespace VectorData.Geometry
{
	/// <summary>
	/// 几何对象迭代器
	/// </summary>
	public interface IGeometryLinePointsEnumerator 
	{
		/// <summary>
		/// 获取所有的点
		/// </summary>
		List<XCoordinate> Vertices { get; }
	}
}
