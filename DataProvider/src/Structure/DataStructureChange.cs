/*
 * Describes one column change for ChangeStructure: a null original means add, a null changed means
 * remove, and both set mean replace.
 */
using DataProvider.Features;

namespace DataProvider.Structure
{
	public class DataStructureChange
	{
		public FeatureDataColumn OriginalColumn;

		public FeatureDataColumn ChangedColumn; 

		public DataStructureChange(FeatureDataColumn originalColumn, FeatureDataColumn changedColumn)
		{
			OriginalColumn = originalColumn;

			ChangedColumn = changedColumn;
		}
	}
}
