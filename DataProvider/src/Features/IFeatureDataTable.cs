/*
 * Declares a feature table that exposes its rows and columns and can clone itself.
 */
using VectorData.Geometry;

namespace DataProvider.Features
{
	public interface IFeatureDataTable
	{
		IFeatureDataTable Clone(); 

		IFeatureDataRowsCollection Rows { get; }

		IFeatureDataColumnsCollection Columns { get; }
	}
}
