// Replacement for the DevExpress WinForms library, written from the project's callers.
// A column of a TreeList: caption, width, the editor showing its cells, its place among the shown
// columns (VisibleIndex, -1 = hidden) and what the user may do with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn : Component
	{
		private TreeList m_treeList;
		private string m_caption = "";
		private string m_fieldName = "";
		private string m_name = "";
		private int m_width = 75;
		private int m_visibleIndex = int.MaxValue;
		private RepositoryItem m_columnEdit;
		private readonly AppearanceObject m_appearanceCell = new AppearanceObject();
		private readonly TreeListOptionsColumn m_optionsColumn = new TreeListOptionsColumn();
		private UnboundColumnType m_unboundType = UnboundColumnType.Bound;

		internal TreeList TreeList
		{
			get { return m_treeList; }
			set { m_treeList = value; }
		}

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? ""; Changed(); }
		}

		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value ?? ""; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = Math.Max(1, value); Changed(); }
		}

		public bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value != Visible) VisibleIndex = value ? int.MaxValue : -1;
			}
		}

		/// <summary>Position among the shown columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return m_treeList != null ? m_treeList.GetVisibleIndex(this) : (m_visibleIndex < 0 ? -1 : m_visibleIndex); }
			set
			{
				m_visibleIndex = value < 0 ? -1 : value;
				if (m_treeList != null) m_treeList.SetVisibleIndex(this, m_visibleIndex);
			}
		}

		/// <summary>The visible index kept while the column has no tree (int.MaxValue: after the others).</summary>
		internal int PendingVisibleIndex { get { return m_visibleIndex; } }

		/// <summary>Editor showing and editing the cells; null uses one fitting the value.</summary>
		public RepositoryItem ColumnEdit
		{
			get { return m_columnEdit; }
			set { m_columnEdit = value; Changed(); }
		}

		public AppearanceObject AppearanceCell { get { return m_appearanceCell; } }

		public TreeListOptionsColumn OptionsColumn { get { return m_optionsColumn; } }

		public UnboundColumnType UnboundType
		{
			get { return m_unboundType; }
			set { m_unboundType = value; }
		}

		/// <summary>The column keeps its width when the columns share the tree's width.</summary>
		internal bool KeepsWidth { get { return m_optionsColumn.FixedWidth || !m_optionsColumn.AllowSize; } }

		private void Changed()
		{
			if (m_treeList != null) m_treeList.OnNodesChanged();
		}
	}

	public class TreeListOptionsColumn
	{
		private bool m_allowEdit = true, m_allowMove = true, m_allowMoveToCustomizationForm = true;
		private bool m_allowSize = true, m_allowSort = true, m_fixedWidth;

		public bool AllowEdit
		{
			get { return m_allowEdit; }
			set { m_allowEdit = value; }
		}

		/// <summary>The user may move the column (this tree does not move columns).</summary>
		public bool AllowMove
		{
			get { return m_allowMove; }
			set { m_allowMove = value; }
		}

		public bool AllowMoveToCustomizationForm
		{
			get { return m_allowMoveToCustomizationForm; }
			set { m_allowMoveToCustomizationForm = value; }
		}

		/// <summary>The user may resize the column; false keeps its width.</summary>
		public bool AllowSize
		{
			get { return m_allowSize; }
			set { m_allowSize = value; }
		}

		/// <summary>The user may sort by the column (this tree keeps the order nodes were added in).</summary>
		public bool AllowSort
		{
			get { return m_allowSort; }
			set { m_allowSort = value; }
		}

		/// <summary>The column keeps its width when the others share the tree's width.</summary>
		public bool FixedWidth
		{
			get { return m_fixedWidth; }
			set { m_fixedWidth = value; }
		}
	}

	public class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		private readonly TreeList m_treeList;
		private readonly List<TreeListColumn> m_list = new List<TreeListColumn>();

		internal TreeListColumnCollection(TreeList treeList) { m_treeList = treeList; }

		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn col in columns)
			{
				m_list.Add(col);
				col.TreeList = m_treeList;
				m_treeList.OnColumnAdded(col);
			}
		}

		internal int IndexOf(TreeListColumn col) { return m_list.IndexOf(col); }

		public IEnumerator<TreeListColumn> GetEnumerator() { return m_list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
	}
}
