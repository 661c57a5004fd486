// Replacement for the DevExpress WinForms library, written from the project's callers.
// A node of a TreeList: one value per column (by the column's position in TreeList.Columns), a tag,
// child nodes, and whether the children are shown.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		private readonly TreeList m_treeList;
		private readonly TreeListNodes m_nodes;
		private TreeListNode m_parent;
		private object[] m_values;
		private object m_tag;
		private bool m_expanded;

		internal TreeListNode(TreeList treeList, object[] values, object tag)
		{
			m_treeList = treeList;
			m_values = values ?? new object[0];
			m_tag = tag;
			m_nodes = new TreeListNodes(treeList, this);
		}

		public TreeListNodes Nodes { get { return m_nodes; } }

		/// <summary>The node this one is a child of; null for a top-level node.</summary>
		public TreeListNode ParentNode
		{
			get { return m_parent; }
			internal set { m_parent = value; }
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		/// <summary>The children are shown.</summary>
		public bool Expanded
		{
			get { return m_expanded; }
			set
			{
				if (m_expanded == value) return;
				m_expanded = value;
				m_treeList.OnNodesChanged();
			}
		}

		/// <summary>The node is the focused one (the tree selects one node at a time).</summary>
		public bool Selected { get { return m_treeList.FocusedNode == this; } }

		/// <summary>Sets the value of the cell in column (a TreeListColumn or a column index).</summary>
		public void SetValue(object columnID, object value)
		{
			int index = ColumnIndex(columnID);
			if (index < 0) return;
			if (index >= m_values.Length) Array.Resize(ref m_values, index + 1);
			m_values[index] = value;
			m_treeList.Invalidate();
		}

		internal object GetValue(TreeListColumn column)
		{
			int index = ColumnIndex(column);
			return index >= 0 && index < m_values.Length ? m_values[index] : null;
		}

		private int ColumnIndex(object columnID)
		{
			TreeListColumn col = columnID as TreeListColumn;
			if (col != null) return m_treeList.Columns.IndexOf(col);
			if (columnID is int) return (int)columnID;
			return -1;
		}

		/// <summary>Depth of the node: 0 for a top-level node.</summary>
		internal int Level
		{
			get
			{
				int level = 0;
				for (TreeListNode p = m_parent; p != null; p = p.m_parent) level++;
				return level;
			}
		}

		/// <summary>True when node is this one or lies under it.</summary>
		internal bool Contains(TreeListNode node)
		{
			for (TreeListNode n = node; n != null; n = n.m_parent)
				if (n == this) return true;
			return false;
		}

		/// <summary>The list this node is in (its parent's children or the tree's top-level nodes).</summary>
		internal TreeListNodes Owner { get { return m_parent != null ? m_parent.Nodes : m_treeList.Nodes; } }
	}

	/// <summary>The child nodes of a node, or the top-level nodes of a tree.</summary>
	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		private readonly TreeList m_treeList;
		private readonly TreeListNode m_owner;
		private readonly List<TreeListNode> m_list = new List<TreeListNode>();

		internal TreeListNodes(TreeList treeList, TreeListNode owner)
		{
			m_treeList = treeList;
			m_owner = owner;
		}

		public int Count { get { return m_list.Count; } }

		public TreeListNode this[int index] { get { return m_list[index]; } }

		public int IndexOf(TreeListNode node) { return m_list.IndexOf(node); }

		/// <summary>Removes all these nodes (with their children).</summary>
		public void Clear()
		{
			foreach (TreeListNode n in m_list) n.ParentNode = null;
			m_list.Clear();
			m_treeList.OnNodesRemoved();
		}

		internal void Insert(int index, TreeListNode node)
		{
			node.ParentNode = m_owner;
			m_list.Insert(Math.Max(0, Math.Min(index, m_list.Count)), node);
			m_treeList.OnNodesChanged();
		}

		internal void Add(TreeListNode node)
		{
			Insert(m_list.Count, node);
		}

		internal void Remove(TreeListNode node)
		{
			if (m_list.Remove(node)) node.ParentNode = null;
			m_treeList.OnNodesChanged();
		}

		public IEnumerator<TreeListNode> GetEnumerator() { return m_list.GetEnumerator(); }

		IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
	}
}
