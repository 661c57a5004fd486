using System;
using System.Collections.Generic;
using VectorData.Geometry;

namespace DataProvider.Features
{
	/// <summary>
	/// Rozhrani definujici jeden sloupce.
	/// </summary>
	public interface IFeatureDataColumn
	{
		/// <summary>
		/// Name of the column.
		/// </summary>
		string ColumnName { get; }

		/// <summary>
		/// Type of the values stored in this column.
		/// </summary>
		Type DataType { get; }

		/// <summary>
		/// The largest length a value in this column may have.
		/// </summary>
		int MaxLength { get; }

	}

	public interface IFeatureDataColumnsCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Prida novy sloupec, sloupec nesmi existovat. 
		/// </summary>
		void AddColumn(FeatureDataColumn column);

		/// <summary>
		/// Rozhrani pro pridavani sloupcu
		/// </summary>
		/// <param name="exColumn">pokud null, je novy sloupec pridan</param>
		/// <param name="newColumn">pokud null, je pul odstranen, pokud null oba, pak nic</param>
		void ChangeColumn(FeatureDataColumn exColumn, FeatureDataColumn newColumn);

		void AddRange(IEnumerable<FeatureDataColumn> columns); 

		FeatureDataColumn AddColumn(string columnName, Type dataType, int maxLength);

		int Count { get; }

		/// <summary>
		/// Matches by column name.
		/// </summary>
		bool Contains(string columnName);

		void Remove(string columnName); 

		/// <summary>
		/// Looks up by name. Use Contains first.
		/// </summary>
		FeatureDataColumn this[string columnName] { get; }

		FeatureDataColumn this[int index] { get; }
	}
}
