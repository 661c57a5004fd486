// Replacement for the DevExpress WinForms library (navigation bar), written from the project's
// callers. The control is drawn as a navigation pane: the caption of the active group at the
// top, the active group's control container below it, and a button per visible group at the
// bottom; clicking a button makes its group active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	[ToolboxItem(false)]
	public class NavBarControl : Control, ISupportInitialize
	{
		private const int HeaderHeight = 24;
		private const int ButtonHeight = 26;

		private readonly NavBarGroupCollection m_groups;
		private readonly NavPaneOptions m_optionsNavPane = new NavPaneOptions();
		private NavBarGroup m_activeGroup;
		private object m_view;
		private string m_contentButtonHint;
		private int m_updating;

		public NavBarControl()
		{
			m_groups = new NavBarGroupCollection(this);
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public NavBarGroupCollection Groups { get { return m_groups; } }

		/// <summary>The group whose container is shown; a hidden group passes this on to the first visible one.</summary>
		public NavBarGroup ActiveGroup
		{
			get { return m_activeGroup; }
			set
			{
				m_activeGroup = value;
				UpdateGroups();
			}
		}

		/// <summary>The painting style; every view is drawn as a navigation pane.</summary>
		public object View
		{
			get { return m_view; }
			set { m_view = value; }
		}

		public NavPaneOptions OptionsNavPane { get { return m_optionsNavPane; } }

		public string ContentButtonHint
		{
			get { return m_contentButtonHint; }
			set { m_contentButtonHint = value; }
		}

		/// <summary>Holds back relayouts until EndUpdate.</summary>
		public void BeginUpdate()
		{
			m_updating++;
		}

		public void EndUpdate()
		{
			if (m_updating > 0) m_updating--;
			UpdateGroups();
		}

		private List<NavBarGroup> VisibleGroups
		{
			get
			{
				List<NavBarGroup> list = new List<NavBarGroup>();
				foreach (NavBarGroup group in m_groups)
					if (group.Visible) list.Add(group);
				return list;
			}
		}

		/// <summary>Shows only the active group's container, in the area between the header and the buttons.</summary>
		internal void UpdateGroups()
		{
			if (m_updating > 0) return;
			List<NavBarGroup> visible = VisibleGroups;
			if (m_activeGroup == null || !visible.Contains(m_activeGroup))
				m_activeGroup = visible.Count > 0 ? visible[0] : null;
			Rectangle area = ContentArea(visible.Count);
			foreach (NavBarGroup group in m_groups)
			{
				Control container = group.ControlContainer;
				if (container == null) continue;
				if (container.Parent != this) Controls.Add(container);
				bool active = group == m_activeGroup;
				if (active) container.Bounds = area;
				container.Visible = active;
			}
			Invalidate();
		}

		private Rectangle ContentArea(int buttons)
		{
			int height = Math.Max(0, ClientSize.Height - HeaderHeight - buttons * ButtonHeight);
			return new Rectangle(0, HeaderHeight, ClientSize.Width, height);
		}

		private Rectangle ButtonRect(int index, int count)
		{
			int top = ClientSize.Height - (count - index) * ButtonHeight;
			return new Rectangle(0, top, ClientSize.Width, ButtonHeight);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateGroups();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle header = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
			g.FillRectangle(SystemBrushes.ControlDark, header);
			using (Font bold = new Font(Font, FontStyle.Bold))
				TextRenderer.DrawText(g, m_activeGroup != null ? m_activeGroup.Caption : "", bold,
					new Rectangle(4, 0, header.Width - 8, header.Height), SystemColors.ControlLightLight,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			List<NavBarGroup> visible = VisibleGroups;
			for (int i = 0; i < visible.Count; i++)
			{
				Rectangle r = ButtonRect(i, visible.Count);
				g.FillRectangle(visible[i] == m_activeGroup ? SystemBrushes.ControlLight : SystemBrushes.Control, r);
				g.DrawLine(SystemPens.ControlDark, r.Left, r.Top, r.Right, r.Top);
				using (Font bold = new Font(Font, FontStyle.Bold))
					TextRenderer.DrawText(g, visible[i].Caption, bold, new Rectangle(8, r.Top, r.Width - 12, r.Height),
						SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			List<NavBarGroup> visible = VisibleGroups;
			for (int i = 0; i < visible.Count; i++)
			{
				if (!ButtonRect(i, visible.Count).Contains(e.Location)) continue;
				ActiveGroup = visible[i];
				return;
			}
		}

		void ISupportInitialize.BeginInit()
		{
			m_updating++;
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}
	}

	public enum NavBarGroupStyle
	{
		Default,
		ControlContainer
	}

	/// <summary>A group of the navigation bar showing a control container.</summary>
	[ToolboxItem(false)]
	public class NavBarGroup : Component
	{
		private string m_caption = "";
		private string m_name;
		private NavBarGroupControlContainer m_controlContainer;
		private bool m_expanded;
		private int m_groupClientHeight;
		private NavBarGroupStyle m_groupStyle = NavBarGroupStyle.Default;
		private bool m_visible = true;
		internal NavBarControl m_navBar;

		public string Caption
		{
			get { return m_caption; }
			set
			{
				m_caption = value ?? "";
				Changed();
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public NavBarGroupControlContainer ControlContainer
		{
			get { return m_controlContainer; }
			set
			{
				m_controlContainer = value;
				Changed();
			}
		}

		public bool Expanded
		{
			get { return m_expanded; }
			set { m_expanded = value; }
		}

		/// <summary>The height of the group's area in list views; the navigation pane gives the active
		/// group all the room there is.</summary>
		public int GroupClientHeight
		{
			get { return m_groupClientHeight; }
			set { m_groupClientHeight = value; }
		}

		/// <summary>
		/// This stub only stores the style and shows a group's ControlContainer whatever its value,
		/// whereas DevExpress shows the container only for NavBarGroupStyle.ControlContainer.
		/// </summary>
		public NavBarGroupStyle GroupStyle
		{
			get { return m_groupStyle; }
			set { m_groupStyle = value; }
		}

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				m_visible = value;
				Changed();
			}
		}

		private void Changed()
		{
			if (m_navBar != null) m_navBar.UpdateGroups();
		}
	}

	public class NavBarGroupCollection : IEnumerable
	{
		private readonly List<NavBarGroup> m_groups = new List<NavBarGroup>();
		private readonly NavBarControl m_navBar;

		internal NavBarGroupCollection(NavBarControl navBar) { m_navBar = navBar; }

		public void AddRange(NavBarGroup[] groups)
		{
			foreach (NavBarGroup group in groups)
			{
				if (m_groups.Contains(group)) continue;
				m_groups.Add(group);
				group.m_navBar = m_navBar;
			}
			m_navBar.UpdateGroups();
		}

		public IEnumerator GetEnumerator() { return m_groups.GetEnumerator(); }
	}

	/// <summary>The panel holding a group's controls.</summary>
	[ToolboxItem(false)]
	public class NavBarGroupControlContainer : Panel
	{
	}

	public class NavPaneOptions
	{
		private int m_expandedWidth;
		private bool m_showExpandButton = true;
		private bool m_showOverflowPanel = true;
		private bool m_showSplitter = true;

		/// <summary>
		/// In this stub the NavPaneOptions are only stored and never read. In DevExpress they set
		/// the pane's expanded width and show or hide its expand button, overflow panel and
		/// splitter.
		/// </summary>
		public int ExpandedWidth
		{
			get { return m_expandedWidth; }
			set { m_expandedWidth = value; }
		}

		public bool ShowExpandButton
		{
			get { return m_showExpandButton; }
			set { m_showExpandButton = value; }
		}

		public bool ShowOverflowPanel
		{
			get { return m_showOverflowPanel; }
			set { m_showOverflowPanel = value; }
		}

		public bool ShowSplitter
		{
			get { return m_showSplitter; }
			set { m_showSplitter = value; }
		}
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>Selects the navigation pane look for NavBarControl.View.</summary>
	public class SkinNavigationPaneViewInfoRegistrator
	{
	}
}
