using System;
using System.Collections.Generic;
using VectorData.Geometry;
using DataProvider.Structure;
using DataProvider.Features;

namespace DataProvider
{
	/// <summary>
	/// Interface poskytovatele digitalniho modelu reliefu.
	/// </summary>
	public interface IDataProviderEditable
	{
		/// <summary>
		/// Fired before a row is stored. Handlers can see the row before it has an id.
		/// </summary>
		event EventHandler<DataProvider.Providers.AbstractDataProvider.EventGeometryArgs> BeforeGeometryAdded;
		/// <summary>
		/// The row may be null after a bulk update, which signals that many rows changed.
		/// </summary>
		event EventHandler<DataProvider.Providers.AbstractDataProvider.EventGeometryArgs> GeometryAdded;
		event EventHandler<DataProvider.Providers.AbstractDataProvider.EventGeometryArgs> GeometryRemoved;
		event EventHandler<DataProvider.Providers.AbstractDataProvider.EventGeometryArgs> GeometryUpdated;

		/// <summary>
		/// Prida novy zaznam, ktery bude obsahovat jako data predany prvni parametr. Prvok v
		/// parametru <paramref name="data"/> musi odpovidat pocet sloupcu v tabulce.
		/// Zaznam se prida na konec tabulky.
		/// </summary>
		IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry, object tag);

		IFeatureDataRow AddFeature(System.Collections.Generic.IDictionary<FeatureDataColumn, object>  data, AbstractGeometry geometry, object tag);

		/// <summary>
		/// Assigns a new id to the row and overwrites any id it already had.
		/// </summary>
		void AddFeature(IFeatureDataRow row); 

		IFeatureDataRow AddFeature(AbstractGeometry geometry);

		IFeatureDataRow AddFeature(object[] data, AbstractGeometry geometry);

		void RemoveFeature(IFeatureDataRow feature);

		/// <summary>
		/// Identifies the target row by the feature's Id.
		/// </summary>
		int UpdateFeature(IFeatureDataRow feature);

		/// <summary>
		/// Smaze vsechna data z databaze. 
		/// </summary>
		void Reset();

		/// <summary>
		/// Raises StructureChanged after the column edit has been applied.
		/// </summary>
		void ChangeStructure(DataStructureChange change);

		event EventHandler<EventArgs> StructureChanged;
	}
}
