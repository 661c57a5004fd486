// Replacement for the DevExpress WinForms library, written from the project's callers.
// A grid column: which data field it shows (FieldName), how (caption, width, display format, cell
// editor, alignment), its place among the shown columns (VisibleIndex, -1 = hidden), its part in
// the sort (SortIndex/SortOrder), its row filter (FilterInfo) and its footer summary.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Internal;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn : Component
	{
		private GridView m_view;
		private string m_caption = "";
		private string m_fieldName = "";
		private string m_name = "";
		private object m_tag;
		private int m_width = 75;
		private int m_visibleIndex = int.MaxValue;
		private RepositoryItem m_columnEdit;
		private readonly FormatInfo m_displayFormat = new FormatInfo();
		private readonly AppearanceObject m_appearanceCell = new AppearanceObject();
		private readonly OptionsColumn m_optionsColumn = new OptionsColumn();
		private int m_sortIndex = -1;
		private ColumnSortOrder m_sortOrder = ColumnSortOrder.None;
		private ColumnSortMode m_sortMode = ColumnSortMode.Default;
		private ColumnFilterInfo m_filterInfo = ColumnFilterInfo.Empty;
		private readonly GridSummaryItem m_summaryItem = new GridSummaryItem();
		private UnboundColumnType m_unboundType = UnboundColumnType.Bound;

		public GridColumn()
		{
			m_appearanceCell.Changed += delegate { Changed(); };
		}

		/// <summary>The view the column belongs to (set by GridColumnCollection).</summary>
		internal GridView View
		{
			get { return m_view; }
			set { m_view = value; }
		}

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? ""; Changed(); }
		}

		/// <summary>Name of the property of the row objects shown in this column.</summary>
		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value ?? ""; if (m_view != null) m_view.OnColumnsChanged(true); }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = Math.Max(1, value); Changed(); }
		}

		/// <summary>A width the user dragged in the grid (already shown, so nothing is redrawn).</summary>
		internal void SetWidthFromGrid(int width)
		{
			m_width = Math.Max(1, width);
		}

		/// <summary>Shown or hidden; showing a hidden column puts it after the shown ones.</summary>
		public bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				VisibleIndex = value ? int.MaxValue : -1;
			}
		}

		/// <summary>Position among the shown columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return m_view != null ? m_view.GetVisibleIndex(this) : (m_visibleIndex < 0 ? -1 : m_visibleIndex); }
			set
			{
				if (m_view != null) m_view.SetVisibleIndex(this, value);
				else m_visibleIndex = value < 0 ? -1 : value;
			}
		}

		/// <summary>The visible index kept while the column has no view (int.MaxValue: after the others).</summary>
		internal int PendingVisibleIndex { get { return m_visibleIndex; } }

		/// <summary>Editor used to show and edit the cells; null uses a text editor.</summary>
		public RepositoryItem ColumnEdit
		{
			get { return m_columnEdit; }
			set { m_columnEdit = value; Changed(); }
		}

		public FormatInfo DisplayFormat { get { return m_displayFormat; } }

		public AppearanceObject AppearanceCell { get { return m_appearanceCell; } }

		public OptionsColumn OptionsColumn { get { return m_optionsColumn; } }

		/// <summary>Place in the sort (0 sorts first); -1 takes the column out of the sort.</summary>
		public int SortIndex
		{
			get { return m_sortIndex; }
			set
			{
				m_sortIndex = value < 0 ? -1 : value;
				if (m_sortIndex < 0) m_sortOrder = ColumnSortOrder.None;
				else if (m_sortOrder == ColumnSortOrder.None) m_sortOrder = ColumnSortOrder.Ascending;
				DataChanged();
			}
		}

		/// <summary>Direction of the sort; None takes the column out of it.</summary>
		public ColumnSortOrder SortOrder
		{
			get { return m_sortOrder; }
			set
			{
				m_sortOrder = value;
				if (value == ColumnSortOrder.None) m_sortIndex = -1;
				else if (m_sortIndex < 0) m_sortIndex = m_view != null ? m_view.SortedColumnCount() : 0;
				DataChanged();
			}
		}

		/// <summary>Value sorts by the cell values, DisplayText by the text shown.</summary>
		public ColumnSortMode SortMode
		{
			get { return m_sortMode; }
			set { m_sortMode = value; DataChanged(); }
		}

		/// <summary>The filter the rows must pass to be shown.</summary>
		public ColumnFilterInfo FilterInfo
		{
			get { return m_filterInfo; }
			set { m_filterInfo = value ?? ColumnFilterInfo.Empty; DataChanged(); }
		}

		public GridSummaryItem SummaryItem { get { return m_summaryItem; } }

		/// <summary>Bound: the values come from FieldName of the row objects.</summary>
		public UnboundColumnType UnboundType
		{
			get { return m_unboundType; }
			set { m_unboundType = value; }
		}

		/// <summary>
		/// Groups the rows by this column. This grid has no group rows: the column leaves the shown
		/// columns and sorts first, so rows with the same value come together.
		/// </summary>
		public void Group()
		{
			if (m_view != null) m_view.GroupBy(this);
		}

		private void Changed()
		{
			if (m_view != null) m_view.OnColumnsChanged(false);
		}

		private void DataChanged()
		{
			if (m_view != null) m_view.OnDataOptionsChanged();
		}

		/// <summary>Value and display text used by sorting; the text only when SortMode asks for it.</summary>
		internal bool SortsByText { get { return m_sortMode == ColumnSortMode.DisplayText; } }
	}

	/// <summary>Behaviour of one column.</summary>
	public class OptionsColumn
	{
		private bool m_allowEdit = true;
		private DefaultBoolean m_allowSort = DefaultBoolean.Default;

		/// <summary>Cells of the column can be edited (when the view is editable).</summary>
		public bool AllowEdit
		{
			get { return m_allowEdit; }
			set { m_allowEdit = value; }
		}

		/// <summary>Clicking the header sorts; Default follows the view's AllowSort.</summary>
		public DefaultBoolean AllowSort
		{
			get { return m_allowSort; }
			set { m_allowSort = value; }
		}
	}

	/// <summary>A column's row filter, as a filter string such as "[Id] in (3u,7u)".</summary>
	public class ColumnFilterInfo
	{
		internal static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
		private readonly string m_filterString = "";
		private readonly RowCriteria m_criteria;

		private ColumnFilterInfo() { }

		public ColumnFilterInfo(string filterString)
		{
			m_filterString = filterString ?? "";
			if (m_filterString.Trim().Length > 0) m_criteria = RowCriteria.Parse(m_filterString);
		}

		internal string FilterString { get { return m_filterString; } }

		/// <summary>The test the rows must pass; null when the column does not filter.</summary>
		internal RowCriteria Criteria { get { return m_criteria; } }
	}

	/// <summary>The columns of a view, in the order they were added.</summary>
	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		private readonly GridView m_view;
		private readonly List<GridColumn> m_list = new List<GridColumn>();

		internal GridColumnCollection(GridView view)
		{
			m_view = view;
		}

		public int Count { get { return m_list.Count; } }

		public GridColumn this[int index] { get { return m_list[index]; } }

		/// <summary>Adds a new hidden column (set Visible to show it).</summary>
		public GridColumn Add()
		{
			GridColumn col = new GridColumn();
			col.VisibleIndex = -1;
			Attach(col);
			return col;
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn col in columns) Attach(col);
		}

		public void Clear()
		{
			foreach (GridColumn col in m_list) col.View = null;
			m_list.Clear();
			m_view.OnColumnsCleared();
		}

		private void Attach(GridColumn col)
		{
			int visibleIndex = col.PendingVisibleIndex;
			m_list.Add(col);
			col.View = m_view;
			m_view.OnColumnAdded(col, visibleIndex);
		}

		internal int IndexOf(GridColumn col) { return m_list.IndexOf(col); }

		public IEnumerator<GridColumn> GetEnumerator() { return m_list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
	}
}

namespace DevExpress.XtraGrid
{
	/// <summary>How a column sorts: by the cell values or by the text shown.</summary>
	public enum ColumnSortMode
	{
		Default,
		Value,
		DisplayText
	}

	/// <summary>The footer total of a column.</summary>
	public class GridSummaryItem
	{
		private string m_displayFormat = "";
		private SummaryItemType m_summaryType = SummaryItemType.None;

		/// <summary>Composite format of the total, e.g. "{0:0.00}".</summary>
		public string DisplayFormat
		{
			get { return m_displayFormat; }
			set { m_displayFormat = value ?? ""; }
		}

		public SummaryItemType SummaryType
		{
			get { return m_summaryType; }
			set { m_summaryType = value; }
		}
	}
}
