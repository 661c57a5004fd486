// Replacement for the DevExpress WinForms library, written from the project's callers.
// A tree with columns, drawn here: a header row with the column captions, then one row per shown
// node, the first column indented by the node's level with an expand button and the node's image
// (from SelectImageList, picked by GetSelectImage), the cells showing the node's values through
// their editors (a check box for a check editor or a boolean, an image, a colour or text). Handlers
// can change the value shown (GetNodeDisplayValue), the editor (CustomNodeCellEdit), the colours
// and font (NodeCellStyle) and the row height (CalcNodeHeight). A click on a check cell toggles it,
// a click on the focused cell opens its editor. With OptionsBehavior.DragNodes a node can be
// dragged onto another node: it becomes that node's last child (with Shift held it goes before
// that node instead), then AfterDragNode is raised.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Internal;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	/// <summary>
	/// Node and column changes only mark the cached row layout dirty and repaint; painting, hit
	/// tests, keys and editing then read the rows that EnsureLayout rebuilds. BeginUpdate, or
	/// ISupportInitialize.BeginInit, holds back those repaints until the matching end call.
	/// </summary>
	public class TreeList : Control, ISupportInitialize
	{
		private struct Row
		{
			public TreeListNode Node;
			public int Top;
			public int Height;
		}

		private readonly TreeListColumnCollection m_columns;
		private readonly List<TreeListColumn> m_shown = new List<TreeListColumn>();
		private readonly TreeListNodes m_nodes;
		private readonly TreeListAppearanceCollection m_appearance = new TreeListAppearanceCollection();
		private readonly TreeListOptionsBehavior m_optionsBehavior = new TreeListOptionsBehavior();
		private readonly TreeListOptionsMenu m_optionsMenu = new TreeListOptionsMenu();
		private readonly TreeListOptionsSelection m_optionsSelection = new TreeListOptionsSelection();
		private readonly TreeListOptionsView m_optionsView = new TreeListOptionsView();
		private readonly RepositoryItemCollection m_repositoryItems = new RepositoryItemCollection();
		private readonly VScrollBar m_scroll = new VScrollBar();
		private readonly List<Row> m_rows = new List<Row>();
		private object m_selectImageList;
		private int m_treeLevelWidth = 18;
		private TreeListNode m_focused;
		private TreeListColumn m_focusedColumn;
		private int m_updateCount;
		private bool m_layoutDirty = true;
		private InplaceEditor m_editor;
		private TreeListNode m_dragNode, m_dropTarget;
		private Point m_dragStart;
		private bool m_dragging;

		public event NodeEventHandler AfterDragNode;
		public event CalcNodeHeightEventHandler CalcNodeHeight;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
		public event GetSelectImageEventHandler GetSelectImage;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		public event CancelEventHandler ShowingEditor;

		public TreeList()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			m_columns = new TreeListColumnCollection(this);
			m_nodes = new TreeListNodes(this, null);
			m_scroll.Dock = DockStyle.Right;
			m_scroll.Visible = false;
			m_scroll.ValueChanged += delegate { CloseEditor(true); Invalidate(); };
			Controls.Add(m_scroll);
		}

		#region Public members

		public TreeListColumnCollection Columns { get { return m_columns; } }

		/// <summary>The top-level nodes.</summary>
		public TreeListNodes Nodes { get { return m_nodes; } }

		public TreeListAppearanceCollection Appearance { get { return m_appearance; } }

		public TreeListOptionsBehavior OptionsBehavior { get { return m_optionsBehavior; } }

		public TreeListOptionsMenu OptionsMenu { get { return m_optionsMenu; } }

		public TreeListOptionsSelection OptionsSelection { get { return m_optionsSelection; } }

		public TreeListOptionsView OptionsView { get { return m_optionsView; } }

		public RepositoryItemCollection RepositoryItems { get { return m_repositoryItems; } }

		/// <summary>Images shown before the nodes: an ImageCollection or an ImageList.</summary>
		public object SelectImageList
		{
			get { return m_selectImageList; }
			set { m_selectImageList = value; OnNodesChanged(); }
		}

		/// <summary>Indent of each node level, in pixels.</summary>
		public int TreeLevelWidth
		{
			get { return m_treeLevelWidth; }
			set { m_treeLevelWidth = Math.Max(4, value); Invalidate(); }
		}

		/// <summary>The focused node; the first top-level node added to an empty tree gets the focus.</summary>
		public TreeListNode FocusedNode
		{
			get { return m_focused; }
			set
			{
				if (value == m_focused) return;
				CloseEditor(true);
				m_focused = value;
				MakeNodeVisible(value);
				Invalidate();
				if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(value));
			}
		}

		/// <summary>The column of the focused cell (the first shown column until a cell is clicked).</summary>
		public TreeListColumn FocusedColumn
		{
			// Read-only in this stub, unlike DevExpress, where FocusedColumn can also be set. Here
			// it changes only when a cell is clicked.
			get { return m_focusedColumn != null && m_shown.Contains(m_focusedColumn) ? m_focusedColumn : (m_shown.Count > 0 ? m_shown[0] : null); }
		}

		/// <summary>Adds a node with the given values (one per column) under parentNode (null: top level).</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			return AppendNode(nodeData, parentNode, null);
		}

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			object[] values = nodeData as object[] ?? new object[] { nodeData };
			TreeListNode node = new TreeListNode(this, values, tag);
			(parentNode != null ? parentNode.Nodes : m_nodes).Add(node);
			if (m_focused == null && parentNode == null) FocusedNode = node;
			return node;
		}

		/// <summary>Removes all nodes.</summary>
		public void ClearNodes()
		{
			m_nodes.Clear();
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

		public void ExpandAll()
		{
			BeginUpdate();
			try { ExpandAll(m_nodes); }
			finally { EndUpdate(); }
		}

		private void ExpandAll(TreeListNodes nodes)
		{
			foreach (TreeListNode n in nodes)
			{
				if (n.Nodes.Count > 0) n.Expanded = true;
				ExpandAll(n.Nodes);
			}
		}

		/// <summary>Sets the width of each resizable column to what its widest shown cell needs.</summary>
		public void BestFitColumns()
		{
			EnsureLayout();
			foreach (TreeListColumn col in m_shown)
			{
				if (col.KeepsWidth) continue;
				int w = TextRenderer.MeasureText(col.Caption, Font).Width + 8;
				foreach (Row row in m_rows)
				{
					object value = GetDisplayValue(row.Node, col);
					int cw = TextRenderer.MeasureText(CellPainter.GetText(value, GetCellEditor(row.Node, col), null), Font).Width + 8;
					if (col == m_shown[0]) cw += IndentOf(row.Node);
					w = Math.Max(w, cw);
				}
				col.Width = w;
			}
		}

		/// <summary>Repaints the nodes (their values are kept by the nodes themselves).</summary>
		public void RefreshDataSource()
		{
			Invalidate();
		}

		/// <summary>What lies at a point of the tree (client coordinates).</summary>
		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			EnsureLayout();
			List<KeyValuePair<TreeListColumn, Rectangle>> cols = ColumnBounds();
			TreeListColumn col = null;
			Rectangle cell = Rectangle.Empty;
			foreach (KeyValuePair<TreeListColumn, Rectangle> pair in cols)
			{
				if (pt.X >= pair.Value.Left && pt.X < pair.Value.Right)
				{
					col = pair.Key;
					cell = pair.Value;
				}
			}
			if (pt.Y < HeaderHeight) return new TreeListHitInfo(col != null ? HitInfoType.Column : HitInfoType.None, null, col);
			int y = pt.Y - HeaderHeight + m_scroll.Value;
			foreach (Row row in m_rows)
			{
				if (y < row.Top || y >= row.Top + row.Height) continue;
				// A point on the row indicator gives HitInfoType.None with the node in this stub,
				// where DevExpress reports HitInfoType.RowIndicator.
				if (col == null) return new TreeListHitInfo(HitInfoType.None, row.Node, null);
				if (col == m_shown[0])
				{
					int indent = cell.Left + row.Node.Level * m_treeLevelWidth;
					if (pt.X < indent + m_treeLevelWidth)
						return new TreeListHitInfo(row.Node.Nodes.Count > 0 && pt.X >= indent ? HitInfoType.Button : HitInfoType.None, row.Node, col);
					if (m_selectImageList != null && pt.X < indent + m_treeLevelWidth + ImageSize.Width + 2)
						return new TreeListHitInfo(HitInfoType.SelectImage, row.Node, col);
				}
				return new TreeListHitInfo(HitInfoType.Cell, row.Node, col);
			}
			return new TreeListHitInfo(HitInfoType.None, null, col);
		}

		#endregion

		#region Columns and nodes bookkeeping

		internal int GetVisibleIndex(TreeListColumn col)
		{
			return m_shown.IndexOf(col);
		}

		internal void SetVisibleIndex(TreeListColumn col, int index)
		{
			m_shown.Remove(col);
			if (index >= 0) m_shown.Insert(Math.Min(index, m_shown.Count), col);
			OnNodesChanged();
		}

		internal void OnColumnAdded(TreeListColumn col)
		{
			SetVisibleIndex(col, col.PendingVisibleIndex);
		}

		internal void OnNodesChanged()
		{
			m_layoutDirty = true;
			if (m_updateCount == 0) Invalidate();
		}

		/// <summary>Nodes were removed: the focus, an open editor and a drag on them end.</summary>
		internal void OnNodesRemoved()
		{
			CloseEditor(false);
			if (m_focused != null && !IsInTree(m_focused)) m_focused = null;
			m_dragNode = m_dropTarget = null;
			m_dragging = false;
			OnNodesChanged();
		}

		private bool IsInTree(TreeListNode node)
		{
			TreeListNode top = node;
			while (top.ParentNode != null) top = top.ParentNode;
			return m_nodes.IndexOf(top) >= 0;
		}

		#endregion

		#region Layout

		private int HeaderHeight { get { return m_optionsView.ShowColumns ? Font.Height + 8 : 0; } }

		private int IndicatorWidth { get { return m_optionsView.ShowIndicator ? 14 : 0; } }

		private Size ImageSize
		{
			get
			{
				ImageCollection ic = m_selectImageList as ImageCollection;
				if (ic != null) return ic.ImageSize;
				ImageList il = m_selectImageList as ImageList;
				return il != null ? il.ImageSize : Size.Empty;
			}
		}

		private Image GetImage(int index)
		{
			ImageCollection ic = m_selectImageList as ImageCollection;
			if (ic != null) return ic.Images[index];
			ImageList il = m_selectImageList as ImageList;
			return il != null && index >= 0 && index < il.Images.Count ? il.Images[index] : null;
		}

		private int ContentWidth { get { return ClientSize.Width - (m_scroll.Visible ? m_scroll.Width : 0); } }

		/// <summary>Rows of the shown nodes (children of expanded nodes), with their heights.</summary>
		private void EnsureLayout()
		{
			if (!m_layoutDirty) return;
			m_layoutDirty = false;
			m_rows.Clear();
			int y = 0;
			int def = Math.Max(Font.Height + 4, ImageSize.Height + 2);
			Flatten(m_nodes, ref y, def);
			int view = Math.Max(1, ClientSize.Height - HeaderHeight);
			m_scroll.Visible = y > view;
			m_scroll.Maximum = Math.Max(0, y - 1);
			m_scroll.LargeChange = view;
			m_scroll.SmallChange = def;
			m_scroll.Value = Math.Max(0, Math.Min(m_scroll.Value, Math.Max(0, y - view)));
		}

		private void Flatten(TreeListNodes nodes, ref int y, int defaultHeight)
		{
			foreach (TreeListNode n in nodes)
			{
				int h = defaultHeight;
				if (CalcNodeHeight != null)
				{
					CalcNodeHeightEventArgs e = new CalcNodeHeightEventArgs(n, h);
					CalcNodeHeight(this, e);
					h = Math.Max(1, e.NodeHeight);
				}
				Row row;
				row.Node = n;
				row.Top = y;
				row.Height = h;
				m_rows.Add(row);
				y += h;
				if (n.Expanded) Flatten(n.Nodes, ref y, defaultHeight);
			}
		}

		/// <summary>Shown columns with their bounds in the header row: columns keeping their width
		/// keep it, the others share the rest of the width in proportion to their widths.</summary>
		private List<KeyValuePair<TreeListColumn, Rectangle>> ColumnBounds()
		{
			List<KeyValuePair<TreeListColumn, Rectangle>> list = new List<KeyValuePair<TreeListColumn, Rectangle>>();
			int avail = ContentWidth - IndicatorWidth;
			int flexTotal = 0;
			foreach (TreeListColumn col in m_shown)
			{
				if (col.KeepsWidth) avail -= col.Width;
				else flexTotal += col.Width;
			}
			int x = IndicatorWidth;
			foreach (TreeListColumn col in m_shown)
			{
				int w = col.KeepsWidth || flexTotal == 0 ? col.Width : Math.Max(16, avail * col.Width / flexTotal);
				list.Add(new KeyValuePair<TreeListColumn, Rectangle>(col, new Rectangle(x, 0, w, HeaderHeight)));
				x += w;
			}
			return list;
		}

		/// <summary>Width before the text of the first column of a node: its level, its button and its image.</summary>
		private int IndentOf(TreeListNode node)
		{
			return (node.Level + 1) * m_treeLevelWidth + (m_selectImageList != null ? ImageSize.Width + 2 : 0);
		}

		private bool FindRow(TreeListNode node, out Row found)
		{
			EnsureLayout();
			foreach (Row row in m_rows)
			{
				if (row.Node == node)
				{
					found = row;
					return true;
				}
			}
			found = new Row();
			return false;
		}

		/// <summary>Bounds of the value part of a cell (after the indent in the first column).</summary>
		private Rectangle CellBounds(TreeListNode node, TreeListColumn col)
		{
			Row row;
			if (!FindRow(node, out row)) return Rectangle.Empty;
			foreach (KeyValuePair<TreeListColumn, Rectangle> pair in ColumnBounds())
			{
				if (pair.Key != col) continue;
				Rectangle r = new Rectangle(pair.Value.Left, HeaderHeight + row.Top - m_scroll.Value, pair.Value.Width, row.Height);
				if (col == m_shown[0])
				{
					int indent = IndentOf(node);
					r = new Rectangle(r.Left + indent, r.Top, Math.Max(8, r.Width - indent), r.Height);
				}
				return r;
			}
			return Rectangle.Empty;
		}

		private void MakeNodeVisible(TreeListNode node)
		{
			Row row;
			if (node == null || !FindRow(node, out row)) return;
			int view = Math.Max(1, ClientSize.Height - HeaderHeight);
			if (row.Top < m_scroll.Value) m_scroll.Value = row.Top;
			else if (row.Top + row.Height > m_scroll.Value + view)
				m_scroll.Value = Math.Max(0, Math.Min(m_scroll.Maximum, row.Top + row.Height - view));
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

		#region Cell values

		private object GetDisplayValue(TreeListNode node, TreeListColumn col)
		{
			object value = node.GetValue(col);
			if (GetNodeDisplayValue != null)
			{
				GetNodeDisplayValueEventArgs e = new GetNodeDisplayValueEventArgs(node, col, value);
				GetNodeDisplayValue(this, e);
				value = e.Value;
			}
			return value;
		}

		private RepositoryItem GetCellEditor(TreeListNode node, TreeListColumn col)
		{
			GetCustomNodeCellEditEventArgs e = new GetCustomNodeCellEditEventArgs(node, col, col.ColumnEdit);
			if (CustomNodeCellEdit != null) CustomNodeCellEdit(this, e);
			return e.RepositoryItem;
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_updateCount > 0) return;
			EnsureLayout();
			Graphics g = e.Graphics;
			List<KeyValuePair<TreeListColumn, Rectangle>> cols = ColumnBounds();
			int hh = HeaderHeight;
			if (hh > 0)
			{
				g.FillRectangle(SystemBrushes.Control, 0, 0, ContentWidth, hh);
				foreach (KeyValuePair<TreeListColumn, Rectangle> pair in cols)
				{
					ControlPaint.DrawBorder3D(g, pair.Value, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
					TextRenderer.DrawText(g, pair.Key.Caption, Font, Rectangle.Inflate(pair.Value, -3, 0), SystemColors.ControlText,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
			}
			g.SetClip(new Rectangle(0, hh, ContentWidth, Math.Max(0, ClientSize.Height - hh)));
			for (int i = 0; i < m_rows.Count; i++)
			{
				Row row = m_rows[i];
				int top = hh + row.Top - m_scroll.Value;
				if (top + row.Height < hh || top > ClientSize.Height) continue;
				DrawRow(g, row.Node, new Rectangle(0, top, ContentWidth, row.Height), i, cols);
			}
			g.ResetClip();
		}

		private void DrawRow(Graphics g, TreeListNode node, Rectangle bounds, int index, List<KeyValuePair<TreeListColumn, Rectangle>> cols)
		{
			bool focused = node == m_focused;
			bool active = ContainsFocus;
			Color back = BackColor;
			// This stub paints every second row in one fixed colour when either odd-row or
			// even-row appearance is enabled. DevExpress instead takes the colours from
			// Appearance.OddRow and Appearance.EvenRow.
			if (index % 2 == 1 && (m_optionsView.EnableAppearanceOddRow || m_optionsView.EnableAppearanceEvenRow)) back = Color.FromArgb(241, 245, 251);
			Color rowFore = ForeColor;
			if (focused)
			{
				AppearanceObject fa = active ? m_appearance.FocusedRow : m_appearance.HideSelectionRow;
				back = fa.Options.UseBackColor ? fa.BackColor : (active ? SystemColors.Highlight : SystemColors.Control);
				rowFore = fa.Options.UseForeColor ? fa.ForeColor : (active ? SystemColors.HighlightText : ForeColor);
			}
			using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, bounds);
			if (IndicatorWidth > 0)
			{
				Rectangle ind = new Rectangle(0, bounds.Top, IndicatorWidth, bounds.Height);
				g.FillRectangle(SystemBrushes.Control, ind);
				if (focused)
				{
					int cy = ind.Top + ind.Height / 2;
					g.FillPolygon(SystemBrushes.ControlText, new Point[] { new Point(4, cy - 4), new Point(9, cy), new Point(4, cy + 4) });
				}
			}
			if (node == m_dropTarget) g.DrawRectangle(SystemPens.Highlight, bounds.Left + IndicatorWidth, bounds.Top, bounds.Width - IndicatorWidth - 1, bounds.Height - 1);
			for (int c = 0; c < cols.Count; c++)
			{
				TreeListColumn col = cols[c].Key;
				Rectangle cell = new Rectangle(cols[c].Value.Left, bounds.Top, cols[c].Value.Width, bounds.Height);
				Rectangle content = cell;
				if (c == 0)
				{
					int bx = cell.Left + node.Level * m_treeLevelWidth;
					if (node.Nodes.Count > 0) DrawButton(g, new Rectangle(bx, cell.Top, m_treeLevelWidth, cell.Height), node.Expanded);
					int ix = bx + m_treeLevelWidth;
					if (m_selectImageList != null)
					{
						GetSelectImageEventArgs ie = new GetSelectImageEventArgs(node, -1);
						if (GetSelectImage != null) GetSelectImage(this, ie);
						Image img = GetImage(ie.NodeImageIndex);
						if (img != null) CellPainter.DrawImage(g, new Rectangle(ix, cell.Top, ImageSize.Width, cell.Height), img);
					}
					content = new Rectangle(cell.Left + IndentOf(node), cell.Top, Math.Max(0, cell.Width - IndentOf(node)), cell.Height);
				}
				DrawCell(g, node, col, content, focused, active, rowFore);
				if (m_optionsView.ShowVertLines) g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
			}
			if (m_optionsView.ShowHorzLines) g.DrawLine(SystemPens.ControlLight, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
		}

		private void DrawCell(Graphics g, TreeListNode node, TreeListColumn col, Rectangle content, bool focusedRow, bool active, Color rowFore)
		{
			object value = GetDisplayValue(node, col);
			RepositoryItem item = GetCellEditor(node, col);
			AppearanceObject app = new AppearanceObject();
			app.Font = Font;
			app.ForeColor = ForeColor;
			if (NodeCellStyle != null) NodeCellStyle(this, new GetCustomNodeCellStyleEventArgs(node, app));
			// The handler gets empty arguments here, and the default drawing always follows. In
			// DevExpress the arguments carry the node, the column and the graphics, and a handler
			// can set Handled to replace the default drawing.
			if (CustomDrawNodeCell != null) CustomDrawNodeCell(this, new CustomDrawNodeCellEventArgs());
			Color fore = focusedRow ? rowFore : app.ForeColor;
			if (focusedRow && active && m_optionsSelection.EnableAppearanceFocusedCell && col == FocusedColumn)
			{
				AppearanceObject fc = m_appearance.FocusedCell;
				if (fc.Options.UseBackColor) using (SolidBrush b = new SolidBrush(fc.BackColor)) g.FillRectangle(b, content);
				if (fc.Options.UseForeColor) fore = fc.ForeColor;
			}
			object shown = CellPainter.ShownValue(value, item);
			string text = CellPainter.GetText(value, item, null);
			CellPainter.Draw(g, content, shown, text, app.Font ?? Font, fore, CellPainter.Align(col.AppearanceCell, CellPainter.DefaultAlign(value)));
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
			TreeListHitInfo hit = CalcHitInfo(e.Location);
			if (e.Button == MouseButtons.Left && hit.Node != null)
			{
				if (hit.HitInfoType == HitInfoType.Button)
				{
					hit.Node.Expanded = !hit.Node.Expanded;
				}
				else
				{
					bool wasFocused = hit.Node == m_focused && hit.Column == FocusedColumn;
					FocusedNode = hit.Node;
					if (hit.Column != null) m_focusedColumn = hit.Column;
					Invalidate();
					if (hit.HitInfoType == HitInfoType.Cell)
					{
						if (GetCellEditor(hit.Node, hit.Column) is RepositoryItemCheckEdit) ShowEditor(true);
						else if (wasFocused) ShowEditor(false);
					}
					if (m_optionsBehavior.DragNodes)
					{
						m_dragNode = hit.Node;
						m_dragStart = e.Location;
					}
				}
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (m_dragNode != null && (e.Button & MouseButtons.Left) != 0)
			{
				Size ds = SystemInformation.DragSize;
				if (!m_dragging && (Math.Abs(e.X - m_dragStart.X) > ds.Width / 2 || Math.Abs(e.Y - m_dragStart.Y) > ds.Height / 2))
				{
					m_dragging = true;
					Capture = true;
					CloseEditor(true);
				}
				if (m_dragging)
				{
					TreeListNode target = CalcHitInfo(e.Location).Node;
					if (target != null && m_dragNode.Contains(target)) target = null;
					if (target != m_dropTarget)
					{
						m_dropTarget = target;
						Invalidate();
					}
					Cursor = target != null ? Cursors.Default : Cursors.No;
				}
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			TreeListNode dragged = m_dragNode, target = m_dropTarget;
			bool dropped = m_dragging && target != null;
			if (m_dragging)
			{
				Capture = false;
				Cursor = Cursors.Default;
			}
			m_dragNode = m_dropTarget = null;
			m_dragging = false;
			if (dropped) DropNode(dragged, target, (ModifierKeys & Keys.Shift) != 0);
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>Moves node under target (as its last child) or, with before, in front of it.</summary>
		private void DropNode(TreeListNode node, TreeListNode target, bool before)
		{
			node.Owner.Remove(node);
			if (before)
			{
				TreeListNodes owner = target.Owner;
				owner.Insert(owner.IndexOf(target), node);
			}
			else
			{
				target.Nodes.Add(node);
				target.Expanded = true;
			}
			m_focused = node;
			if (AfterDragNode != null) AfterDragNode(this, new NodeEventArgs(node));
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			TreeListHitInfo hit = CalcHitInfo(PointToClient(Cursor.Position));
			if (hit.Node != null && hit.Node.Nodes.Count > 0 && hit.HitInfoType != HitInfoType.Button && m_editor == null)
				hit.Node.Expanded = !hit.Node.Expanded;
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
			for (int i = 0; i < m_rows.Count; i++) if (m_rows[i].Node == m_focused) index = i;
			// Only arrow keys, F2, Enter and Space are handled here. Home, End, PageUp and
			// PageDown do nothing in this stub, while DevExpress moves the focus with them.
			switch (e.KeyCode)
			{
				case Keys.Up:
					if (index > 0) FocusedNode = m_rows[index - 1].Node;
					break;
				case Keys.Down:
					if (index + 1 < m_rows.Count) FocusedNode = m_rows[index + 1].Node;
					break;
				case Keys.Left:
					if (m_focused != null && m_focused.Expanded && m_focused.Nodes.Count > 0) m_focused.Expanded = false;
					else if (m_focused != null && m_focused.ParentNode != null) FocusedNode = m_focused.ParentNode;
					break;
				case Keys.Right:
					if (m_focused != null && m_focused.Nodes.Count > 0) m_focused.Expanded = true;
					break;
				case Keys.F2:
				case Keys.Enter:
					ShowEditor(false);
					break;
				case Keys.Space:
					if (m_focused != null && FocusedColumn != null && GetCellEditor(m_focused, FocusedColumn) is RepositoryItemCheckEdit) ShowEditor(true);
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

		#region Editing

		/// <summary>Opens the editor of the focused cell when the tree, the column and ShowingEditor allow it;
		/// toggle turns a check editor over at once.</summary>
		private void ShowEditor(bool toggle)
		{
			TreeListNode node = m_focused;
			TreeListColumn col = FocusedColumn;
			if (m_editor != null || node == null || col == null) return;
			if (!m_optionsBehavior.Editable || !col.OptionsColumn.AllowEdit) return;
			CancelEventArgs ce = new CancelEventArgs();
			if (ShowingEditor != null) ShowingEditor(this, ce);
			if (ce.Cancel) return;
			GetCustomNodeCellEditEventArgs ee = new GetCustomNodeCellEditEventArgs(node, col, GetCellEditor(node, col) ?? CellPainter.DefaultEditor(node.GetValue(col) == null ? null : node.GetValue(col).GetType()));
			if (CustomNodeCellEditForEditing != null) CustomNodeCellEditForEditing(this, ee);
			RepositoryItem item = ee.RepositoryItem;
			Rectangle bounds = CellBounds(node, col);
			if (item == null || bounds.IsEmpty) return;
			object value = node.GetValue(col);
			InplaceEditor editor = new InplaceEditor(this, bounds, item, value, delegate(object v) { node.SetValue(col, v); });
			m_editor = editor;
			editor.ValueChanging += delegate
			{
				if (CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(node, editor.Value));
			};
			editor.Closed += delegate { if (m_editor == editor) m_editor = null; Invalidate(); };
			if (toggle && item is RepositoryItemCheckEdit) editor.Editor.EditValue = !(value is bool && (bool)value);
		}

		private void CloseEditor(bool post)
		{
			if (m_editor != null) m_editor.Close(post);
			m_editor = null;
		}

		#endregion

		void ISupportInitialize.BeginInit()
		{
			m_updateCount++;
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}
	}
}
