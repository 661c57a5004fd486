// Replacement for the DevExpress WinForms library, written from the project's callers.
// Shows the MDI children of MdiParent as tabs: every child gets a page in a tab strip docked
// at the top of the MDI area and is shown maximized; picking a tab activates its child, activating
// a child selects its tab, and the close mark on a tab (HeaderButtons has Close and the page's
// ShowCloseButton is not False) closes the child.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
	public partial class XtraTabbedMdiManager : Component, ISupportInitialize
	{
		private Form m_mdiParent;
		private TabControl m_strip;
		private readonly XtraMdiTabPageCollection m_pages = new XtraMdiTabPageCollection();
		private XtraMdiTabPage m_selected;
		private TabButtons m_headerButtons = TabButtons.Close;
		private ClosePageButtonShowMode m_closeMode = ClosePageButtonShowMode.Default;
		private int m_sync;

		public event EventHandler SelectedPageChanged;
		public event MdiTabPageEventHandler PageAdded;

		public XtraTabbedMdiManager(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		/// <summary>The form whose MDI children are shown as tabs.</summary>
		public Form MdiParent
		{
			get { return m_mdiParent; }
			set
			{
				if (m_mdiParent != null) m_mdiParent.MdiChildActivate -= OnMdiChildActivate;
				m_mdiParent = value;
				if (m_mdiParent != null) m_mdiParent.MdiChildActivate += OnMdiChildActivate;
			}
		}

		public XtraMdiTabPageCollection Pages { get { return m_pages; } }

		/// <summary>The page of the active child.</summary>
		public XtraMdiTabPage SelectedPage { get { return m_selected; } }

		public TabButtons HeaderButtons
		{
			get { return m_headerButtons; }
			set { m_headerButtons = value; if (m_strip != null) m_strip.Invalidate(); }
		}

		public ClosePageButtonShowMode ClosePageButtonShowMode
		{
			get { return m_closeMode; }
			// The mode is only stored and never read, so in this stub each tab with a close mark
			// draws it all the time, unlike DevExpress, where this property chooses which page
			// headers show the close button.
			set { m_closeMode = value; }
		}

		private void EnsureStrip()
		{
			if (m_strip != null) return;
			m_strip = new TabControl();
			m_strip.Dock = DockStyle.Top;
			m_strip.Height = m_strip.Font.Height + 10;
			m_strip.DrawMode = TabDrawMode.OwnerDrawFixed;
			m_strip.Padding = new Point(14, 3);
			m_strip.DrawItem += DrawTab;
			m_strip.MouseDown += OnStripMouseDown;
			m_strip.SelectedIndexChanged += delegate
			{
				if (m_sync > 0 || m_strip.SelectedIndex < 0) return;
				XtraMdiTabPage page = m_pages[m_strip.SelectedIndex];
				if (!page.MdiChild.IsDisposed) page.MdiChild.Activate();
			};
			m_mdiParent.Controls.Add(m_strip);
			m_strip.BringToFront();
			foreach (Control c in m_mdiParent.Controls)
				if (c is MdiClient) c.BringToFront();
		}

		private void OnMdiChildActivate(object sender, EventArgs e)
		{
			Form child = m_mdiParent.ActiveMdiChild;
			if (child == null) return;
			EnsureStrip();
			XtraMdiTabPage page = m_pages.Find(child);
			if (page == null)
			{
				page = new XtraMdiTabPage(child);
				m_pages.Add(page);
				m_sync++;
				m_strip.TabPages.Add(new TabPage(child.Text));
				m_sync--;
				child.TextChanged += delegate { int i = m_pages.IndexOf(page); if (i >= 0) m_strip.TabPages[i].Text = child.Text; };
				child.FormClosed += delegate { RemovePage(page); };
				child.WindowState = FormWindowState.Maximized;
				if (PageAdded != null) PageAdded(this, new MdiTabPageEventArgs(page));
			}
			if (m_selected == page) return;
			m_selected = page;
			m_sync++;
			m_strip.SelectedIndex = m_pages.IndexOf(page);
			m_sync--;
			if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
		}

		private void RemovePage(XtraMdiTabPage page)
		{
			int i = m_pages.IndexOf(page);
			if (i < 0) return;
			m_pages.RemoveAt(i);
			m_sync++;
			m_strip.TabPages.RemoveAt(i);
			m_sync--;
			if (m_selected != page) return;
			m_selected = null;
			// Mono makes the next child active without raising MdiChildActivate; activating it again raises it
			// (its tab is selected and the parent's ribbon merges the child's).
			if (m_mdiParent.ActiveMdiChild != null) m_mdiParent.ActiveMdiChild.Activate();
		}

		private bool HasCloseMark(XtraMdiTabPage page)
		{
			return (m_headerButtons & TabButtons.Close) != 0 && page.ShowCloseButton != DefaultBoolean.False;
		}

		private Rectangle CloseMarkBounds(int index)
		{
			Rectangle r = m_strip.GetTabRect(index);
			return new Rectangle(r.Right - 14, r.Top + (r.Height - 10) / 2, 10, 10);
		}

		private void DrawTab(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= m_pages.Count) return;
			Rectangle r = e.Bounds;
			TextRenderer.DrawText(e.Graphics, m_strip.TabPages[e.Index].Text, m_strip.Font,
				new Rectangle(r.X + 2, r.Y, r.Width - 18, r.Height), SystemColors.ControlText,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			if (HasCloseMark(m_pages[e.Index]))
			{
				Rectangle x = CloseMarkBounds(e.Index);
				e.Graphics.DrawLine(SystemPens.ControlDarkDark, x.Left, x.Top, x.Right, x.Bottom);
				e.Graphics.DrawLine(SystemPens.ControlDarkDark, x.Left, x.Bottom, x.Right, x.Top);
			}
		}

		private void OnStripMouseDown(object sender, MouseEventArgs e)
		{
			for (int i = 0; i < m_pages.Count; i++)
			{
				if (HasCloseMark(m_pages[i]) && CloseMarkBounds(i).Contains(e.Location))
				{
					m_pages[i].MdiChild.Close();
					return;
				}
			}
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>The tab of one MDI child.</summary>
	public partial class XtraMdiTabPage
	{
		private readonly Form m_child;
		private DefaultBoolean m_showCloseButton = DefaultBoolean.Default;

		internal XtraMdiTabPage(Form child) { m_child = child; }

		public Form MdiChild { get { return m_child; } }

		/// <summary>False hides the close mark on this tab.</summary>
		public DefaultBoolean ShowCloseButton
		{
			get { return m_showCloseButton; }
			set { m_showCloseButton = value; }
		}
	}

	public partial class XtraMdiTabPageCollection : IEnumerable
	{
		private readonly List<XtraMdiTabPage> m_list = new List<XtraMdiTabPage>();

		internal int Count { get { return m_list.Count; } }
		internal XtraMdiTabPage this[int index] { get { return m_list[index]; } }
		internal void Add(XtraMdiTabPage page) { m_list.Add(page); }
		internal void RemoveAt(int index) { m_list.RemoveAt(index); }
		internal int IndexOf(XtraMdiTabPage page) { return m_list.IndexOf(page); }

		internal XtraMdiTabPage Find(Form child)
		{
			foreach (XtraMdiTabPage p in m_list) if (p.MdiChild == child) return p;
			return null;
		}

		public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
	}

	public partial class MdiTabPageEventArgs : EventArgs
	{
		private readonly XtraMdiTabPage m_page;

		public MdiTabPageEventArgs(XtraMdiTabPage page) { m_page = page; }

		public XtraMdiTabPage Page { get { return m_page; } }
	}

	public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);
}
