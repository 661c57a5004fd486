/*
 * Holds the alias, column name, maximum length and value list of one column used by a theme.
 */
using System.Collections.Generic;
using static GisRenderer.Layer.ColumnValues;

namespace GisRenderer.Theme
{
	public class ThemeColumnData
	{
		public string Alias;
		public string ColumnName;
		public int MaxLength;

		private IList<ColumnValue> m_values = new List<ColumnValue>();

		public IList<ColumnValue> Values
		{
			get { return m_values; }
		}
	}
}
