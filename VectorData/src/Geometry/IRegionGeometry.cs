namespace VectorData.Geometry
{
	/// <summary>
	/// 区域几何体
	/// </summary>
	public interface IRegionGeometry : IGeometry
   {
      /// <summary>
      /// 判断指定点是否位于区域内
      /// </summary>
      /// <param name="p">指定点</param>
      /// <returns>true:位于区域内;false:位于区域外</returns>
      bool IsPointWithin( XCoordinate p );
   }
}
