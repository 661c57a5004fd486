// Replacement for the DevExpress WinForms library, written from the project's callers.
// A vertical grid, drawn here: one line per shown row, the caption at the left (indented by the
// row's level, with an expand button for rows having children) and the value at the right, drawn
// through the row's editor and format. Category rows are shaded group lines. A click on the value
// of an editor row focuses it and opens its editor (when the grid is editable, the row is not read
// only and ShowingEditor allows it); the edited value goes into Properties.Value and
// CellValueChanged follows. Expanding or collapsing a row raises RowChanging first.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Internal;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	/// <summary>
	/// Keeps the rows as a tree and flattens the visible ones into a list of lines with pixel tops,
	/// which is rebuilt lazily whenever a row, a view option, a resize or a font change marks the
	/// layout dirty. Painting, hit testing, keyboard moves and scrolling all read that list. Unlike
	/// the DevExpress grid, this one holds a single record with no data source. One in-place editor
	/// is open at a time, and it closes on scrolling, resizing, expanding, or a change of focused
	/// row.
	/// </summary>
	public class VGridControl : Control, ISupportInitialize
	{
		private struct Line
		{
			public BaseRow Row;
			public int Level;
			public int Top;
			public int Height;
		}

		private const int LevelWidth = 12;

		private readonly VGridRows m_rows;
		private readonly VGridAppearanceCollection m_appearance = new VGridAppearanceCollection();
		private readonly VGridOptionsBehavior m_optionsBehavior = new VGridOptionsBehavior();
		private readonly VGridOptionsView m_optionsView;
		private readonly RepositoryItemCollection m_repositoryItems = new RepositoryItemCollection();
		private readonly VScrollBar m_scroll = new VScrollBar();
		private readonly List<Line> m_lines = new List<Line>();
		private object m_imageList;
		private int m_recordWidth = 100;
		private BaseRow m_focusedRow;
		private int m_updateCount;
		private bool m_layoutDirty = true;
		private InplaceEditor m_editor;
		private BaseRow m_editorRow;

		public event CellValueChangedEventHandler CellValueChanged;
		public event RowChangingEventHandler RowChanging;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler RecordWidthChanged;

		public VGridControl()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			m_rows = new VGridRows(this, null);
			m_optionsView = new VGridOptionsView(delegate { OnRowsChanged(); });
			m_scroll.Dock = DockStyle.Right;
			m_scroll.Visible = false;
			m_scroll.ValueChanged += delegate { CloseEditor(true); Invalidate(); };
			Controls.Add(m_scroll);
		}

		#region Public members

		/// <summary>The top-level rows.</summary>
		public VGridRows Rows { get { return m_rows; } }

		public VGridAppearanceCollection Appearance { get { return m_appearance; } }

		public VGridOptionsBehavior OptionsBehavior { get { return m_optionsBehavior; } }

		public VGridOptionsView OptionsView { get { return m_optionsView; } }

		public RepositoryItemCollection RepositoryItems { get { return m_repositoryItems; } }

		/// <summary>Images of the category rows (kept for the designer; categories are drawn without them).</summary>
		public object ImageList
		{
			get { return m_imageList; }
			set { m_imageList = value; }
		}

		/// <summary>Least width of the value column; the values fill the width the captions leave.</summary>
		public int RecordWidth
		{
			get { return m_recordWidth; }
			set
			{
				if (m_recordWidth == value) return;
				m_recordWidth = value;
				Invalidate();
				if (RecordWidthChanged != null) RecordWidthChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>The grid shows one record, so the focused record cell is always the first.</summary>
		public int FocusedRecordCellIndex { get { return 0; } }

		public BaseRow FocusedRow
		{
			get { return m_focusedRow; }
			set
			{
				if (m_focusedRow == value) return;
				CloseEditor(true);
				m_focusedRow = value;
				MakeRowVisible(value);
				Invalidate();
			}
		}

		public void BeginUpdate()
		{
			m_updateCount++;
		}

		public void EndUpdate()
		{
			if (m_updateCount > 0 && --m_updateCount == 0)
			{
				m_layoutDirty = true;
				Invalidate();
			}
		}

		/// <summary>Puts value into the row (closing an editor open on it) and raises CellValueChanged.</summary>
		public void SetCellValue(BaseRow row, int recordIndex, object value)
		{
			// recordIndex is ignored, because this stub has only one record; DevExpress uses it to
			// pick the record that receives the value.
			if (row == null) return;
			if (m_editorRow == row) CloseEditor(false);
			row.Properties.Value = value;
			if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(row, value));
		}

		/// <summary>Opens the editor of the focused row when the grid, the row and ShowingEditor allow it.</summary>
		public void ShowEditor()
		{
			EditorRow row = m_focusedRow as EditorRow;
			if (m_editor != null || row == null || !m_optionsBehavior.Editable || row.Properties.ReadOnly) return;
			CancelEventArgs ce = new CancelEventArgs();
			if (ShowingEditor != null) ShowingEditor(this, ce);
			if (ce.Cancel) return;
			Rectangle bounds = ValueBounds(row);
			if (bounds.IsEmpty) return;
			object value = row.Properties.Value;
			RepositoryItem item = row.Properties.RowEdit ?? CellPainter.DefaultEditor(value == null ? null : value.GetType());
			InplaceEditor editor = new InplaceEditor(this, bounds, item, value, delegate(object v) { SetCellValue(row, 0, v); });
			m_editor = editor;
			m_editorRow = row;
			editor.Closed += delegate
			{
				if (m_editor == editor)
				{
					m_editor = null;
					m_editorRow = null;
				}
				Invalidate();
			};
		}

		#endregion

		#region Reports from the rows

		internal void OnRowsChanged()
		{
			m_layoutDirty = true;
			if (m_updateCount == 0) Invalidate();
		}

		/// <summary>Rows were removed: the focus and an open editor on them end.</summary>
		internal void OnRowsRemoved()
		{
			if (m_editorRow != null && m_editorRow.Grid != this) CloseEditor(false);
			if (m_focusedRow != null && m_focusedRow.Grid != this) m_focusedRow = null;
			OnRowsChanged();
		}

		internal void OnRowExpanding(BaseRow row)
		{
			CloseEditor(true);
			if (RowChanging != null) RowChanging(this, new RowChangingEventArgs(row, RowChangeTypeEnum.Expanded));
		}

		#endregion

		#region Layout

		private int DefaultRowHeight { get { return Font.Height + 6; } }

		private int ContentWidth { get { return ClientSize.Width - (m_scroll.Visible ? m_scroll.Width : 0); } }

		/// <summary>Width of the caption column (none when OptionsView.ShowRows is off).</summary>
		private int HeaderWidth
		{
			get
			{
				if (!m_optionsView.ShowRows) return 0;
				return Math.Max(40, Math.Min(ContentWidth * 2 / 5, ContentWidth - Math.Min(m_recordWidth, ContentWidth * 3 / 5)));
			}
		}

		private void EnsureLayout()
		{
			if (!m_layoutDirty) return;
			m_layoutDirty = false;
			m_lines.Clear();
			int y = 0;
			Flatten(m_rows, 0, ref y);
			int view = Math.Max(1, ClientSize.Height);
			m_scroll.Visible = y > view;
			m_scroll.Maximum = Math.Max(0, y - 1);
			m_scroll.LargeChange = view;
			m_scroll.SmallChange = DefaultRowHeight;
			m_scroll.Value = Math.Max(0, Math.Min(m_scroll.Value, Math.Max(0, y - view)));
		}

		private void Flatten(VGridRows rows, int level, ref int y)
		{
			foreach (BaseRow row in rows)
			{
				if (!row.Visible) continue;
				Line line;
				line.Row = row;
				line.Level = level;
				line.Top = y;
				line.Height = row.Height > 0 ? row.Height : DefaultRowHeight;
				m_lines.Add(line);
				y += line.Height;
				if (row.Expanded) Flatten(row.ChildRows, level + 1, ref y);
			}
		}

		private bool FindLine(BaseRow row, out Line found)
		{
			EnsureLayout();
			foreach (Line line in m_lines)
			{
				if (line.Row == row)
				{
					found = line;
					return true;
				}
			}
			found = new Line();
			return false;
		}

		private Rectangle ValueBounds(BaseRow row)
		{
			Line line;
			if (!FindLine(row, out line)) return Rectangle.Empty;
			int hw = HeaderWidth;
			return new Rectangle(hw, line.Top - m_scroll.Value, Math.Max(8, ContentWidth - hw), line.Height);
		}

		private void MakeRowVisible(BaseRow row)
		{
			Line line;
			if (row == null || !FindLine(row, out line)) return;
			if (line.Top < m_scroll.Value) m_scroll.Value = line.Top;
			else if (line.Top + line.Height > m_scroll.Value + ClientSize.Height)
				m_scroll.Value = Math.Max(0, Math.Min(m_scroll.Maximum, line.Top + line.Height - ClientSize.Height));
		}

		/// <summary>The line at a client point, and whether the point is on its expand button or its value.</summary>
		private bool HitTest(Point pt, out Line found, out bool onButton, out bool onValue)
		{
			EnsureLayout();
			int y = pt.Y + m_scroll.Value;
			foreach (Line line in m_lines)
			{
				if (y < line.Top || y >= line.Top + line.Height) continue;
				found = line;
				int bx = line.Level * LevelWidth;
				onButton = m_optionsView.ShowButtons && HasShownChildren(line.Row) && pt.X >= bx && pt.X < bx + LevelWidth
					&& (line.Row is CategoryRow || pt.X < HeaderWidth);
				onValue = line.Row is EditorRow && pt.X >= HeaderWidth;
				return true;
			}
			found = new Line();
			onButton = onValue = false;
			return false;
		}

		private static bool HasShownChildren(BaseRow row)
		{
			foreach (BaseRow child in row.ChildRows) if (child.Visible) return true;
			return false;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			CloseEditor(true);
			m_layoutDirty = true;
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			m_layoutDirty = true;
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_updateCount > 0) return;
			EnsureLayout();
			Graphics g = e.Graphics;
			int hw = HeaderWidth, cw = ContentWidth;
			bool active = ContainsFocus;
			foreach (Line line in m_lines)
			{
				Rectangle r = new Rectangle(0, line.Top - m_scroll.Value, cw, line.Height);
				if (r.Bottom < 0 || r.Top > ClientSize.Height) continue;
				BaseRow row = line.Row;
				bool focused = row == m_focusedRow;
				int bx = line.Level * LevelWidth;
				if (row is CategoryRow)
				{
					g.FillRectangle(SystemBrushes.Control, r);
					using (Font bold = new Font(Font, FontStyle.Bold))
						TextRenderer.DrawText(g, row.Properties.Caption, bold, new Rectangle(bx + LevelWidth, r.Top, Math.Max(0, cw - bx - LevelWidth), r.Height),
							SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
				else
				{
					if (hw > 0)
					{
						Rectangle cap = new Rectangle(0, r.Top, hw, r.Height);
						g.FillRectangle(focused ? (active ? SystemBrushes.Highlight : SystemBrushes.ControlDark) : SystemBrushes.ControlLightLight, cap);
						TextRenderer.DrawText(g, row.Properties.Caption, Font, new Rectangle(bx + LevelWidth, r.Top, Math.Max(0, hw - bx - LevelWidth), r.Height),
							focused ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
						g.DrawLine(SystemPens.ControlLight, hw - 1, r.Top, hw - 1, r.Bottom - 1);
					}
					EditorRow er = (EditorRow)row;
					object value = er.Properties.Value;
					RepositoryItem item = er.Properties.RowEdit;
					object shown = CellPainter.ShownValue(value, item);
					string text = CellPainter.GetText(value, item, er.Properties.Format);
					Color fore = ForeColor;
					AppearanceObject ro = m_appearance.ReadOnlyRecordValue;
					// Only the fore colour of ReadOnlyRecordValue is used here; its back colour
					// and font are not applied, as they would be in DevExpress.
					if ((er.Properties.ReadOnly || !m_optionsBehavior.Editable) && ro.Options.UseForeColor) fore = ro.ForeColor;
					CellPainter.Draw(g, new Rectangle(hw, r.Top, Math.Max(0, cw - hw), r.Height), shown, text, Font, fore, CellPainter.DefaultAlign(value) == HorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left);
				}
				if (m_optionsView.ShowButtons && HasShownChildren(row)) DrawButton(g, new Rectangle(bx, r.Top, LevelWidth, r.Height), row.Expanded);
				g.DrawLine(SystemPens.ControlLight, 0, r.Bottom - 1, cw, r.Bottom - 1);
			}
		}

		private static void DrawButton(Graphics g, Rectangle area, bool expanded)
		{
			int s = 8;
			Rectangle r = new Rectangle(area.Left + (area.Width - s) / 2, area.Top + (area.Height - s) / 2, s, s);
			g.FillRectangle(SystemBrushes.Window, r);
			g.DrawRectangle(SystemPens.ControlDark, r);
			int cy = r.Top + s / 2, cx = r.Left + s / 2;
			g.DrawLine(SystemPens.ControlText, r.Left + 2, cy, r.Right - 2, cy);
			if (!expanded) g.DrawLine(SystemPens.ControlText, cx, r.Top + 2, cx, r.Bottom - 2);
		}

		#endregion

		#region Mouse and keyboard

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (CanFocus) Focus();
			Line line;
			bool onButton, onValue;
			if (e.Button == MouseButtons.Left && HitTest(e.Location, out line, out onButton, out onValue))
			{
				if (onButton) line.Row.Expanded = !line.Row.Expanded;
				else
				{
					FocusedRow = line.Row;
					if (onValue) ShowEditor();
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			Line line;
			bool onButton, onValue;
			if (HitTest(PointToClient(Cursor.Position), out line, out onButton, out onValue) && !onButton && !onValue && HasShownChildren(line.Row))
				line.Row.Expanded = !line.Row.Expanded;
			base.OnDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!m_scroll.Visible) return;
			int max = Math.Max(0, m_scroll.Maximum - m_scroll.LargeChange + 1);
			m_scroll.Value = Math.Max(0, Math.Min(max, m_scroll.Value - e.Delta / 120 * 3 * m_scroll.SmallChange));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			EnsureLayout();
			int index = -1;
			for (int i = 0; i < m_lines.Count; i++) if (m_lines[i].Row == m_focusedRow) index = i;
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (index > 0) FocusedRow = m_lines[index - 1].Row;
					break;
				case Keys.Down:
					if (index + 1 < m_lines.Count) FocusedRow = m_lines[index + 1].Row;
					break;
				case Keys.Left:
					if (m_focusedRow != null) m_focusedRow.Expanded = false;
					break;
				case Keys.Right:
					if (m_focusedRow != null) m_focusedRow.Expanded = true;
					break;
				case Keys.F2:
				case Keys.Enter:
					ShowEditor();
					break;
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#endregion

		private void CloseEditor(bool post)
		{
			if (m_editor != null) m_editor.Close(post);
			m_editor = null;
			m_editorRow = null;
		}

		void ISupportInitialize.BeginInit()
		{
			m_updateCount++;
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}
	}

	public class VGridAppearanceCollection
	{
		private readonly AppearanceObject m_disabledRecordValue = new AppearanceObject();
		private readonly AppearanceObject m_disabledRow = new AppearanceObject();
		private readonly AppearanceObject m_readOnlyRecordValue = new AppearanceObject();
		private readonly AppearanceObject m_readOnlyRow = new AppearanceObject();

		/// <summary>Values of a disabled grid (kept for the designer).</summary>
		public AppearanceObject DisabledRecordValue { get { return m_disabledRecordValue; } }

		/// <summary>Captions of a disabled grid (kept for the designer).</summary>
		public AppearanceObject DisabledRow { get { return m_disabledRow; } }

		/// <summary>Values that cannot be edited.</summary>
		public AppearanceObject ReadOnlyRecordValue { get { return m_readOnlyRecordValue; } }

		/// <summary>Captions of rows that cannot be edited (kept for the designer).</summary>
		public AppearanceObject ReadOnlyRow { get { return m_readOnlyRow; } }
	}

	public class VGridOptionsBehavior
	{
		private bool m_editable = true;

		public bool Editable
		{
			get { return m_editable; }
			set { m_editable = value; }
		}
	}

	public class VGridOptionsView
	{
		private readonly Action m_changed;
		private bool m_showButtons = true;
		private bool m_showRows = true;

		internal VGridOptionsView(Action changed) { m_changed = changed; }

		/// <summary>Rows with children have expand buttons.</summary>
		public bool ShowButtons
		{
			get { return m_showButtons; }
			set { m_showButtons = value; m_changed(); }
		}

		/// <summary>The caption column is shown; without it the values take the whole width.</summary>
		public bool ShowRows
		{
			get { return m_showRows; }
			set { m_showRows = value; m_changed(); }
		}
	}
}

namespace DevExpress.XtraVerticalGrid.Events
{
	public class CellValueChangedEventArgs : EventArgs
	{
		private readonly BaseRow m_row;
		private readonly object m_value;

		internal CellValueChangedEventArgs(BaseRow row, object value)
		{
			m_row = row;
			m_value = value;
		}

		public BaseRow Row { get { return m_row; } }

		public object Value { get { return m_value; } }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class RowChangingEventArgs : EventArgs
	{
		private readonly BaseRow m_row;
		private readonly RowChangeTypeEnum m_changeType;

		internal RowChangingEventArgs(BaseRow row, RowChangeTypeEnum changeType)
		{
			m_row = row;
			m_changeType = changeType;
		}

		public BaseRow Row { get { return m_row; } }

		public RowChangeTypeEnum ChangeType { get { return m_changeType; } }
	}

	public delegate void RowChangingEventHandler(object sender, RowChangingEventArgs e);
}
