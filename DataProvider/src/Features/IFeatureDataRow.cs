using System;
using System.Collections.Generic;
using VectorData.Geometry;

namespace DataProvider.Features
{
	/// <summary>
	/// A rozhrani popisujici jednu polozku v databazi.
	/// </summary>
	public interface IFeatureDataRow
	{
		/// <summary>
		/// Identifikator radku, je unikatni a jedinecny. Prvotni identifikace. 
		/// </summary>
		Int64 Id { get; set; }


		/// <summary>
		/// Returns a copy that is detached from this row.
		/// </summary>
		IFeatureDataRow Clone();

		/// <summary>
		/// Using this method, the cloned feature appends to the table (all its columns).
		/// </summary>
		IFeatureDataRow Clone(IFeatureDataTable table);


		int ColumnsCount { get; }

		/// <summary>
		/// The SafeValue getters return def when the column is missing or its value cannot be
		/// converted.
		/// </summary>
		string ColumnSafeValueString(string columnName, string def);

		long ColumnSafeValueLong(string columnName, long def);

		int ColumnSafeValueInt(string columnName, int def);

		float ColumnSafeValueFloat(string columnName, float def); 

		double ColumnSafeValueDouble(string columnName, double def); 

		/// <summary>
		/// Vraci volitelna data. Jsou pouzitelna pro instrmenty v ViwerControl a dalsi, ktere
		/// mohou chtit ukladat svoje data, ktere jinak k objektum nepatri, napr. vhodne
		/// metody jednotliva objekty zvyraznovat atd.
		/// </summary>
		object Tag { get; set; }

		/// <summary>
		/// Geometrie prirazena danemu zaznamu.
		/// </summary>
		AbstractGeometry Geometry { get; set; }

		/// <summary>
		/// Umozni nacist nebo zapsat data ve formatu pole.
		/// </summary>
		object[] ItemArray { get; set; }

		System.Collections.Generic.IDictionary<FeatureDataColumn, object> GetColumnValues();

		void SetColumnsValues(System.Collections.Generic.IDictionary<FeatureDataColumn, object> data);

		/// <summary>
		/// The array has to follow the column order and have one item per column.
		/// </summary>
		void SetColumnsValues(object[] data);

		void SetColumnsValues(System.Collections.Generic.IDictionary<string, object> data); 

		void SetColumnValue(string columnName, object value);

		/// <summary>
		/// The table whose columns this row belongs to.
		/// </summary>
		IFeatureDataTable Table { get; }

		/// <summary>
		/// Se vytvori pouze pokud je potreba
		/// </summary>
		IList<IFeatureDataRow> SubFeatures { get; set; }

		/// <summary>
		/// Returns null when the column does not exist.
		/// </summary>
		object ColumnSafeValue(string columnName);
	}
}
