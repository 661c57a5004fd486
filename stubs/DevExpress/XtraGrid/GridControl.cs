// Replacement for the DevExpress WinForms library, written from the project's callers.
// The grid control: shows the rows of its MainView (a GridView over DataSource) in a WinForms
// DataGridView in virtual mode, so every cell is read from the view and drawn here. Above the
// rows an auto filter row can be shown, below them the footer with the column totals and the
// embedded navigator. Clicks, keys, column resizing and moving are reported back to the view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Internal;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class GridControl : Control, ISupportInitialize
	{
		private readonly DataGridView m_grid = new DataGridView();
		private readonly Panel m_filterRow = new Panel();
		private readonly Panel m_footer = new Panel();
		private readonly ControlNavigator m_navigator;
		private readonly Dictionary<GridColumn, TextBox> m_filterBoxes = new Dictionary<GridColumn, TextBox>();
		private readonly RepositoryItemCollection m_repositoryItems = new RepositoryItemCollection();
		private readonly ViewRepositoryCollection m_viewCollection = new ViewRepositoryCollection();
		private object m_dataSource;
		private BaseView m_mainView;
		private object m_menuManager;
		private bool m_useEmbeddedNavigator;
		private int m_initCount;
		private int m_syncing;
		private bool m_dirtyColumns, m_dirtyRows, m_dirtyFocus, m_syncPosted;
		private int m_mouseDownRow = -1, m_mouseDownColumn = -1;
		private bool m_mouseDownOnCurrent;

		public GridControl()
		{
			m_grid.Dock = DockStyle.Fill;
			m_grid.VirtualMode = true;
			m_grid.ReadOnly = true;
			m_grid.AllowUserToAddRows = false;
			m_grid.AllowUserToDeleteRows = false;
			m_grid.AllowUserToResizeRows = false;
			m_grid.AllowUserToOrderColumns = true;
			m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_grid.BackgroundColor = SystemColors.Window;
			m_grid.BorderStyle = BorderStyle.None;
			m_grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			m_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			m_grid.StandardTab = true;
			m_grid.CellValueNeeded += Grid_CellValueNeeded;
			m_grid.CellPainting += Grid_CellPainting;
			m_grid.CurrentCellChanged += Grid_CurrentCellChanged;
			m_grid.SelectionChanged += Grid_SelectionChanged;
			m_grid.CellMouseDown += Grid_CellMouseDown;
			m_grid.CellMouseClick += Grid_CellMouseClick;
			m_grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0 && View != null) View.ShowEditor(); };
			m_grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
			m_grid.MouseUp += Grid_MouseUp;
			m_grid.KeyDown += Grid_KeyDown;
			m_grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
			m_grid.ColumnDisplayIndexChanged += Grid_ColumnDisplayIndexChanged;
			m_grid.Scroll += delegate { CloseEditor(); LayoutStrips(); };
			m_grid.Resize += delegate { CloseEditor(); LayoutStrips(); };
			m_grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
			m_grid.Click += delegate(object s, EventArgs e) { OnClick(e); };

			m_filterRow.Dock = DockStyle.Top;
			m_filterRow.Visible = false;
			m_footer.Dock = DockStyle.Bottom;
			m_footer.Visible = false;
			m_footer.BackColor = SystemColors.Control;
			m_footer.Paint += Footer_Paint;
			m_navigator = new ControlNavigator(this);
			m_navigator.Dock = DockStyle.Bottom;
			m_navigator.Visible = false;
			// The fill control is laid out last, so it is added first.
			Controls.Add(m_grid);
			Controls.Add(m_filterRow);
			Controls.Add(m_footer);
			Controls.Add(m_navigator);
		}

		#region Public members

		/// <summary>The rows: a list, a list source or a binding source; its items are the rows.</summary>
		public object DataSource
		{
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				if (View != null) View.OnDataSourceChanged();
			}
		}

		/// <summary>The view showing the rows.</summary>
		public BaseView MainView
		{
			get { return m_mainView; }
			set
			{
				if (m_mainView == value) return;
				m_mainView = value;
				if (value != null) value.GridControl = this;
				if (View != null) View.OnDataSourceChanged();
				m_dirtyColumns = true;
				RequestSync();
			}
		}

		public ViewRepositoryCollection ViewCollection { get { return m_viewCollection; } }

		/// <summary>Editors the columns can use.</summary>
		public RepositoryItemCollection RepositoryItems { get { return m_repositoryItems; } }

		/// <summary>Menu manager of the menus; kept for the designer.</summary>
		public object MenuManager
		{
			get { return m_menuManager; }
			set { m_menuManager = value; }
		}

		/// <summary>The record navigator under the rows (shown when UseEmbeddedNavigator is on).</summary>
		public ControlNavigator EmbeddedNavigator { get { return m_navigator; } }

		public bool UseEmbeddedNavigator
		{
			get { return m_useEmbeddedNavigator; }
			set { m_useEmbeddedNavigator = value; m_navigator.Visible = value; }
		}

		/// <summary>Reads the rows of the data source again (for lists that do not report changes).</summary>
		public void RefreshDataSource()
		{
			if (View != null) View.RefreshData();
		}

		/// <summary>Builds the columns and rows now instead of on the next message loop pass.</summary>
		public void ForceInitialize()
		{
			m_dirtyColumns = true;
			Sync();
		}

		#endregion

		internal GridView View { get { return m_mainView as GridView; } }

		/// <summary>The control the cell editors are put on.</summary>
		internal Control EditorHost { get { return m_grid; } }

		#region Reports from the view

		internal void OnViewColumnsChanged()
		{
			m_dirtyColumns = true;
			RequestSync();
		}

		internal void OnViewRowsChanged()
		{
			m_dirtyRows = true;
			RequestSync();
		}

		internal void OnViewLayoutChanged()
		{
			m_dirtyColumns = true;
			RequestSync();
		}

		internal void OnViewFocusChanged()
		{
			if (m_syncing > 0) return;
			m_dirtyFocus = true;
			RequestSync();
		}

		internal void OnViewCellChanged(int rowHandle)
		{
			if (rowHandle >= 0 && rowHandle < m_grid.RowCount) m_grid.InvalidateRow(rowHandle);
			m_footer.Invalidate();
		}

		internal void ScrollToRow(int rowHandle)
		{
			Sync();
			if (rowHandle < 0 || rowHandle >= m_grid.RowCount || m_grid.Columns.Count == 0) return;
			int shown = Math.Max(1, m_grid.DisplayedRowCount(false));
			int first = m_grid.FirstDisplayedScrollingRowIndex;
			try
			{
				if (first < 0 || rowHandle < first) m_grid.FirstDisplayedScrollingRowIndex = rowHandle;
				else if (rowHandle >= first + shown) m_grid.FirstDisplayedScrollingRowIndex = rowHandle - shown + 1;
			}
			catch (InvalidOperationException) { }
		}

		/// <summary>Bounds of a cell in the inner grid; empty when it is not on screen.</summary>
		internal Rectangle GetCellBounds(int rowHandle, GridColumn col)
		{
			Sync();
			int ci = ColumnIndexOf(col);
			if (ci < 0 || rowHandle < 0 || rowHandle >= m_grid.RowCount) return Rectangle.Empty;
			ScrollToRow(rowHandle);
			return m_grid.GetCellDisplayRectangle(ci, rowHandle, false);
		}

		#endregion

		#region Synchronising the inner grid with the view

		private void RequestSync()
		{
			if (m_initCount > 0 || m_syncPosted) return;
			if (IsHandleCreated)
			{
				m_syncPosted = true;
				BeginInvoke(new MethodInvoker(delegate { m_syncPosted = false; Sync(); }));
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			m_dirtyColumns = true;
			Sync();
		}

		/// <summary>Mono passes a right click in the rows' control up as WM_CONTEXTMENU and would open ContextMenuStrip
		/// over the column menu of a header; the grid opens both menus itself (Grid_MouseUp, Grid_ColumnHeaderMouseClick).</summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x007B) return;
			base.WndProc(ref m);
		}

		private void Sync()
		{
			if (m_initCount > 0) return;
			m_syncing++;
			try
			{
				if (m_dirtyColumns) SyncColumns();
				if (m_dirtyColumns || m_dirtyRows) SyncRows();
				if (m_dirtyColumns || m_dirtyRows || m_dirtyFocus) SyncFocus();
				m_dirtyColumns = m_dirtyRows = m_dirtyFocus = false;
			}
			finally { m_syncing--; }
			LayoutStrips();
			m_footer.Invalidate();
			m_navigator.UpdateState();
		}

		private void SyncColumns()
		{
			GridView view = View;
			m_grid.RowCount = 0;
			m_grid.Columns.Clear();
			if (view == null) return;
			GridOptionsView ov = view.OptionsView;
			m_grid.MultiSelect = view.OptionsSelection.MultiSelect;
			m_grid.RowHeadersVisible = ov.ShowIndicator;
			if (view.IndicatorWidth > 0) m_grid.RowHeadersWidth = Math.Max(4, view.IndicatorWidth);
			if (view.ColumnPanelRowHeight > 0) m_grid.ColumnHeadersHeight = view.ColumnPanelRowHeight;
			else m_grid.ColumnHeadersHeight = Font.Height + 9;
			// Turning on either even or odd row appearance tints every second row with one fixed
			// colour; the view's EvenRow and OddRow appearance colours are not read, while
			// DevExpress paints rows with them.
			m_grid.AlternatingRowsDefaultCellStyle.BackColor = ov.EnableAppearanceEvenRow || ov.EnableAppearanceOddRow ? Color.FromArgb(241, 245, 251) : Color.Empty;
			m_filterRow.Visible = ov.ShowAutoFilterRow;
			m_footer.Visible = ov.ShowFooter;
			m_footer.Height = Font.Height + 8;
			foreach (GridColumn col in view.ShownColumns)
			{
				DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
				c.Tag = col;
				c.HeaderText = col.Caption;
				c.SortMode = DataGridViewColumnSortMode.Programmatic;
				c.AutoSizeMode = ov.ColumnAutoWidth ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
				c.FillWeight = Math.Min(col.Width, 1000);
				c.Width = col.Width;
				m_grid.Columns.Add(c);
				c.HeaderCell.SortGlyphDirection = col.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
					: col.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
			}
			// Filter boxes of columns no longer shown go away; the others keep their text.
			foreach (GridColumn col in new List<GridColumn>(m_filterBoxes.Keys))
			{
				if (!view.ShownColumns.Contains(col))
				{
					m_filterRow.Controls.Remove(m_filterBoxes[col]);
					m_filterBoxes[col].Dispose();
					m_filterBoxes.Remove(col);
				}
			}
			if (ov.ShowAutoFilterRow)
			{
				foreach (GridColumn col in view.ShownColumns)
				{
					if (m_filterBoxes.ContainsKey(col)) continue;
					TextBox tb = new TextBox();
					GridColumn fc = col;
					tb.TextChanged += delegate { if (m_syncing == 0) FilterBoxChanged(fc, tb.Text); };
					m_filterBoxes[col] = tb;
					m_filterRow.Controls.Add(tb);
				}
				m_filterRow.Height = Font.Height + 10;
			}
		}

		private void FilterBoxChanged(GridColumn col, string text)
		{
			col.FilterInfo = text.Length == 0 ? null : new ColumnFilterInfo(RowCriteria.BeginsWith(col.FieldName, text));
		}

		private void SyncRows()
		{
			GridView view = View;
			int count = view != null && m_grid.Columns.Count > 0 ? view.RowCount : 0;
			if (m_grid.RowCount != count) m_grid.RowCount = count;
			// Row heights grow only for Image cell values, so text never makes a row taller,
			// unlike DevExpress, whose RowAutoHeight also fits wrapped memo text.
			if (view != null && view.OptionsView.RowAutoHeight)
			{
				for (int r = 0; r < count; r++)
				{
					int h = m_grid.RowTemplate.Height;
					foreach (GridColumn col in view.ShownColumns)
					{
						Image img = view.GetRowCellValue(r, col) as Image;
						if (img != null) h = Math.Max(h, img.Height + 4);
					}
					m_grid.Rows[r].Height = Math.Min(h, 1000);
				}
			}
			// Filter boxes show the text of their own filter; a filter set in code leaves them empty.
			foreach (KeyValuePair<GridColumn, TextBox> pair in m_filterBoxes)
			{
				string own = pair.Value.Text.Length == 0 ? "" : RowCriteria.BeginsWith(pair.Key.FieldName, pair.Value.Text);
				if (pair.Key.FilterInfo.FilterString != own) pair.Value.Text = "";
			}
			m_grid.Invalidate();
		}

		private void SyncFocus()
		{
			GridView view = View;
			if (view == null || m_grid.RowCount == 0 || m_grid.Columns.Count == 0) return;
			int row = view.FocusedRowHandle;
			try
			{
				if (row >= 0 && row < m_grid.RowCount)
				{
					int ci = Math.Max(0, ColumnIndexOf(view.FocusedColumn));
					if (m_grid.CurrentCell == null || m_grid.CurrentCell.RowIndex != row || m_grid.CurrentCell.ColumnIndex != ci)
						m_grid.CurrentCell = m_grid[ci, row];
				}
				m_grid.ClearSelection();
				for (int r = 0; r < m_grid.RowCount; r++)
					if (view.IsRowSelected(r)) m_grid.Rows[r].Selected = true;
			}
			catch (InvalidOperationException) { }
		}

		private int ColumnIndexOf(GridColumn col)
		{
			for (int i = 0; i < m_grid.Columns.Count; i++)
				if (m_grid.Columns[i].Tag == col) return i;
			return -1;
		}

		private GridColumn ColumnAt(int index)
		{
			return index >= 0 && index < m_grid.Columns.Count ? m_grid.Columns[index].Tag as GridColumn : null;
		}

		/// <summary>Left edge and width of each shown column as drawn now, in display order.</summary>
		private List<KeyValuePair<GridColumn, Rectangle>> ColumnStrips(int height)
		{
			List<KeyValuePair<GridColumn, Rectangle>> list = new List<KeyValuePair<GridColumn, Rectangle>>();
			int x = (m_grid.RowHeadersVisible ? m_grid.RowHeadersWidth : 0) - m_grid.HorizontalScrollingOffset;
			List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn c in m_grid.Columns) if (c.Visible) shown.Add(c);
			shown.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
			foreach (DataGridViewColumn c in shown)
			{
				list.Add(new KeyValuePair<GridColumn, Rectangle>(c.Tag as GridColumn, new Rectangle(x, 0, c.Width, height)));
				x += c.Width;
			}
			return list;
		}

		private void LayoutStrips()
		{
			if (m_filterRow.Visible)
			{
				foreach (KeyValuePair<GridColumn, Rectangle> pair in ColumnStrips(m_filterRow.Height))
				{
					TextBox tb;
					if (pair.Key != null && m_filterBoxes.TryGetValue(pair.Key, out tb))
						tb.SetBounds(pair.Value.X + 1, 2, Math.Max(4, pair.Value.Width - 2), m_filterRow.Height - 4);
				}
			}
			m_footer.Invalidate();
		}

		private void CloseEditor()
		{
			if (View != null) View.CloseEditor(true);
		}

		#endregion

		#region Inner grid events

		private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			GridColumn col = ColumnAt(e.ColumnIndex);
			if (View != null && col != null) e.Value = View.GetRowCellDisplayText(e.RowIndex, col);
		}

		private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			GridView view = View;
			if (view == null || e.RowIndex < 0) return;
			if (e.ColumnIndex < 0)
			{
				// Row indicator: its text comes from CustomDrawRowIndicator handlers.
				string text = view.GetIndicatorText(e.RowIndex);
				if (text.Length == 0) return;
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
				TextRenderer.DrawText(e.Graphics, text, m_grid.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				e.Handled = true;
				return;
			}
			GridColumn col = ColumnAt(e.ColumnIndex);
			if (col == null) return;
			AppearanceObject app = new AppearanceObject();
			app.Font = e.CellStyle.Font ?? m_grid.Font;
			view.RaiseCustomDrawCell(e.RowIndex, app);
			bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
			// The background always comes from the cell style, so a back colour set by custom draw
			// handlers is ignored and only their fore colour and font take effect; DevExpress
			// applies the appearance's back colour too.
			using (SolidBrush b = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
			e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
			object value = view.GetRowCellValue(e.RowIndex, col);
			Color fore = selected ? e.CellStyle.SelectionForeColor : (app.Options.UseForeColor ? app.ForeColor : e.CellStyle.ForeColor);
			HorizontalAlignment align = CellPainter.Align(col.AppearanceCell, CellPainter.DefaultAlign(value));
			CellPainter.Draw(e.Graphics, e.CellBounds, CellPainter.ShownValue(value, col.ColumnEdit), view.GetRowCellDisplayText(e.RowIndex, col), app.Font ?? m_grid.Font, fore, align);
			e.Handled = true;
		}

		private void Grid_CurrentCellChanged(object sender, EventArgs e)
		{
			if (m_syncing > 0 || View == null || m_grid.CurrentCell == null) return;
			m_syncing++;
			try { View.SetFocus(m_grid.CurrentCell.RowIndex, ColumnAt(m_grid.CurrentCell.ColumnIndex), !m_grid.MultiSelect); }
			finally { m_syncing--; }
			m_navigator.UpdateState();
		}

		private void Grid_SelectionChanged(object sender, EventArgs e)
		{
			if (m_syncing > 0 || View == null) return;
			List<int> rows = new List<int>();
			foreach (DataGridViewRow r in m_grid.SelectedRows) rows.Add(r.Index);
			View.SetUserSelection(rows);
		}

		private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			DataGridViewCell cur = m_grid.CurrentCell;
			m_mouseDownOnCurrent = cur != null && cur.RowIndex == e.RowIndex && cur.ColumnIndex == e.ColumnIndex;
			m_mouseDownRow = e.RowIndex;
			m_mouseDownColumn = e.ColumnIndex;
			// A right click on a row outside the selection focuses it, so menus act on that row.
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && View != null && !View.IsRowSelected(e.RowIndex))
				View.SetFocus(e.RowIndex, ColumnAt(e.ColumnIndex), true);
		}

		private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A click on the cell that already had the focus opens its editor.
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && m_mouseDownOnCurrent && e.RowIndex == m_mouseDownRow && e.ColumnIndex == m_mouseDownColumn && View != null)
				View.ShowEditor();
		}

		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 && View != null)
			{
				View.ShowEditor();
				e.Handled = true;
			}
		}

		private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridView view = View;
			GridColumn col = ColumnAt(e.ColumnIndex);
			if (view == null || col == null) return;
			if (e.Button == MouseButtons.Right)
			{
				DXMenuItemCollection items = view.GetColumnMenu(col);
				if (items != null)
				{
					ContextMenuStrip menu = items.CreateContextMenu();
					menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
					menu.Show(m_grid, m_grid.PointToClient(Cursor.Position));
				}
				return;
			}
			if (e.Button != MouseButtons.Left || !view.OptionsCustomization.AllowSort || col.OptionsColumn.AllowSort == DefaultBoolean.False) return;
			// A header click sorts by that column alone (with Shift: in addition), turning the order over on each click.
			ColumnSortOrder order = col.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			if ((ModifierKeys & Keys.Shift) == 0)
			{
				foreach (GridColumn other in view.Columns)
					if (other != col && other.SortIndex >= 0) other.SortIndex = -1;
				col.SortIndex = 0;
			}
			col.SortOrder = order;
			m_dirtyColumns = true;
			RequestSync();
		}

		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right || ContextMenuStrip == null) return;
			DataGridView.HitTestInfo hit = m_grid.HitTest(e.X, e.Y);
			if (hit.Type != DataGridViewHitTestType.ColumnHeader) ContextMenuStrip.Show(m_grid, e.Location);
		}

		private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			CloseEditor();
			LayoutStrips();
			GridColumn col = e.Column.Tag as GridColumn;
			if (m_syncing == 0 && col != null && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) col.SetWidthFromGrid(e.Column.Width);
		}

		private void Grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (m_syncing > 0 || View == null) return;
			List<GridColumn> order = new List<GridColumn>();
			foreach (KeyValuePair<GridColumn, Rectangle> pair in ColumnStrips(0))
				if (pair.Key != null) order.Add(pair.Key);
			if (order.Count == m_grid.Columns.Count) View.SetShownOrderFromGrid(order);
			LayoutStrips();
		}

		private void Footer_Paint(object sender, PaintEventArgs e)
		{
			GridView view = View;
			if (view == null) return;
			foreach (KeyValuePair<GridColumn, Rectangle> pair in ColumnStrips(m_footer.Height))
			{
				GridColumn col = pair.Key;
				// Only Sum totals are drawn; a Count, Average, Min, Max or Custom summary leaves
				// its footer cell empty, while DevExpress computes each of them.
				if (col == null || col.SummaryItem.SummaryType != SummaryItemType.Sum) continue;
				double sum = 0;
				for (int r = 0; r < view.RowCount; r++)
				{
					object v = view.GetRowCellValue(r, col);
					if (v == null || v is DBNull) continue;
					try { sum += Convert.ToDouble(v); }
					catch (Exception) { }
				}
				string text = col.SummaryItem.DisplayFormat.Length > 0 ? string.Format(col.SummaryItem.DisplayFormat, sum) : sum.ToString();
				Rectangle r2 = Rectangle.Inflate(pair.Value, -3, -2);
				TextRenderer.DrawText(e.Graphics, text, Font, r2, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			m_dirtyColumns = true;
			RequestSync();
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
				m_dirtyColumns = true;
				if (IsHandleCreated) Sync();
			}
		}
	}

	/// <summary>The views kept by a grid control for the designer.</summary>
	public class ViewRepositoryCollection : Collection<BaseView>
	{
		public void AddRange(BaseView[] views)
		{
			foreach (BaseView v in views) Add(v);
		}
	}
}
