using System.Collections.Generic;

namespace VectorData.Geometry
{
	/// <summary>
	/// 几何体接口
	/// </summary>
	public interface IGeometry
	{
		/// <summary>
		/// 几何类型
		/// </summary>
		AbstractGeometry.EGeometryType GeometryType { get; }

		/// <summary>
		/// 获取指定的点到当前图形对象之间的最近点.
		/// </summary>
		/// <param name="point">指定点</param>
		/// <param name="absoluteTolerance">容差</param>
		/// <returns>couldNotfind == false表示最小距离小于容差,否则最小距离大于容差</returns>
		NearestPointData GetNearestPoint(XCoordinate point, double absoluteTolerance);

		/// <summary>
		/// 是否可能添加点
		/// </summary>
		bool CanAddExtraPoint { get; }

		/// <summary>
		/// 是否可以移除点
		/// </summary>
		bool CanRemovePoint { get; }

		/// <summary>
		/// 图像是否有效
		/// </summary>
		/// <returns>true:有效;false:无效;</returns>
		bool IsValid();

		/// <summary>
		/// 获取用于在视图上显示的控制点(为了防止系点太多,应该尽可能抽稀显示)
		/// </summary>
		IEnumerable<XCoordinate> GetListOfVisualControlPoints();

		/// <summary>
		/// 显示优先级
		/// </summary>
		int ZIndex { get; set; }
	}
}
