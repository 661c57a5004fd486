namespace DataProvider
{
	/// <summary>
	/// Interface poskytovatele zaznamu z databaze s prostorovymi daty.
	/// </summary>
	public interface IDbDataProviderNoSpatial: IDbDataProvider
	{
		/// <summary>
		/// Names of the columns holding bounding-box coordinates, for databases without spatial
		/// types.
		/// </summary>
		string ColumnBbMinX { get; set; }

		string ColumnBbMinY { get; set; }

		string ColumnBbMaxX { get; set; }

		string ColumnBbMaxY { get; set; }

		/// <summary>
		/// Name of the column that stores the geometry type.
		/// </summary>
		string ColumnGeometryType { get; set; }
	}

	/// <summary>
	/// Interface poskytovatele zaznamu z databaze.
	/// </summary>
	public interface IDbDataProvider
	{
		string DatabaseUser { get; set; }

		string TableName { get; set; }

		string ConnectionString { get; set; }

		string DatabaseCode { get; }

		short GeometryType { get; set; }

		/// <summary>
		/// Names of the id and data columns in TableName.
		/// </summary>
		string ColumnId { get; set; }

		string ColumnData { get; set; } 
	}
}
