// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// A link puts a bar item into a container (bar, menu, sub-menu, ribbon group, status bar); one
// item can have many links. LinkPersistInfo is the designer's way of listing the links of a
// container.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
	/// <summary>A container of links: it is told when its links change so it can rebuild its view.</summary>
	internal interface ILinksOwner
	{
		void OnLinksChanged();
	}

	public class BarItemLink
	{
		private readonly BarItem m_item;
		private bool m_beginGroup;
		internal BarItemLinkCollection m_collection;

		internal BarItemLink(BarItem item) { m_item = item; }

		public BarItem Item { get { return m_item; } }

		/// <summary>A separator is shown before this link.</summary>
		public bool BeginGroup
		{
			get { return m_beginGroup; }
			set
			{
				if (m_beginGroup == value) return;
				m_beginGroup = value;
				if (m_collection != null) m_collection.OnChanged();
			}
		}
	}

	/// <summary>The link of a BarCheckItem.</summary>
	public class BarCheckItemLink : BarItemLink
	{
		internal BarCheckItemLink(BarCheckItem item) : base(item) { }
	}

	public class BarItemLinkCollection : IEnumerable
	{
		private readonly List<BarItemLink> m_links = new List<BarItemLink>();
		private readonly ILinksOwner m_owner;

		internal BarItemLinkCollection(ILinksOwner owner) { m_owner = owner; }

		public int Count { get { return m_links.Count; } }

		public BarItemLink this[int index] { get { return m_links[index]; } }

		public BarItemLink Add(BarItem item)
		{
			return Add(item, false);
		}

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			BarItemLink link = item.CreateLink();
			link.BeginGroup = beginGroup;
			link.m_collection = this;
			m_links.Add(link);
			item.m_links.Add(link);
			OnChanged();
			return link;
		}

		public void Clear()
		{
			foreach (BarItemLink link in m_links)
			{
				link.Item.m_links.Remove(link);
				link.m_collection = null;
			}
			m_links.Clear();
			OnChanged();
		}

		internal void Remove(BarItemLink link)
		{
			if (!m_links.Remove(link)) return;
			link.Item.m_links.Remove(link);
			link.m_collection = null;
			OnChanged();
		}

		internal void OnChanged()
		{
			if (m_owner != null) m_owner.OnLinksChanged();
		}

		public IEnumerator GetEnumerator() { return m_links.GetEnumerator(); }
	}

	/// <summary>One link as the designer writes it: the item and whether a group starts there.</summary>
	public class LinkPersistInfo
	{
		private readonly BarItem m_item;
		private readonly bool m_beginGroup;

		public LinkPersistInfo(BarItem item) : this(item, false) { }

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			m_item = item;
			m_beginGroup = beginGroup;
		}

		public BarItem Item { get { return m_item; } }

		internal bool BeginGroup { get { return m_beginGroup; } }
	}

	/// <summary>The designer's links of a container; adding them links the items into the container.</summary>
	public class LinksInfo : IEnumerable
	{
		private readonly List<LinkPersistInfo> m_infos = new List<LinkPersistInfo>();
		private readonly BarItemLinkCollection m_links;

		internal LinksInfo(BarItemLinkCollection links) { m_links = links; }

		public void AddRange(LinkPersistInfo[] infos)
		{
			foreach (LinkPersistInfo info in infos)
			{
				m_infos.Add(info);
				m_links.Add(info.Item, info.BeginGroup);
			}
		}

		public IEnumerator GetEnumerator() { return m_infos.GetEnumerator(); }
	}
}
