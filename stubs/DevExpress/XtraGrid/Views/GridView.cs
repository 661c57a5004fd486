// Replacement for the DevExpress WinForms library, written from the project's callers.
// The table view of a GridControl. It reads the rows of the control's data source (any list, its
// columns being the properties of the row objects), keeps those passing every column filter, in
// the order of the sorted columns. A row handle is the position of a row in that order (0 is the
// top row); GetRow gives the row object behind a handle. The view keeps the focused row, the
// selected rows and the shown columns; the GridControl draws them and reports the user's actions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Internal;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : BaseView, ISupportInitialize
	{
		/// <summary>The handle of "no row".</summary>
		internal const int InvalidRowHandle = int.MinValue;

		private readonly GridColumnCollection m_columns;
		private readonly List<GridColumn> m_shown = new List<GridColumn>();
		private readonly GridOptionsBehavior m_optionsBehavior;
		private readonly GridOptionsCustomization m_optionsCustomization = new GridOptionsCustomization();
		private readonly GridOptionsSelection m_optionsSelection;
		private readonly GridOptionsView m_optionsView;
		private IList m_list;
		private PropertyDescriptorCollection m_props;
		private readonly List<int> m_rows = new List<int>();
		private int m_focusedRow = InvalidRowHandle;
		private GridColumn m_focusedColumn;
		private readonly SortedSet<int> m_selected = new SortedSet<int>();
		private int m_indicatorWidth = -1;
		private int m_columnPanelRowHeight = -1;
		private string m_previewFieldName = "";
		private int m_initCount;
		private InplaceEditor m_editor;

		public event CellValueChangedEventHandler CellValueChanged;
		public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
		public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event GridMenuEventHandler ShowGridMenu;
		public event CancelEventHandler ShowingEditor;
		public event RowCellCustomDrawEventHandler CustomDrawCell;

		public GridView()
		{
			m_columns = new GridColumnCollection(this);
			m_optionsBehavior = new GridOptionsBehavior();
			m_optionsSelection = new GridOptionsSelection(delegate { LayoutChanged(); });
			m_optionsView = new GridOptionsView(delegate { LayoutChanged(); });
		}

		#region Options and columns

		public GridColumnCollection Columns { get { return m_columns; } }

		public GridOptionsBehavior OptionsBehavior { get { return m_optionsBehavior; } }

		public GridOptionsCustomization OptionsCustomization { get { return m_optionsCustomization; } }

		public GridOptionsSelection OptionsSelection { get { return m_optionsSelection; } }

		public GridOptionsView OptionsView { get { return m_optionsView; } }

		/// <summary>Width of the row indicator (the row header); -1 is the default width.</summary>
		public int IndicatorWidth
		{
			get { return m_indicatorWidth; }
			set { m_indicatorWidth = value; LayoutChanged(); }
		}

		/// <summary>Height of the column header row; -1 is the height the font needs.</summary>
		public int ColumnPanelRowHeight
		{
			get { return m_columnPanelRowHeight; }
			set { m_columnPanelRowHeight = value; LayoutChanged(); }
		}

		/// <summary>Field shown as a preview text under each row when previews are on (they are not here).</summary>
		public string PreviewFieldName
		{
			get { return m_previewFieldName; }
			set { m_previewFieldName = value ?? ""; }
		}

		/// <summary>The columns shown, left to right.</summary>
		internal IList<GridColumn> ShownColumns { get { return m_shown; } }

		/// <summary>The user moved columns in the grid: takes their new order without redrawing.</summary>
		internal void SetShownOrderFromGrid(IList<GridColumn> order)
		{
			m_shown.Clear();
			m_shown.AddRange(order);
		}

		internal int GetVisibleIndex(GridColumn col)
		{
			return m_shown.IndexOf(col);
		}

		internal void SetVisibleIndex(GridColumn col, int index)
		{
			m_shown.Remove(col);
			if (index >= 0) m_shown.Insert(Math.Min(index, m_shown.Count), col);
			OnColumnsChanged(false);
		}

		internal void OnColumnAdded(GridColumn col, int visibleIndex)
		{
			if (visibleIndex >= 0) m_shown.Insert(Math.Min(visibleIndex, m_shown.Count), col);
			OnColumnsChanged(true);
		}

		internal void OnColumnsCleared()
		{
			CloseEditor(false);
			m_shown.Clear();
			m_focusedColumn = null;
			OnColumnsChanged(true);
		}

		/// <summary>Number of columns taking part in the sort.</summary>
		internal int SortedColumnCount()
		{
			int n = 0;
			foreach (GridColumn col in m_columns) if (col.SortIndex >= 0) n++;
			return n;
		}

		internal void GroupBy(GridColumn col)
		{
			foreach (GridColumn other in m_columns)
				if (other != col && other.SortIndex >= 0) other.SortIndex = other.SortIndex + 1;
			col.SortIndex = 0;
			col.Visible = false;
		}

		internal void OnColumnsChanged(bool dataChanged)
		{
			if (m_initCount > 0) return;
			if (dataChanged) BuildRows();
			if (GridControl != null) GridControl.OnViewColumnsChanged();
		}

		internal void OnDataOptionsChanged()
		{
			if (m_initCount > 0) return;
			CloseEditor(true);
			object focused = GetRow(m_focusedRow);
			List<object> selected = new List<object>();
			foreach (int h in m_selected) selected.Add(GetRow(h));
			BuildRows();
			// The focused and selected rows stay the same row objects at their new places.
			Dictionary<object, int> handles = new Dictionary<object, int>();
			for (int h = 0; h < m_rows.Count; h++)
			{
				object row = GetRow(h);
				if (row != null && !handles.ContainsKey(row)) handles[row] = h;
			}
			m_selected.Clear();
			foreach (object row in selected)
				if (row != null && handles.ContainsKey(row)) m_selected.Add(handles[row]);
			int newFocus;
			if (focused != null && handles.TryGetValue(focused, out newFocus))
				m_focusedRow = newFocus;
			else
				ClampFocus(focused != null);
			if (GridControl != null) GridControl.OnViewRowsChanged();
		}

		private void LayoutChanged()
		{
			if (m_initCount == 0 && GridControl != null) GridControl.OnViewLayoutChanged();
		}

		public void ClearColumnsFilter()
		{
			m_initCount++;
			try { foreach (GridColumn col in m_columns) col.FilterInfo = null; }
			finally { m_initCount--; }
			OnDataOptionsChanged();
		}

		#endregion

		#region Rows

		protected override void OnGridControlChanged()
		{
			if (GridControl != null && GridControl.MainView != this) GridControl.MainView = this;
		}

		/// <summary>Reads the data source again; the rows keep their places as far as they still exist.</summary>
		public void RefreshData()
		{
			CloseEditor(true);
			LoadList();
			ClampFocus(false);
			if (GridControl != null) GridControl.OnViewRowsChanged();
		}

		/// <summary>The data source was replaced: the first row gets the focus.</summary>
		internal void OnDataSourceChanged()
		{
			CloseEditor(false);
			LoadList();
			m_selected.Clear();
			int old = m_focusedRow;
			m_focusedRow = m_rows.Count > 0 ? 0 : InvalidRowHandle;
			if (m_focusedRow >= 0) m_selected.Add(0);
			if (GridControl != null) GridControl.OnViewRowsChanged();
			if (old != InvalidRowHandle || m_focusedRow != InvalidRowHandle) RaiseFocusedRowChanged();
		}

		private void LoadList()
		{
			object ds = GridControl != null ? GridControl.DataSource : null;
			m_list = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
			m_props = m_list == null ? null : ListBindingHelper.GetListItemProperties(ds);
			BuildRows();
		}

		/// <summary>Filters and sorts the rows of the list into m_rows.</summary>
		private void BuildRows()
		{
			m_rows.Clear();
			if (m_list == null) return;
			List<RowCriteria> filters = new List<RowCriteria>();
			foreach (GridColumn col in m_columns)
				if (col.FilterInfo.Criteria != null) filters.Add(col.FilterInfo.Criteria);
			for (int i = 0; i < m_list.Count; i++)
			{
				object row = m_list[i];
				bool fits = true;
				foreach (RowCriteria c in filters)
				{
					if (!c.Fits(GetFieldValue(row, c.Field)))
					{
						fits = false;
						break;
					}
				}
				if (fits) m_rows.Add(i);
			}
			List<GridColumn> sorted = new List<GridColumn>();
			foreach (GridColumn col in m_columns)
				if (col.SortIndex >= 0 && col.SortOrder != ColumnSortOrder.None) sorted.Add(col);
			if (sorted.Count == 0) return;
			sorted.Sort(delegate(GridColumn a, GridColumn b) { return a.SortIndex.CompareTo(b.SortIndex); });
			m_rows.Sort(delegate(int a, int b)
			{
				foreach (GridColumn col in sorted)
				{
					int c = CompareValues(col, m_list[a], m_list[b]);
					if (c != 0) return col.SortOrder == ColumnSortOrder.Descending ? -c : c;
				}
				return a.CompareTo(b);
			});
		}

		private int CompareValues(GridColumn col, object rowA, object rowB)
		{
			object a = GetFieldValue(rowA, col.FieldName);
			object b = GetFieldValue(rowB, col.FieldName);
			if (col.SortsByText)
				return string.Compare(CellPainter.GetText(a, col.ColumnEdit, col.DisplayFormat), CellPainter.GetText(b, col.ColumnEdit, col.DisplayFormat), StringComparison.CurrentCulture);
			if (a is DBNull) a = null;
			if (b is DBNull) b = null;
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
			try { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); }
			catch (Exception) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
		}

		private object GetFieldValue(object row, string field)
		{
			if (row == null || m_props == null || string.IsNullOrEmpty(field)) return null;
			PropertyDescriptor pd = m_props.Find(field, true);
			return pd == null ? null : pd.GetValue(row);
		}

		/// <summary>Number of rows shown (those passing the filters).</summary>
		public int RowCount { get { return m_rows.Count; } }

		/// <summary>The row object of a row handle, or null for a handle without a row (also when the
		/// source list shrank since the rows were last built, as a plain IList tells nobody).</summary>
		public object GetRow(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= m_rows.Count || m_rows[rowHandle] >= m_list.Count) return null;
			return m_list[m_rows[rowHandle]];
		}

		internal object GetRowCellValue(int rowHandle, GridColumn col)
		{
			return GetFieldValue(GetRow(rowHandle), col.FieldName);
		}

		internal string GetRowCellDisplayText(int rowHandle, GridColumn col)
		{
			return CellPainter.GetText(GetRowCellValue(rowHandle, col), col.ColumnEdit, col.DisplayFormat);
		}

		/// <summary>The type of a column's field, or null when the rows have no such field.</summary>
		internal Type GetColumnType(GridColumn col)
		{
			PropertyDescriptor pd = m_props == null ? null : m_props.Find(col.FieldName, true);
			return pd == null ? null : pd.PropertyType;
		}

		/// <summary>Sets a cell value through its field; false when the value does not fit the field.</summary>
		private bool SetRowCellValue(int rowHandle, GridColumn col, object value)
		{
			object row = GetRow(rowHandle);
			PropertyDescriptor pd = m_props == null || col == null ? null : m_props.Find(col.FieldName, true);
			if (row == null || pd == null || pd.IsReadOnly) return false;
			try
			{
				pd.SetValue(row, ConvertTo(value, pd.PropertyType));
			}
			catch (Exception)
			{
				return false;
			}
			if (GridControl != null) GridControl.OnViewCellChanged(rowHandle);
			if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, col));
			return true;
		}

		internal static object ConvertTo(object value, Type type)
		{
			if (value is DBNull) value = null;
			if (value == null || type.IsInstanceOfType(value)) return value;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
				return Convert.ChangeType(value, target);
			TypeConverter tc = TypeDescriptor.GetConverter(target);
			if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(value);
			return Convert.ChangeType(value, target);
		}

		/// <summary>Adds a new row object to the list (when the list allows it) and focuses it.</summary>
		internal bool AppendRow()
		{
			if (m_list == null || m_list.IsFixedSize || m_list.IsReadOnly) return false;
			CloseEditor(true);
			object row;
			IBindingList bl = m_list as IBindingList;
			if (bl != null && bl.AllowNew) row = bl.AddNew();
			else
			{
				Type type = ListBindingHelper.GetListItemType(m_list);
				if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return false;
				row = Activator.CreateInstance(type);
				m_list.Add(row);
			}
			RefreshData();
			int handle = m_rows.IndexOf(m_list.IndexOf(row));
			if (handle >= 0) FocusedRowHandle = handle;
			return true;
		}

		/// <summary>Removes the focused row object from the list (when the list allows it).</summary>
		internal void RemoveFocusedRow()
		{
			if (m_list == null || m_list.IsFixedSize || m_list.IsReadOnly || m_focusedRow < 0) return;
			CloseEditor(false);
			m_list.RemoveAt(m_rows[m_focusedRow]);
			RefreshData();
		}

		public void SetFocusedRowCellValue(GridColumn column, object value)
		{
			SetRowCellValue(m_focusedRow, column, value);
		}

		#endregion

		#region Focus and selection

		/// <summary>Handle of the focused row; setting it also makes that row the only selected one.</summary>
		public int FocusedRowHandle
		{
			get { return m_focusedRow; }
			set
			{
				int handle = m_rows.Count == 0 ? InvalidRowHandle : Math.Max(0, Math.Min(value, m_rows.Count - 1));
				SetFocus(handle, m_focusedColumn, true);
			}
		}

		/// <summary>The column of the focused cell.</summary>
		public GridColumn FocusedColumn
		{
			get { return m_focusedColumn != null && m_shown.Contains(m_focusedColumn) ? m_focusedColumn : (m_shown.Count > 0 ? m_shown[0] : null); }
		}

		/// <summary>Moves the focus; with select the selection becomes that row alone.</summary>
		internal void SetFocus(int rowHandle, GridColumn column, bool select)
		{
			if (rowHandle != m_focusedRow || column != m_focusedColumn) CloseEditor(true);
			int old = m_focusedRow;
			m_focusedRow = rowHandle;
			if (column != null) m_focusedColumn = column;
			if (select)
			{
				m_selected.Clear();
				if (rowHandle >= 0) m_selected.Add(rowHandle);
			}
			if (GridControl != null) GridControl.OnViewFocusChanged();
			if (old != rowHandle) RaiseFocusedRowChanged();
		}

		private void ClampFocus(bool force)
		{
			int handle = m_rows.Count == 0 ? InvalidRowHandle : Math.Max(0, Math.Min(m_focusedRow, m_rows.Count - 1));
			m_selected.RemoveWhere(delegate(int h) { return h >= m_rows.Count; });
			if (handle != m_focusedRow || force)
			{
				m_focusedRow = handle;
				if (handle >= 0 && m_selected.Count == 0) m_selected.Add(handle);
				RaiseFocusedRowChanged();
			}
		}

		private void RaiseFocusedRowChanged()
		{
			if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs());
		}

		/// <summary>The selected rows in ascending order; without MultiSelect the focused row.</summary>
		public int[] GetSelectedRows()
		{
			if (!m_optionsSelection.MultiSelect)
				return m_focusedRow >= 0 ? new int[] { m_focusedRow } : new int[0];
			int[] rows = new int[m_selected.Count];
			m_selected.CopyTo(rows);
			return rows;
		}

		public void SelectRow(int rowHandle)
		{
			if (rowHandle < 0 || rowHandle >= m_rows.Count) return;
			if (!m_optionsSelection.MultiSelect)
			{
				FocusedRowHandle = rowHandle;
				return;
			}
			m_selected.Add(rowHandle);
			if (GridControl != null) GridControl.OnViewFocusChanged();
		}

		public void ClearSelection()
		{
			m_selected.Clear();
			if (GridControl != null) GridControl.OnViewFocusChanged();
		}

		internal bool IsRowSelected(int rowHandle)
		{
			return m_optionsSelection.MultiSelect ? m_selected.Contains(rowHandle) : rowHandle == m_focusedRow;
		}

		/// <summary>The user selected these rows (the grid control reports it).</summary>
		internal void SetUserSelection(IEnumerable<int> rows)
		{
			m_selected.Clear();
			foreach (int r in rows) m_selected.Add(r);
		}

		/// <summary>Scrolls the grid so the row can be seen.</summary>
		public void MakeRowVisible(int rowHandle, bool invalidate)
		{
			if (GridControl != null) GridControl.ScrollToRow(rowHandle);
		}

		#endregion

		#region Editing

		/// <summary>Opens the editor of the focused cell, when the view, the column and ShowingEditor allow it.</summary>
		internal void ShowEditor()
		{
			GridColumn col = FocusedColumn;
			GridControl grid = GridControl;
			if (grid == null || col == null || m_focusedRow < 0 || m_editor != null) return;
			if (!m_optionsBehavior.Editable || !col.OptionsColumn.AllowEdit) return;
			CancelEventArgs ce = new CancelEventArgs();
			if (ShowingEditor != null) ShowingEditor(this, ce);
			if (ce.Cancel) return;
			CustomRowCellEditEventArgs ee = new CustomRowCellEditEventArgs(col, col.ColumnEdit);
			if (CustomRowCellEditForEditing != null) CustomRowCellEditForEditing(this, ee);
			RepositoryItem item = ee.RepositoryItem ?? CellPainter.DefaultEditor(GetColumnType(col));
			Rectangle bounds = grid.GetCellBounds(m_focusedRow, col);
			if (bounds.IsEmpty) return;
			int row = m_focusedRow;
			m_editor = new InplaceEditor(grid.EditorHost, bounds, item, GetRowCellValue(row, col), delegate(object v) { SetRowCellValue(row, col, v); });
			m_editor.Closed += delegate(object s, EventArgs e) { if (m_editor == s) m_editor = null; };
		}

		/// <summary>Closes the cell editor without keeping what was typed.</summary>
		public void HideEditor()
		{
			CloseEditor(false);
		}

		/// <summary>Closes the cell editor; with post its changed value goes into the cell.</summary>
		internal void CloseEditor(bool post)
		{
			if (m_editor != null) m_editor.Close(post);
			m_editor = null;
		}

		#endregion

		#region Drawing events raised by the grid control

		internal void RaiseCustomDrawCell(int rowHandle, AppearanceObject appearance)
		{
			if (CustomDrawCell != null) CustomDrawCell(this, new RowCellCustomDrawEventArgs(rowHandle, appearance));
		}

		/// <summary>The text the row indicator of a row shows (empty unless a handler sets it).</summary>
		internal string GetIndicatorText(int rowHandle)
		{
			IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs(rowHandle >= 0);
			if (CustomDrawRowIndicator != null) CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(rowHandle, info));
			return info.DisplayText;
		}

		/// <summary>The menu of a column header: handlers add their items; null when it stays empty.</summary>
		internal DXMenuItemCollection GetColumnMenu(GridColumn col)
		{
			GridViewMenu menu = new GridViewMenu();
			if (ShowGridMenu != null) ShowGridMenu(this, new GridMenuEventArgs(GridMenuType.Column, new GridHitInfo(col), menu));
			return menu.Items.Count > 0 ? menu.Items : null;
		}

		#endregion

		void ISupportInitialize.BeginInit()
		{
			m_initCount++;
		}

		void ISupportInitialize.EndInit()
		{
			if (m_initCount > 0 && --m_initCount == 0)
			{
				BuildRows();
				if (GridControl != null) GridControl.OnViewColumnsChanged();
			}
		}
	}
}
