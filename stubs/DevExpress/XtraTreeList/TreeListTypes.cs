// Replacement for the DevExpress WinForms library, written from the project's callers.
// The option groups, appearances, hit information and event types of the TreeList.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsBehavior
	{
		private bool m_autoNodeHeight = true;
		private bool m_dragNodes;
		private bool m_editable = true;

		/// <summary>Rows are as high as their content needs (CalcNodeHeight can still change it).</summary>
		public bool AutoNodeHeight
		{
			get { return m_autoNodeHeight; }
			set { m_autoNodeHeight = value; }
		}

		/// <summary>Nodes can be dragged onto other nodes (AfterDragNode follows each drop).</summary>
		public bool DragNodes
		{
			get { return m_dragNodes; }
			set { m_dragNodes = value; }
		}

		public bool Editable
		{
			get { return m_editable; }
			set { m_editable = value; }
		}
	}

	/// <summary>Menus of the headers and the footer (this tree shows none).</summary>
	public class TreeListOptionsMenu
	{
		private bool m_enableColumnMenu = true;
		private bool m_enableFooterMenu = true;

		public bool EnableColumnMenu
		{
			get { return m_enableColumnMenu; }
			set { m_enableColumnMenu = value; }
		}

		public bool EnableFooterMenu
		{
			get { return m_enableFooterMenu; }
			set { m_enableFooterMenu = value; }
		}
	}

	public class TreeListOptionsSelection
	{
		private bool m_enableAppearanceFocusedCell = true;

		/// <summary>The focused cell is drawn with Appearance.FocusedCell, apart from its row.</summary>
		public bool EnableAppearanceFocusedCell
		{
			get { return m_enableAppearanceFocusedCell; }
			set { m_enableAppearanceFocusedCell = value; }
		}
	}

	public class TreeListOptionsView
	{
		private bool m_enableAppearanceEvenRow, m_enableAppearanceOddRow;
		private bool m_showColumns = true, m_showHorzLines = true, m_showVertLines = true, m_showIndicator = true;
		private bool m_showIndentAsRowStyle;

		public bool EnableAppearanceEvenRow
		{
			get { return m_enableAppearanceEvenRow; }
			set { m_enableAppearanceEvenRow = value; }
		}

		public bool EnableAppearanceOddRow
		{
			get { return m_enableAppearanceOddRow; }
			set { m_enableAppearanceOddRow = value; }
		}

		/// <summary>The column headers are shown.</summary>
		public bool ShowColumns
		{
			get { return m_showColumns; }
			set { m_showColumns = value; }
		}

		public bool ShowHorzLines
		{
			get { return m_showHorzLines; }
			set { m_showHorzLines = value; }
		}

		public bool ShowVertLines
		{
			get { return m_showVertLines; }
			set { m_showVertLines = value; }
		}

		/// <summary>The indicator column at the left marks the focused row.</summary>
		public bool ShowIndicator
		{
			get { return m_showIndicator; }
			set { m_showIndicator = value; }
		}

		/// <summary>The indent before a node is painted like its row (it always is here).</summary>
		public bool ShowIndentAsRowStyle
		{
			get { return m_showIndentAsRowStyle; }
			set { m_showIndentAsRowStyle = value; }
		}
	}

	public class TreeListAppearanceCollection
	{
		private readonly AppearanceObject m_focusedCell = new AppearanceObject();
		private readonly AppearanceObject m_focusedRow = new AppearanceObject();
		private readonly AppearanceObject m_hideSelectionRow = new AppearanceObject();

		public AppearanceObject FocusedCell { get { return m_focusedCell; } }

		public AppearanceObject FocusedRow { get { return m_focusedRow; } }

		/// <summary>The focused row while the tree has no focus.</summary>
		public AppearanceObject HideSelectionRow { get { return m_hideSelectionRow; } }
	}

	/// <summary>The part of the tree at a point.</summary>
	public enum HitInfoType
	{
		None,
		Column,
		Button,
		StateImage,
		SelectImage,
		Cell
	}

	public class TreeListHitInfo
	{
		private readonly HitInfoType m_hitInfoType;
		private readonly TreeListNode m_node;
		private readonly TreeListColumn m_column;

		internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column)
		{
			m_hitInfoType = type;
			m_node = node;
			m_column = column;
		}

		public HitInfoType HitInfoType { get { return m_hitInfoType; } }

		/// <summary>The node of the row at the point, or null.</summary>
		public TreeListNode Node { get { return m_node; } }

		internal TreeListColumn Column { get { return m_column; } }
	}

	public class NodeEventArgs : EventArgs
	{
		private readonly TreeListNode m_node;

		internal NodeEventArgs(TreeListNode node) { m_node = node; }

		public TreeListNode Node { get { return m_node; } }
	}

	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		internal FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class CalcNodeHeightEventArgs : NodeEventArgs
	{
		private int m_nodeHeight;

		internal CalcNodeHeightEventArgs(TreeListNode node, int nodeHeight) : base(node) { m_nodeHeight = nodeHeight; }

		public int NodeHeight
		{
			get { return m_nodeHeight; }
			set { m_nodeHeight = value; }
		}
	}

	public delegate void CalcNodeHeightEventHandler(object sender, CalcNodeHeightEventArgs e);

	/// <summary>The value of a cell being edited changed.</summary>
	public class CellValueChangedEventArgs : NodeEventArgs
	{
		private readonly object m_value;

		internal CellValueChangedEventArgs(TreeListNode node, object value) : base(node) { m_value = value; }

		public object Value { get { return m_value; } }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>Raised before a cell is drawn.</summary>
	public class CustomDrawNodeCellEventArgs : EventArgs
	{
	}

	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	/// <summary>Lets a handler pick the editor showing (and editing) a cell.</summary>
	public class GetCustomNodeCellEditEventArgs : NodeEventArgs
	{
		private readonly TreeListColumn m_column;
		private RepositoryItem m_repositoryItem;

		internal GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node)
		{
			m_column = column;
			m_repositoryItem = item;
		}

		public TreeListColumn Column { get { return m_column; } }

		public RepositoryItem RepositoryItem
		{
			get { return m_repositoryItem; }
			set { m_repositoryItem = value; }
		}
	}

	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

	/// <summary>Lets a handler change the colours and font of a cell.</summary>
	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		private readonly AppearanceObject m_appearance;

		internal GetCustomNodeCellStyleEventArgs(TreeListNode node, AppearanceObject appearance) : base(node) { m_appearance = appearance; }

		public AppearanceObject Appearance { get { return m_appearance; } }
	}

	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

	/// <summary>Lets a handler change the value shown in a cell (not the value kept).</summary>
	public class GetNodeDisplayValueEventArgs : NodeEventArgs
	{
		private readonly TreeListColumn m_column;
		private object m_value;

		internal GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
		{
			m_column = column;
			m_value = value;
		}

		public TreeListColumn Column { get { return m_column; } }

		public object Value
		{
			get { return m_value; }
			set { m_value = value; }
		}
	}

	public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

	/// <summary>Lets a handler pick the image shown before a node (an index into SelectImageList).</summary>
	public class GetSelectImageEventArgs : NodeEventArgs
	{
		private int m_nodeImageIndex;

		internal GetSelectImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node) { m_nodeImageIndex = nodeImageIndex; }

		public int NodeImageIndex
		{
			get { return m_nodeImageIndex; }
			set { m_nodeImageIndex = value; }
		}
	}

	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
}

namespace DevExpress.XtraTreeList.Data
{
	/// <summary>The type of the values of a column filled by AppendNode (not from a data source).</summary>
	public enum UnboundColumnType
	{
		Bound,
		String,
		Boolean
	}
}
