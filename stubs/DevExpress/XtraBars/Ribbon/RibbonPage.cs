// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers.
// A ribbon page is a tab of the ribbon; its groups are shown side by side as tool strips with the
// group caption below.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
	[ToolboxItem(false)]
	public class RibbonPage : Component
	{
		private readonly RibbonPageGroupCollection m_groups;
		private string m_text = "";
		private string m_name;
		private string m_keyTip;
		internal RibbonControl m_ribbon;

		public RibbonPage()
		{
			m_groups = new RibbonPageGroupCollection(this);
		}

		public RibbonPageGroupCollection Groups { get { return m_groups; } }

		/// <summary>The caption of the page's tab.</summary>
		public string Text
		{
			get { return m_text; }
			set
			{
				m_text = value ?? "";
				if (m_ribbon != null) m_ribbon.OnPagesChanged();
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string KeyTip
		{
			get { return m_keyTip; }
			set { m_keyTip = value; }
		}

		/// <summary>Shows a change of the page's groups in the ribbon (and in the one it is merged into).</summary>
		internal void OnContentChanged()
		{
			if (m_ribbon != null) m_ribbon.OnPageContentChanged(this);
		}
	}

	public class RibbonPageCollection : IEnumerable
	{
		private readonly List<RibbonPage> m_pages = new List<RibbonPage>();
		private readonly RibbonControl m_ribbon;

		/// <summary>ribbon: the owner of the pages added, or null for a list of pages owned elsewhere.</summary>
		internal RibbonPageCollection(RibbonControl ribbon) { m_ribbon = ribbon; }

		public int Count { get { return m_pages.Count; } }

		public RibbonPage this[int index] { get { return m_pages[index]; } }

		public void AddRange(RibbonPage[] pages)
		{
			foreach (RibbonPage page in pages)
			{
				if (m_pages.Contains(page)) continue;
				m_pages.Add(page);
				if (m_ribbon != null) page.m_ribbon = m_ribbon;
			}
			if (m_ribbon != null) m_ribbon.OnPagesChanged();
		}

		internal bool Contains(RibbonPage page)
		{
			return m_pages.Contains(page);
		}

		internal void Clear()
		{
			m_pages.Clear();
		}

		public IEnumerator GetEnumerator() { return m_pages.GetEnumerator(); }
	}

	[ToolboxItem(false)]
	public class RibbonPageGroup : Component, ILinksOwner
	{
		private readonly BarItemLinkCollection m_itemLinks;
		private string m_text = "";
		private string m_name;
		private string m_keyTip;
		private bool m_visible = true;
		private bool m_allowTextClipping = true;
		private bool m_showCaptionButton = true;
		internal RibbonPage m_page;

		public RibbonPageGroup()
		{
			m_itemLinks = new BarItemLinkCollection(this);
		}

		public BarItemLinkCollection ItemLinks { get { return m_itemLinks; } }

		/// <summary>The caption shown below the group.</summary>
		public string Text
		{
			get { return m_text; }
			set
			{
				m_text = value ?? "";
				OnChanged();
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string KeyTip
		{
			get { return m_keyTip; }
			set { m_keyTip = value; }
		}

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				m_visible = value;
				OnChanged();
			}
		}

		public bool AllowTextClipping
		{
			get { return m_allowTextClipping; }
			set { m_allowTextClipping = value; }
		}

		public bool ShowCaptionButton
		{
			get { return m_showCaptionButton; }
			set { m_showCaptionButton = value; }
		}

		private void OnChanged()
		{
			if (m_page != null) m_page.OnContentChanged();
		}

		void ILinksOwner.OnLinksChanged()
		{
			OnChanged();
		}
	}

	public class RibbonPageGroupCollection : IEnumerable
	{
		private readonly List<RibbonPageGroup> m_groups = new List<RibbonPageGroup>();
		private readonly RibbonPage m_page;

		internal RibbonPageGroupCollection(RibbonPage page) { m_page = page; }

		public void AddRange(RibbonPageGroup[] groups)
		{
			foreach (RibbonPageGroup group in groups)
			{
				if (m_groups.Contains(group)) continue;
				m_groups.Add(group);
				group.m_page = m_page;
			}
			m_page.OnContentChanged();
		}

		public IEnumerator GetEnumerator() { return m_groups.GetEnumerator(); }
	}
}
