// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers.
// The ribbon is built from tool strips: a top strip with the application button and the quick
// access toolbar, a strip of page tabs with the page header items at its right, and the selected
// page's groups below. An MDI child's ribbon can be merged into its parent's: its pages are then
// shown (and work) in the parent while the child's own ribbon is hidden. Item shortcuts are
// taken from the keys sent to the ribbon's form, before its controls see them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
	[ToolboxItem(false)]
	public class RibbonControl : Control, ISupportInitialize, IImageSource, ILinksOwner, IMessageFilter
	{
		private const int MinContentHeight = 70;

		private readonly RibbonPageCollection m_pages;
		private readonly RibbonPageCollection m_mergedPages = new RibbonPageCollection(null);
		private readonly RibbonBarItems m_items;
		private readonly RibbonQuickAccessToolbar m_toolbar;
		private readonly BarItemLinkCollection m_pageHeaderItemLinks;
		private readonly RepositoryItemCollection m_repositoryItems = new RepositoryItemCollection();
		private RibbonPage m_selectedPage;
		private object m_images;
		private object m_largeImages;
		private object m_applicationButtonDropDownControl;
		private Image m_applicationIcon;
		private string m_applicationButtonKeyTip;
		private int m_maxItemId;
		private RibbonMdiMergeStyle m_mdiMergeStyle = RibbonMdiMergeStyle.Always;
		private RibbonStatusBar m_statusBar;
		private RibbonControl m_mergedChild;
		private RibbonControl m_mergeOwner;
		private bool m_initializing;

		private readonly ToolStrip m_top;
		private readonly ToolStrip m_tabs;
		private readonly FlowLayoutPanel m_content;
		private readonly ToolStripButton m_appButton;

		/// <summary>Raised after a child ribbon was merged into this one.</summary>
		public event RibbonMergeEventHandler Merge;

		public RibbonControl()
		{
			m_pages = new RibbonPageCollection(this);
			m_items = new RibbonBarItems(this);
			m_toolbar = new RibbonQuickAccessToolbar(this);
			m_pageHeaderItemLinks = new BarItemLinkCollection(this);

			m_content = new FlowLayoutPanel();
			m_content.Dock = DockStyle.Fill;
			m_content.WrapContents = false;
			// A page wider than the window scrolls sideways (its groups keep their size).
			m_content.AutoScroll = true;
			m_content.Padding = new Padding(2);
			m_tabs = new ToolStrip();
			m_tabs.Dock = DockStyle.Top;
			m_tabs.GripStyle = ToolStripGripStyle.Hidden;
			m_tabs.CanOverflow = true;
			m_top = new ToolStrip();
			m_top.Dock = DockStyle.Top;
			m_top.GripStyle = ToolStripGripStyle.Hidden;
			m_appButton = new ToolStripButton();
			m_appButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			m_appButton.Click += delegate { ShowApplicationMenu(); };
			Controls.Add(m_content);
			Controls.Add(m_tabs);
			Controls.Add(m_top);
			Dock = DockStyle.Top;
			TabStop = false;
			RebuildAll();
			Application.AddMessageFilter(this);
		}

		#region Properties
		public RibbonPageCollection Pages { get { return m_pages; } }

		/// <summary>The pages of the merged child ribbon, shown after this ribbon's own pages.</summary>
		public RibbonPageCollection MergedPages { get { return m_mergedPages; } }

		public RibbonBarItems Items { get { return m_items; } }

		public RibbonQuickAccessToolbar Toolbar { get { return m_toolbar; } }

		/// <summary>Items shown at the right of the page tabs (with those of a merged child ribbon).</summary>
		public BarItemLinkCollection PageHeaderItemLinks { get { return m_pageHeaderItemLinks; } }

		public RepositoryItemCollection RepositoryItems { get { return m_repositoryItems; } }

		public RibbonPage SelectedPage
		{
			get { return m_selectedPage; }
			set
			{
				m_selectedPage = value;
				if (m_initializing) return;
				UpdateTabs();
				RebuildContent();
			}
		}

		/// <summary>Small images of the items (ImageIndex).</summary>
		public object Images
		{
			get { return m_images; }
			set { m_images = value; }
		}

		/// <summary>Large images of the items (LargeImageIndex).</summary>
		public object LargeImages
		{
			get { return m_largeImages; }
			set { m_largeImages = value; }
		}

		/// <summary>The menu (ApplicationMenu or PopupMenu) the application button opens.</summary>
		public object ApplicationButtonDropDownControl
		{
			get { return m_applicationButtonDropDownControl; }
			set { m_applicationButtonDropDownControl = value; }
		}

		/// <summary>The glyph of the application button.</summary>
		public Image ApplicationIcon
		{
			get { return m_applicationIcon; }
			set
			{
				m_applicationIcon = value;
				m_appButton.Image = value;
			}
		}

		public string ApplicationButtonKeyTip
		{
			get { return m_applicationButtonKeyTip; }
			set { m_applicationButtonKeyTip = value; }
		}

		public int MaxItemId
		{
			get { return m_maxItemId; }
			set { m_maxItemId = value; }
		}

		public RibbonMdiMergeStyle MdiMergeStyle
		{
			get { return m_mdiMergeStyle; }
			set { m_mdiMergeStyle = value; }
		}

		public RibbonStatusBar StatusBar
		{
			get { return m_statusBar; }
			set { m_statusBar = value; }
		}

		/// <summary>The child ribbon merged into this one, or null.</summary>
		internal RibbonControl MergedChild { get { return m_mergedChild; } }
		#endregion

		#region Merging
		/// <summary>Shows the child ribbon's pages in this ribbon and hides the child ribbon;
		/// raises Merge.</summary>
		public void MergeRibbon(RibbonControl ribbon)
		{
			if (ribbon == null || ribbon == this) return;
			if (m_mergedChild != null) UnMergeRibbon();
			m_mergedChild = ribbon;
			ribbon.m_mergeOwner = this;
			List<RibbonPage> pages = new List<RibbonPage>();
			foreach (RibbonPage page in ribbon.Pages)
				pages.Add(page);
			m_mergedPages.AddRange(pages.ToArray());
			ribbon.Visible = false;
			RebuildAll();
			if (Merge != null) Merge(this, new RibbonMergeEventArgs());
		}

		/// <summary>Takes the merged child's pages (and status bar items) back out and shows the
		/// child ribbon again.</summary>
		public void UnMergeRibbon()
		{
			RibbonControl child = m_mergedChild;
			if (child == null) return;
			m_mergedChild = null;
			child.m_mergeOwner = null;
			m_mergedPages.Clear();
			if (m_statusBar != null) m_statusBar.UnMerge();
			if (m_selectedPage != null && !m_pages.Contains(m_selectedPage))
				m_selectedPage = m_pages.Count > 0 ? m_pages[0] : null;
			if (!child.IsDisposed) child.Visible = true;
			RebuildAll();
		}
		#endregion

		#region Building the view
		internal void OnPagesChanged()
		{
			RebuildAll();
			if (m_mergeOwner != null) m_mergeOwner.RebuildAll();
		}

		internal void OnPageContentChanged(RibbonPage page)
		{
			if (page == m_selectedPage) RebuildContent();
			if (m_mergeOwner != null && page == m_mergeOwner.m_selectedPage) m_mergeOwner.RebuildContent();
		}

		void ILinksOwner.OnLinksChanged()
		{
			RebuildTabs();
			if (m_mergeOwner != null) m_mergeOwner.RebuildTabs();
		}

		internal void RebuildAll()
		{
			if (m_initializing) return;
			RebuildTop();
			RebuildTabs();
			RebuildContent();
		}

		/// <summary>The application button and the quick access toolbar.</summary>
		internal void RebuildTop()
		{
			if (m_initializing) return;
			m_top.Items.Remove(m_appButton);
			BarViews.Clear(m_top.Items);
			m_top.Items.Add(m_appButton);
			if (m_toolbar.ItemLinks.Count > 0) m_top.Items.Add(new ToolStripSeparator());
			BarViews.Fill(m_top.Items, m_toolbar.ItemLinks, ViewKind.Bar, this);
		}

		/// <summary>One tab per own and merged page, then the page header items at the right.</summary>
		private void RebuildTabs()
		{
			if (m_initializing) return;
			BarViews.Clear(m_tabs.Items);
			foreach (RibbonPage page in DisplayedPages)
			{
				RibbonPage tabPage = page;
				ToolStripButton tab = new ToolStripButton(page.Text);
				tab.Tag = page;
				tab.Click += delegate { SelectedPage = tabPage; };
				m_tabs.Items.Add(tab);
			}
			int first = m_tabs.Items.Count;
			BarViews.Fill(m_tabs.Items, m_pageHeaderItemLinks, ViewKind.Bar, this);
			if (m_mergedChild != null)
				BarViews.Fill(m_tabs.Items, m_mergedChild.m_pageHeaderItemLinks, ViewKind.Bar, m_mergedChild);
			// Right-aligned items are laid out from the right, so they go in reverse order.
			List<ToolStripItem> header = new List<ToolStripItem>();
			while (m_tabs.Items.Count > first)
			{
				header.Add(m_tabs.Items[first]);
				m_tabs.Items.RemoveAt(first);
			}
			for (int i = header.Count - 1; i >= 0; i--)
			{
				header[i].Alignment = ToolStripItemAlignment.Right;
				m_tabs.Items.Add(header[i]);
			}
			UpdateTabs();
		}

		private List<RibbonPage> DisplayedPages
		{
			get
			{
				List<RibbonPage> pages = new List<RibbonPage>();
				foreach (RibbonPage page in m_pages) pages.Add(page);
				foreach (RibbonPage page in m_mergedPages) pages.Add(page);
				return pages;
			}
		}

		private void UpdateTabs()
		{
			foreach (ToolStripItem item in m_tabs.Items)
			{
				ToolStripButton tab = item as ToolStripButton;
				if (tab != null && tab.Tag is RibbonPage) tab.Checked = tab.Tag == m_selectedPage;
			}
		}

		/// <summary>The groups of the selected page, each a tool strip with its caption below.</summary>
		private void RebuildContent()
		{
			if (m_initializing) return;
			m_content.SuspendLayout();
			foreach (Control old in new List<Control>(ControlsOf(m_content)))
			{
				m_content.Controls.Remove(old);
				foreach (Control c in ControlsOf(old))
				{
					ToolStrip strip = c as ToolStrip;
					if (strip != null) BarViews.Clear(strip.Items);
				}
				old.Dispose();
			}
			RibbonPage page = m_selectedPage;
			if (page != null && DisplayedPages.Contains(page))
			{
				IImageSource images = page.m_ribbon ?? this;
				foreach (RibbonPageGroup group in page.Groups)
					if (group.Visible) m_content.Controls.Add(CreateGroupPanel(group, images));
			}
			m_content.ResumeLayout(true);
			UpdateHeight();
		}

		private static List<Control> ControlsOf(Control parent)
		{
			List<Control> list = new List<Control>();
			foreach (Control c in parent.Controls) list.Add(c);
			return list;
		}

		private Control CreateGroupPanel(RibbonPageGroup group, IImageSource images)
		{
			Panel panel = new Panel();
			panel.Margin = new Padding(0, 0, 4, 0);
			ToolStrip strip = new ToolStrip();
			strip.GripStyle = ToolStripGripStyle.Hidden;
			strip.Dock = DockStyle.None;
			strip.CanOverflow = false;
			strip.AutoSize = true;
			strip.Location = Point.Empty;
			BarViews.Fill(strip.Items, group.ItemLinks, ViewKind.Ribbon, images);
			Label caption = new Label();
			caption.Text = group.Text;
			caption.AutoSize = false;
			caption.TextAlign = ContentAlignment.MiddleCenter;
			caption.ForeColor = SystemColors.GrayText;
			panel.Controls.Add(strip);
			panel.Controls.Add(caption);
			EventHandler size = delegate
			{
				int width = Math.Max(strip.Width, caption.PreferredWidth + 4);
				caption.SetBounds(0, strip.Height, width, caption.PreferredHeight + 2);
				panel.Size = new Size(width, strip.Height + caption.Height);
				UpdateHeight();
			};
			strip.SizeChanged += size;
			size(strip, EventArgs.Empty);
			return panel;
		}

		/// <summary>The ribbon is as tall as its strips and its tallest group, with room for the scroll bar.</summary>
		private void UpdateHeight()
		{
			int content = MinContentHeight;
			foreach (Control c in m_content.Controls)
				content = Math.Max(content, c.Height + m_content.Padding.Vertical);
			Height = m_top.Height + m_tabs.Height + content + SystemInformation.HorizontalScrollBarHeight;
		}
		#endregion

		#region Application menu
		private void ShowApplicationMenu()
		{
			Point point = m_top.PointToScreen(new Point(m_appButton.Bounds.Left, m_appButton.Bounds.Bottom));
			ApplicationMenu appMenu = m_applicationButtonDropDownControl as ApplicationMenu;
			if (appMenu != null)
			{
				appMenu.ShowAt(point, this);
				return;
			}
			PopupMenu menu = m_applicationButtonDropDownControl as PopupMenu;
			if (menu != null) menu.ShowPopup(point);
		}
		#endregion

		#region Shortcuts
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;

		/// <summary>The ribbon sees the keys sent to its form's controls before they do (a control such as
		/// the map canvas takes every key before its form's KeyPreview) and clicks the enabled, visible item
		/// whose ItemShortcut is the pressed key.</summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
			Form form = FindForm();
			Control target = Control.FromHandle(m.HWnd);
			if (form == null || target == null || target != form && !form.Contains(target)) return false;
			Keys key = (Keys)(int)m.WParam | ModifierKeys;
			foreach (BarItem item in m_items)
			{
				if (item.ItemShortcut == null || item.ItemShortcut.Key != key) continue;
				if (!item.Enabled || item.Visibility == BarItemVisibility.Never) continue;
				item.PerformClick();
				return true;
			}
			return false;
		}
		#endregion

		Image IImageSource.GetImage(int index, bool large)
		{
			return BarViews.GetImage(large ? m_largeImages : m_images, index);
		}

		void ISupportInitialize.BeginInit()
		{
			m_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			m_initializing = false;
			if (m_selectedPage == null && m_pages.Count > 0) m_selectedPage = m_pages[0];
			RebuildAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_mergeOwner != null) m_mergeOwner.UnMergeRibbon();
				UnMergeRibbon();
				Application.RemoveMessageFilter(this);
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>The items of a ribbon.</summary>
	public class RibbonBarItems : BarManagerItems
	{
		internal RibbonBarItems(RibbonControl ribbon) : base(ribbon) { }
	}

	/// <summary>The small toolbar next to the application button.</summary>
	public class RibbonQuickAccessToolbar : ILinksOwner
	{
		private readonly RibbonControl m_ribbon;
		private readonly BarItemLinkCollection m_itemLinks;

		internal RibbonQuickAccessToolbar(RibbonControl ribbon)
		{
			m_ribbon = ribbon;
			m_itemLinks = new BarItemLinkCollection(this);
		}

		public BarItemLinkCollection ItemLinks { get { return m_itemLinks; } }

		/// <summary>Writes the toolbar's links (item name and id, group start) to an XML file.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("QuickAccessToolbar");
			doc.AppendChild(root);
			foreach (BarItemLink link in m_itemLinks)
			{
				XmlElement e = doc.CreateElement("Link");
				e.SetAttribute("Item", link.Item.Name ?? "");
				e.SetAttribute("Id", link.Item.Id.ToString(System.Globalization.CultureInfo.InvariantCulture));
				e.SetAttribute("BeginGroup", link.BeginGroup ? "true" : "false");
				root.AppendChild(e);
			}
			doc.Save(xmlFile);
		}

		void ILinksOwner.OnLinksChanged()
		{
			m_ribbon.RebuildTop();
		}
	}
}
