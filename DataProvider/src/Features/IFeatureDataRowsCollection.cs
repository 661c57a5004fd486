/*
 * Declares an enumerable, indexable collection of feature rows that can create new rows, add them,
 * remove them by row or index, and clear.
 */
using System.Collections.Generic;
using VectorData.Geometry;
using System.Collections;

namespace DataProvider.Features
{
	public interface IFeatureDataRowsCollection : System.Collections.IEnumerable
	{
		int Count { get; }

		IFeatureDataRow NewRow();

		void AddRow(IFeatureDataRow row);

		void RemoveRow(IFeatureDataRow row);

		void RemoveRowAt(int index);

		IFeatureDataRow this[int index] { get; } 

		void Clear(); 
	}
}
