using System.Collections.Generic;
using DataProvider.Features;

using VectorData.Geometry;
using DataProvider.Structure;
using GeoAPI.CoordinateSystems;

namespace DataProvider
{
	/// <summary>
	/// Interface poskytovatele digitalniho modelu reliefu.
	/// </summary>
	public interface IDataProvider
	{
		/// <summary>
		/// Vraci GEOM_category s pozadovanym ID.
		/// </summary>
		IFeatureDataRow GetFeature(long id);

		/// <summary>
		/// Vraci typy (nazvy) sloupcu 
		/// </summary>
		/// <returns>prazdne neco pokud neexistuji (nikdy null) </returns>
		IFeatureDataColumnsCollection GetFeatureColumns();

		/// <summary>
		/// Returns the table containing all data.
		/// </summary>
		IFeatureDataTable GetFullFeatureDataTableNoClone();

		/// <summary>
		/// Returns the table containing all data.
		/// </summary>
		IFeatureDataTable GetFullFeatureDataTable();

        /// <summary>
        /// Returns the table containing all data.
        /// </summary>
        IFeatureDataTable GetFullFeatureDataTableWithoutGeometry();

		/// <summary>
		/// Returns the geometry of the parameter feature.
		/// </summary>
		AbstractGeometry GetGeometryCallback(IFeatureDataRow feature);

		/// <summary>
		/// Vraci seznam objektu z mapy vyhovujici podminky. 
		/// </summary>
		/// <param name="box">pokud box==null, jsou vraceny vsechny geometry.</param>
		/// <returns>nikdy neni null</returns>
		System.Collections.Generic.IList<IFeatureDataRow> GetFeatures(VectorData.Geometry.XBox box);

		/// <summary>
		/// Returns all features.
		/// </summary>
		System.Collections.Generic.IList<IFeatureDataRow> GetFeatures();

		/// <summary>
		/// Returns the stored rows themselves rather than copies. Callers must treat them as
		/// read-only.
		/// </summary>
		IList<IFeatureDataRow> GetFeaturesReadOnly(VectorData.Geometry.XBox box); 

		void Open();

		void Close();

		/// <summary>
		/// Says whether edits are written to the backing store immediately.
		/// </summary>
		bool ImmediateSaveChanges { get; }


		/// <summary>
		/// Returns null when there are no features.
		/// </summary>
		VectorData.Geometry.XBox GetExtents(); 

		/// <summary>
		/// Creates a row bound to the table's columns. The row is not added to the table.
		/// </summary>
		IFeatureDataRow CreateEmptyFeature(); 
	}

	/// <summary>
	/// Poskytuje implementaci pro CoordinateSystem 
	/// </summary>
	public interface IDataProviderCoordinated
	{
		/// <summary>
		/// The coordinate system the provider's geometries are expressed in.
		/// </summary>
		ICoordinateSystem CoordinateSystem { get; set; }
	}
}
