// Replacement for the DevExpress WinForms library, written from the project's callers.
// The option groups of a GridView and the types of its menu and drawing events.
using System;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsBehavior
	{
		private bool m_editable = true;

		/// <summary>Cells can be edited (each column can still forbid it).</summary>
		public bool Editable
		{
			get { return m_editable; }
			set { m_editable = value; }
		}
	}

	public class GridOptionsCustomization
	{
		private bool m_allowGroup = true;
		private bool m_allowSort = true;

		/// <summary>The user may group rows (this grid has no group panel).</summary>
		public bool AllowGroup
		{
			get { return m_allowGroup; }
			set { m_allowGroup = value; }
		}

		/// <summary>Clicking a column header sorts by it.</summary>
		public bool AllowSort
		{
			get { return m_allowSort; }
			set { m_allowSort = value; }
		}
	}

	public class GridOptionsSelection
	{
		private readonly Action m_changed;
		private bool m_enableAppearanceFocusedCell = true;
		private bool m_enableAppearanceHideSelection = true;
		private bool m_multiSelect;

		internal GridOptionsSelection(Action changed) { m_changed = changed; }

		/// <summary>The focused cell is drawn apart from the rest of its row.</summary>
		public bool EnableAppearanceFocusedCell
		{
			get { return m_enableAppearanceFocusedCell; }
			set { m_enableAppearanceFocusedCell = value; m_changed(); }
		}

		/// <summary>Selected rows are drawn in a paler colour while the grid has no focus.</summary>
		public bool EnableAppearanceHideSelection
		{
			get { return m_enableAppearanceHideSelection; }
			set { m_enableAppearanceHideSelection = value; m_changed(); }
		}

		/// <summary>More than one row can be selected (Ctrl/Shift click).</summary>
		public bool MultiSelect
		{
			get { return m_multiSelect; }
			set { m_multiSelect = value; m_changed(); }
		}
	}

	public class GridOptionsView
	{
		private readonly Action m_changed;
		private bool m_columnAutoWidth = true;
		private bool m_enableAppearanceEvenRow;
		private bool m_enableAppearanceOddRow;
		private bool m_rowAutoHeight;
		private bool m_showAutoFilterRow;
		private bool m_showFooter;
		private bool m_showGroupPanel = true;
		private bool m_showIndicator = true;

		internal GridOptionsView(Action changed) { m_changed = changed; }

		/// <summary>The columns share the grid's width instead of keeping their own widths.</summary>
		public bool ColumnAutoWidth
		{
			get { return m_columnAutoWidth; }
			set { m_columnAutoWidth = value; m_changed(); }
		}

		public bool EnableAppearanceEvenRow
		{
			get { return m_enableAppearanceEvenRow; }
			set { m_enableAppearanceEvenRow = value; m_changed(); }
		}

		public bool EnableAppearanceOddRow
		{
			get { return m_enableAppearanceOddRow; }
			set { m_enableAppearanceOddRow = value; m_changed(); }
		}

		/// <summary>Each row is as high as its highest cell (images).</summary>
		public bool RowAutoHeight
		{
			get { return m_rowAutoHeight; }
			set { m_rowAutoHeight = value; m_changed(); }
		}

		/// <summary>A row of text boxes above the rows filters each column by the text typed.</summary>
		public bool ShowAutoFilterRow
		{
			get { return m_showAutoFilterRow; }
			set { m_showAutoFilterRow = value; m_changed(); }
		}

		/// <summary>A footer under the rows shows the column totals.</summary>
		public bool ShowFooter
		{
			get { return m_showFooter; }
			set { m_showFooter = value; m_changed(); }
		}

		/// <summary>The group panel above the headers (this grid has none).</summary>
		public bool ShowGroupPanel
		{
			get { return m_showGroupPanel; }
			set { m_showGroupPanel = value; }
		}

		/// <summary>The row indicator column at the left.</summary>
		public bool ShowIndicator
		{
			get { return m_showIndicator; }
			set { m_showIndicator = value; m_changed(); }
		}
	}

	public enum GridMenuType
	{
		Column
	}

	/// <summary>The menu a view shows on a column header.</summary>
	public class GridViewMenu
	{
		private readonly DXMenuItemCollection m_items = new DXMenuItemCollection();

		public DXMenuItemCollection Items { get { return m_items; } }
	}

	public class GridMenuEventArgs : EventArgs
	{
		private readonly GridMenuType m_menuType;
		private readonly GridHitInfo m_hitInfo;
		private readonly GridViewMenu m_menu;

		internal GridMenuEventArgs(GridMenuType menuType, GridHitInfo hitInfo, GridViewMenu menu)
		{
			m_menuType = menuType;
			m_hitInfo = hitInfo;
			m_menu = menu;
		}

		public GridMenuType MenuType { get { return m_menuType; } }

		public GridHitInfo HitInfo { get { return m_hitInfo; } }

		public GridViewMenu Menu { get { return m_menu; } }
	}

	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

	/// <summary>What a row indicator shows.</summary>
	public class IndicatorObjectInfoArgs
	{
		private readonly bool m_isRowIndicator;
		private string m_displayText = "";

		internal IndicatorObjectInfoArgs(bool isRowIndicator) { m_isRowIndicator = isRowIndicator; }

		/// <summary>True for the indicator of a data row.</summary>
		public bool IsRowIndicator { get { return m_isRowIndicator; } }

		public string DisplayText
		{
			get { return m_displayText; }
			set { m_displayText = value ?? ""; }
		}
	}

	public class RowIndicatorCustomDrawEventArgs : EventArgs
	{
		private readonly int m_rowHandle;
		private readonly IndicatorObjectInfoArgs m_info;

		internal RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
		{
			m_rowHandle = rowHandle;
			m_info = info;
		}

		public int RowHandle { get { return m_rowHandle; } }

		public IndicatorObjectInfoArgs Info { get { return m_info; } }
	}

	public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

	/// <summary>Arguments of a cell style request (no view here raises it).</summary>
	public class RowCellStyleEventArgs : EventArgs
	{
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>What lies under a point of the grid: here the column whose header it is.</summary>
	public class GridHitInfo
	{
		private readonly GridColumn m_column;

		internal GridHitInfo(GridColumn column) { m_column = column; }

		public GridColumn Column { get { return m_column; } }
	}
}
