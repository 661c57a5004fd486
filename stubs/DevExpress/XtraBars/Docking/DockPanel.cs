// Replacement for the DevExpress WinForms library (docking), written from the project's callers.
// A dock panel is docked to the left or right side of its manager's form, floats in a tool
// window, or sits in a container panel. A panel holding other panels shows them as tabs (Tabbed)
// or stacked one above the other with splitters; a panel holding a control shows its caption with
// a close button above it. Panels are hidden and shown again through Visibility, and Close hides
// a panel and raises ClosedPanel. Docked panels are resized by dragging their inner edge.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	[ToolboxItem(false)]
	public class DockPanel : Control
	{
		private const int CaptionHeight = 20;
		private const int TabHeight = 22;
		private const int SplitSize = 4;
		private const int Grip = 4;
		private const int MinSize = 30;

		private DockingStyle m_dock = DockingStyle.Fill;
		private Guid m_id;
		private Point m_floatLocation = new Point(100, 100);
		private Size m_floatSize = new Size(250, 300);
		private bool m_floatVertical;
		private Size m_originalSize;
		private bool m_tabbed;
		private DockVisibility m_visibility = DockVisibility.Visible;
		private DockPanel m_activeChild;
		private readonly DockPanelOptions m_options = new DockPanelOptions();
		internal DockManager m_manager;
		private FloatForm m_floatForm;
		/// <summary>The share of a stacked container's height this panel gets.</summary>
		internal float m_weight;
		private bool m_arranging;

		// Dragging: the inner edge of a docked panel, or the splitter below a stacked child.
		private bool m_resizing;
		private int m_splitIndex = -1;
		private Point m_dragStart;
		private int m_dragStartSize;

		public event DockPanelEventHandler ClosedPanel;
		public event VisibilityChangedEventHandler VisibilityChanged;

		public DockPanel()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		#region Properties
		/// <summary>The panel's identity in saved layouts.</summary>
		public Guid ID
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>Float, Left, Right (root panels) or Fill (a panel inside a container).
		/// Setting Float or a side on a root panel moves it there.</summary>
		public new DockingStyle Dock
		{
			get { return ParentPanel != null ? DockingStyle.Fill : m_dock; }
			set
			{
				if (ParentPanel != null || m_manager == null || m_manager.IsInitializing || m_dock == value)
				{
					m_dock = value;
					ApplyBaseDock();
					return;
				}
				m_dock = value;
				if (value == DockingStyle.Float)
					MakeFloat();
				else
					DockToForm();
			}
		}

		/// <summary>The screen position of the panel's floating window.</summary>
		public Point FloatLocation
		{
			get
			{
				FloatForm form = Root.m_floatForm;
				return form != null ? form.Location : m_floatLocation;
			}
			set
			{
				m_floatLocation = value;
				if (m_floatForm != null) m_floatForm.Location = value;
			}
		}

		/// <summary>The size of the panel's floating window; a panel docked from floating takes its width.</summary>
		public Size FloatSize
		{
			get
			{
				FloatForm form = Root.m_floatForm;
				return form != null ? form.Size : m_floatSize;
			}
			set
			{
				m_floatSize = value;
				if (m_floatForm != null) m_floatForm.Size = value;
			}
		}

		public bool FloatVertical
		{
			get { return m_floatVertical; }
			set { m_floatVertical = value; }
		}

		/// <summary>The designer's size: the width of a docked root panel, the height share of a
		/// stacked panel.</summary>
		public Size OriginalSize
		{
			get { return m_originalSize; }
			set
			{
				m_originalSize = value;
				m_weight = value.Height;
				if (ParentPanel == null) Size = value;
			}
		}

		/// <summary>The child panels are shown as tabs (else stacked).</summary>
		public bool Tabbed
		{
			get { return m_tabbed; }
			set
			{
				m_tabbed = value;
				UpdateLayoutState();
			}
		}

		public DockVisibility Visibility
		{
			get { return m_visibility; }
			set
			{
				if (m_visibility == value) return;
				m_visibility = value;
				if (value == DockVisibility.Visible)
				{
					// Showing a panel shows the containers it is in, as their selected tab.
					DockPanel child = this;
					for (DockPanel p = ParentPanel; p != null; child = p, p = p.ParentPanel)
					{
						p.m_visibility = DockVisibility.Visible;
						if (p.m_tabbed) p.m_activeChild = child;
					}
				}
				UpdateLayoutState();
				if (VisibilityChanged != null) VisibilityChanged(this, new VisibilityChangedEventArgs());
			}
		}

		/// <summary>The selected tab of a tabbed panel.</summary>
		public DockPanel ActiveChild
		{
			get { return m_activeChild; }
			set
			{
				m_activeChild = value;
				UpdateLayoutState();
			}
		}

		public DockPanelOptions Options { get { return m_options; } }

		internal DockPanel ParentPanel { get { return Parent as DockPanel; } }

		internal DockPanel Root
		{
			get
			{
				DockPanel p = this;
				while (p.ParentPanel != null) p = p.ParentPanel;
				return p;
			}
		}

		internal DockManager Manager { get { return Root.m_manager; } }

		/// <summary>The panels inside this one, in tab (or top to bottom) order.</summary>
		internal List<DockPanel> ChildPanels
		{
			get
			{
				List<DockPanel> list = new List<DockPanel>();
				foreach (Control c in Controls)
				{
					DockPanel panel = c as DockPanel;
					if (panel != null) list.Add(panel);
				}
				return list;
			}
		}

		/// <summary>Visible, and for a container: one of its panels is shown.</summary>
		internal bool IsShown
		{
			get
			{
				if (m_visibility != DockVisibility.Visible) return false;
				List<DockPanel> children = ChildPanels;
				return children.Count == 0 || children.Exists(c => c.IsShown);
			}
		}
		#endregion

		#region Close, tabs, floating
		/// <summary>Hides the panel (a container: all its panels) and raises ClosedPanel on the panel
		/// and on the manager.</summary>
		public void Close()
		{
			List<DockPanel> children = ChildPanels;
			if (children.Count > 0)
				foreach (DockPanel child in children)
					child.Close();
			else
				Visibility = DockVisibility.Hidden;
			if (ClosedPanel != null) ClosedPanel(this, new DockPanelEventArgs(this));
			DockManager manager = Manager;
			if (manager != null) manager.OnClosedPanel(this);
		}

		/// <summary>Moves this panel into the tabs of target (a tabbed container is made around
		/// target when it is not in one) at the given tab index, and selects it.</summary>
		public void DockAsTab(DockPanel target, int index)
		{
			if (target == null || target == this) return;
			DockManager manager = Manager ?? target.Manager;
			DockPanel container = target.ParentPanel;
			if (container == null || !container.m_tabbed)
			{
				container = new DockPanel();
				container.m_id = Guid.NewGuid();
				container.m_tabbed = true;
				container.Text = target.Text;
				target.ReplaceWith(container);
				container.Controls.Add(target);
			}
			Detach();
			container.Controls.Add(this);
			container.Controls.SetChildIndex(this, Math.Max(0, Math.Min(index, container.Controls.Count - 1)));
			m_visibility = DockVisibility.Visible;
			if (manager != null) manager.RemoveRoot(this);
			container.ActiveChild = this;
		}

		/// <summary>Puts another panel where this root (or child) panel is.</summary>
		private void ReplaceWith(DockPanel other)
		{
			DockPanel parent = ParentPanel;
			if (parent != null)
			{
				int index = parent.Controls.GetChildIndex(this);
				other.m_weight = m_weight;
				parent.Controls.Add(other);
				parent.Controls.SetChildIndex(other, index);
				if (parent.m_activeChild == this) parent.m_activeChild = other;
				return;
			}
			DockManager manager = m_manager;
			other.m_manager = manager;
			other.m_dock = m_dock;
			other.m_floatLocation = FloatLocation;
			other.m_floatSize = FloatSize;
			if (m_floatForm != null)
			{
				FloatForm form = m_floatForm;
				m_floatForm = null;
				form.Controls.Remove(this);
				form.SetPanel(other);
			}
			else if (Parent != null)
			{
				Control host = Parent;
				int index = host.Controls.GetChildIndex(this);
				other.Size = Size;
				host.Controls.Add(other);
				host.Controls.SetChildIndex(other, index);
				other.ApplyBaseDock();
			}
			if (manager != null) manager.ReplaceRoot(this, other);
		}

		/// <summary>Takes the panel out of its window or container (its float window is closed).</summary>
		private void Detach()
		{
			DockPanel parent = ParentPanel;
			if (m_floatForm != null)
			{
				FloatForm form = m_floatForm;
				m_floatForm = null;
				form.Controls.Remove(this);
				form.Dispose();
			}
			else if (Parent != null)
			{
				Parent.Controls.Remove(this);
			}
			if (parent != null)
			{
				if (parent.m_activeChild == this) parent.m_activeChild = null;
				parent.UpdateLayoutState();
			}
		}

		/// <summary>Moves a root panel into a floating window at FloatLocation, FloatSize.</summary>
		private void MakeFloat()
		{
			if (m_floatForm != null) return;
			Point location = m_floatLocation;
			Size size = m_floatSize;
			Detach();
			FloatForm form = new FloatForm();
			DockManager manager = m_manager;
			form.Owner = manager != null && manager.Form != null ? manager.Form.FindForm() : null;
			form.Location = location;
			form.Size = size;
			form.SetPanel(this);
			UpdateLayoutState();
		}

		/// <summary>Docks a root panel to the manager's form on its Dock side.</summary>
		private void DockToForm()
		{
			DockManager manager = m_manager;
			if (manager == null || manager.Form == null) return;
			int width = m_floatForm != null ? m_floatForm.Width : Width;
			Detach();
			Width = width;
			manager.Form.Controls.Add(this);
			ApplyBaseDock();
			UpdateLayoutState();
		}

		/// <summary>The WinForms docking of the control itself.</summary>
		private void ApplyBaseDock()
		{
			if (ParentPanel != null) base.Dock = DockStyle.None;
			else if (m_floatForm != null) base.Dock = DockStyle.Fill;
			else if (m_dock == DockingStyle.Left) base.Dock = DockStyle.Left;
			else if (m_dock == DockingStyle.Right) base.Dock = DockStyle.Right;
			else if (m_dock == DockingStyle.Fill) base.Dock = DockStyle.Fill;
		}

		internal void SetFloatForm(FloatForm form)
		{
			m_floatForm = form;
			ApplyBaseDock();
		}
		#endregion

		#region Layout
		/// <summary>Shows or hides the panels of the whole tree after a change, then lays them out.</summary>
		internal void UpdateLayoutState()
		{
			DockManager manager = Manager;
			if (manager != null && manager.IsInitializing) return;
			Root.UpdateVisibleTree();
		}

		private void UpdateVisibleTree()
		{
			bool shown = IsShown;
			if (ParentPanel == null)
			{
				if (m_floatForm != null)
				{
					m_floatForm.Text = CaptionText;
					if (shown && !m_floatForm.Visible) m_floatForm.Show();
					else if (!shown && m_floatForm.Visible) m_floatForm.Hide();
				}
				else
				{
					Visible = shown;
				}
			}
			List<DockPanel> children = ChildPanels;
			if (m_tabbed && (m_activeChild == null || !children.Contains(m_activeChild) || !m_activeChild.IsShown))
				m_activeChild = children.Find(c => c.IsShown);
			foreach (DockPanel child in children)
			{
				child.Visible = child.IsShown && (!m_tabbed || child == m_activeChild);
				child.UpdateVisibleTree();
			}
			PerformLayout();
			Invalidate();
		}

		/// <summary>The client area left for the content: without the caption, the tab strip and the
		/// resize edge.</summary>
		private Rectangle ContentArea
		{
			get
			{
				Rectangle r = ClientRectangle;
				if (ParentPanel == null && m_floatForm == null)
				{
					if (m_dock == DockingStyle.Left) r.Width -= Grip;
					else if (m_dock == DockingStyle.Right) { r.X += Grip; r.Width -= Grip; }
				}
				if (ShowsCaption) { r.Y += CaptionHeight; r.Height -= CaptionHeight; }
				if (m_tabbed && ChildPanels.Count > 0) r.Height -= TabHeight;
				return r;
			}
		}

		/// <summary>Docked content (the control container) fills the content area.</summary>
		public override Rectangle DisplayRectangle
		{
			get { return ContentArea; }
		}

		/// <summary>A panel with content, or a tabbed container, shows a caption unless its container
		/// is tabbed (which shows the selected tab's caption) or its window's title shows it.</summary>
		private bool ShowsCaption
		{
			get
			{
				if (!m_tabbed && ChildPanels.Count > 0) return false;
				DockPanel parent = ParentPanel;
				if (parent != null) return !parent.m_tabbed;
				return m_floatForm == null;
			}
		}

		private string CaptionText
		{
			get { return m_tabbed && m_activeChild != null ? m_activeChild.Text : Text; }
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (m_arranging) return;
			m_arranging = true;
			try
			{
				ArrangeChildren();
			}
			finally
			{
				m_arranging = false;
			}
		}

		/// <summary>Tabbed: the selected tab fills the content area. Stacked: the shown panels share
		/// its height by their weights, with a splitter between each two.</summary>
		private void ArrangeChildren()
		{
			List<DockPanel> shown = ChildPanels.FindAll(c => c.IsShown);
			if (shown.Count == 0) return;
			Rectangle area = ContentArea;
			if (m_tabbed)
			{
				if (m_activeChild != null) m_activeChild.Bounds = area;
				return;
			}
			float total = 0;
			foreach (DockPanel child in shown)
			{
				if (child.m_weight <= 0) child.m_weight = Math.Max(child.Height, MinSize);
				total += child.m_weight;
			}
			int free = area.Height - SplitSize * (shown.Count - 1);
			int y = area.Top;
			for (int i = 0; i < shown.Count; i++)
			{
				int height = i == shown.Count - 1 ? area.Bottom - y : (int)(free * shown[i].m_weight / total);
				shown[i].SetBounds(area.Left, y, area.Width, Math.Max(0, height));
				y += height + SplitSize;
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			ApplyBaseDock();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UpdateLayoutState();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			UpdateLayoutState();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
			DockPanel parent = ParentPanel;
			if (parent != null) parent.Invalidate();
			FloatForm form = Root.m_floatForm;
			if (form != null) form.Text = Root.CaptionText;
		}
		#endregion

		#region Painting and mouse
		private Rectangle CaptionRect
		{
			get
			{
				Rectangle area = ContentArea;
				return new Rectangle(area.Left, area.Top - CaptionHeight, area.Width, CaptionHeight);
			}
		}

		private Rectangle CloseRect
		{
			get
			{
				Rectangle caption = CaptionRect;
				return new Rectangle(caption.Right - CaptionHeight, caption.Top, CaptionHeight, CaptionHeight);
			}
		}

		/// <summary>The tabs of the shown panels of a tabbed container, along its bottom.</summary>
		private List<KeyValuePair<DockPanel, Rectangle>> TabRects()
		{
			List<KeyValuePair<DockPanel, Rectangle>> tabs = new List<KeyValuePair<DockPanel, Rectangle>>();
			if (!m_tabbed) return tabs;
			Rectangle area = ContentArea;
			int x = area.Left;
			foreach (DockPanel child in ChildPanels)
			{
				if (!child.IsShown) continue;
				int width = TextRenderer.MeasureText(child.Text ?? "", Font).Width + 12;
				tabs.Add(new KeyValuePair<DockPanel, Rectangle>(child, new Rectangle(x, area.Bottom, width, TabHeight)));
				x += width;
			}
			return tabs;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (ShowsCaption)
			{
				Rectangle caption = CaptionRect;
				using (SolidBrush brush = new SolidBrush(ContainsFocus ? SystemColors.ActiveCaption : SystemColors.InactiveCaption))
					g.FillRectangle(brush, caption);
				Rectangle text = new Rectangle(caption.Left + 4, caption.Top, caption.Width - CaptionHeight - 4, caption.Height);
				TextRenderer.DrawText(g, CaptionText, Font, text, SystemColors.ControlText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				Rectangle close = CloseRect;
				close.Inflate(-6, -6);
				g.DrawLine(SystemPens.ControlText, close.Left, close.Top, close.Right, close.Bottom);
				g.DrawLine(SystemPens.ControlText, close.Left, close.Bottom, close.Right, close.Top);
			}
			foreach (KeyValuePair<DockPanel, Rectangle> tab in TabRects())
			{
				Rectangle r = tab.Value;
				bool active = tab.Key == m_activeChild;
				g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
				g.DrawRectangle(SystemPens.ControlDark, r.Left, r.Top, r.Width - 1, r.Height - 1);
				TextRenderer.DrawText(g, tab.Key.Text, Font, r, SystemColors.ControlText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			if (ShowsCaption && CloseRect.Contains(e.Location))
			{
				Close();
				return;
			}
			foreach (KeyValuePair<DockPanel, Rectangle> tab in TabRects())
			{
				if (!tab.Value.Contains(e.Location)) continue;
				ActiveChild = tab.Key;
				return;
			}
			if (OnResizeEdge(e.Location))
			{
				m_resizing = true;
				m_dragStart = MousePosition;
				m_dragStartSize = Width;
				Capture = true;
				return;
			}
			m_splitIndex = SplitterAt(e.Location);
			if (m_splitIndex >= 0)
			{
				m_dragStart = e.Location;
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_resizing)
			{
				// Screen coordinates: a right panel's left edge moves while it is resized.
				int delta = MousePosition.X - m_dragStart.X;
				Width = Math.Max(MinSize, m_dock == DockingStyle.Left ? m_dragStartSize + delta : m_dragStartSize - delta);
				return;
			}
			if (m_splitIndex >= 0)
			{
				MoveSplitter(m_splitIndex, e.Y - m_dragStart.Y);
				m_dragStart = e.Location;
				return;
			}
			Cursor = OnResizeEdge(e.Location) ? Cursors.VSplit : SplitterAt(e.Location) >= 0 ? Cursors.HSplit : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_resizing = false;
			m_splitIndex = -1;
			Capture = false;
		}

		private bool OnResizeEdge(Point p)
		{
			if (ParentPanel != null || m_floatForm != null) return false;
			if (m_dock == DockingStyle.Left) return p.X >= Width - Grip;
			if (m_dock == DockingStyle.Right) return p.X < Grip;
			return false;
		}

		/// <summary>The index of the stacked panel whose bottom splitter is at p, or -1.</summary>
		private int SplitterAt(Point p)
		{
			if (m_tabbed) return -1;
			List<DockPanel> shown = ChildPanels.FindAll(c => c.IsShown);
			for (int i = 0; i < shown.Count - 1; i++)
			{
				int top = shown[i].Bounds.Bottom;
				if (p.Y >= top && p.Y < top + SplitSize) return i;
			}
			return -1;
		}

		/// <summary>Moves the splitter below the index-th shown panel by delta pixels.</summary>
		private void MoveSplitter(int index, int delta)
		{
			List<DockPanel> shown = ChildPanels.FindAll(c => c.IsShown);
			if (index + 1 >= shown.Count) return;
			DockPanel upper = shown[index];
			DockPanel lower = shown[index + 1];
			int upperHeight = upper.Height + delta;
			int lowerHeight = lower.Height - delta;
			if (upperHeight < MinSize || lowerHeight < MinSize) return;
			foreach (DockPanel child in shown) child.m_weight = child.Height;
			upper.m_weight = upperHeight;
			lower.m_weight = lowerHeight;
			PerformLayout();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_floatForm != null)
			{
				FloatForm form = m_floatForm;
				m_floatForm = null;
				form.Controls.Remove(this);
				form.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>The tool window of a floating root panel; closing it closes the panel.</summary>
	internal sealed class FloatForm : Form
	{
		private DockPanel m_panel;

		internal FloatForm()
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
		}

		internal void SetPanel(DockPanel panel)
		{
			m_panel = panel;
			Controls.Add(panel);
			panel.SetFloatForm(this);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason != CloseReason.UserClosing || m_panel == null) return;
			e.Cancel = true;
			m_panel.Close();
		}
	}

	/// <summary>The panel inside a dock panel that holds the panel's controls.</summary>
	[ToolboxItem(false)]
	public class ControlContainer : Panel
	{
		public ControlContainer()
		{
			Dock = DockStyle.Fill;
		}
	}
}
