// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// A bar item is a command (caption, images, enabled, visibility, shortcut) that is shown through
// its links as tool strip or menu items; clicking any of them raises ItemClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
	[ToolboxItem(false)]
	public class BarItem : Component
	{
		private string m_caption = "";
		private string m_hint;
		private string m_name;
		private int m_id;
		private object m_tag;
		private bool m_enabled = true;
		private BarItemVisibility m_visibility = BarItemVisibility.Always;
		private int m_imageIndex = -1;
		private int m_largeImageIndex = -1;
		private BarItemPaintStyle m_paintStyle = BarItemPaintStyle.Standard;
		private RibbonItemStyles m_ribbonStyle = RibbonItemStyles.SmallWithText;
		private string m_accessibleDescription;
		private string m_accessibleName;
		private BarShortcut m_itemShortcut;
		private string m_shortcutKeyDisplayString;

		/// <summary>The manager or ribbon whose Items hold this item; its images are used.</summary>
		internal IImageSource m_owner;
		internal readonly List<BarItemLink> m_links = new List<BarItemLink>();
		private readonly List<ItemView> m_views = new List<ItemView>();

		public event ItemClickEventHandler ItemClick;

		#region Properties
		public string Caption
		{
			get { return m_caption; }
			set
			{
				m_caption = value ?? "";
				UpdateViews();
			}
		}

		public string Hint
		{
			get { return m_hint; }
			set
			{
				m_hint = value;
				UpdateViews();
			}
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public int Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public bool Enabled
		{
			get { return m_enabled; }
			set
			{
				m_enabled = value;
				UpdateViews();
			}
		}

		public BarItemVisibility Visibility
		{
			get { return m_visibility; }
			set
			{
				m_visibility = value;
				UpdateViews();
			}
		}

		public int ImageIndex
		{
			get { return m_imageIndex; }
			set
			{
				m_imageIndex = value;
				UpdateViews();
			}
		}

		public int LargeImageIndex
		{
			get { return m_largeImageIndex; }
			set
			{
				m_largeImageIndex = value;
				UpdateViews();
			}
		}

		public BarItemPaintStyle PaintStyle
		{
			get { return m_paintStyle; }
			set
			{
				m_paintStyle = value;
				UpdateViews();
			}
		}

		/// <summary>Large shows the large image above the caption in a ribbon.</summary>
		public RibbonItemStyles RibbonStyle
		{
			get { return m_ribbonStyle; }
			set
			{
				m_ribbonStyle = value;
				UpdateViews();
			}
		}

		public string AccessibleDescription
		{
			get { return m_accessibleDescription; }
			set { m_accessibleDescription = value; }
		}

		public string AccessibleName
		{
			get { return m_accessibleName; }
			set { m_accessibleName = value; }
		}

		/// <summary>The key that clicks the item while the form of its ribbon has the keyboard.</summary>
		public BarShortcut ItemShortcut
		{
			get { return m_itemShortcut; }
			set
			{
				m_itemShortcut = value;
				UpdateViews();
			}
		}

		public string ShortcutKeyDisplayString
		{
			get { return m_shortcutKeyDisplayString; }
			set
			{
				m_shortcutKeyDisplayString = value;
				UpdateViews();
			}
		}
		#endregion

		#region Links and views
		internal virtual BarItemLink CreateLink()
		{
			return new BarItemLink(this);
		}

		/// <summary>Creates a tool strip item showing this item; it follows the item's state until
		/// it is disposed.</summary>
		internal ToolStripItem CreateView(ViewKind kind, IImageSource images)
		{
			ToolStripItem strip = CreateStripItem(kind);
			ItemView view = new ItemView(strip, kind, images);
			m_views.Add(view);
			strip.Disposed += delegate { m_views.Remove(view); };
			WireView(view);
			UpdateView(view);
			return strip;
		}

		/// <summary>The tool strip item for a kind of container; a button by default.</summary>
		internal virtual ToolStripItem CreateStripItem(ViewKind kind)
		{
			if (kind == ViewKind.Menu || kind == ViewKind.AppMenu) return new ToolStripMenuItem();
			return new ToolStripButton();
		}

		/// <summary>Makes a click on the view click the item.</summary>
		internal virtual void WireView(ItemView view)
		{
			view.Strip.Click += delegate { PerformClick(); };
		}

		internal void UpdateViews()
		{
			foreach (ItemView view in m_views.ToArray())
				UpdateView(view);
		}

		internal virtual void UpdateView(ItemView view)
		{
			ToolStripItem strip = view.Strip;
			bool large = view.Kind == ViewKind.AppMenu || view.Kind == ViewKind.Ribbon && (m_ribbonStyle & RibbonItemStyles.Large) != 0;
			Image image = GetImage(view.Images, large);
			strip.Text = m_caption;
			strip.Image = image;
			strip.Enabled = m_enabled;
			strip.Available = m_visibility != BarItemVisibility.Never;
			strip.AccessibleName = m_accessibleName;
			strip.AccessibleDescription = m_accessibleDescription;
			string tip = string.IsNullOrEmpty(m_hint) ? m_caption : m_hint;
			string keys = ShortcutText;
			strip.ToolTipText = string.IsNullOrEmpty(keys) ? tip : tip + " (" + keys + ")";
			if (image == null)
				strip.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else if (view.Kind == ViewKind.Bar && m_paintStyle != BarItemPaintStyle.CaptionGlyph && m_caption.Length > 0)
				strip.DisplayStyle = ToolStripItemDisplayStyle.Image;
			else
				strip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			strip.TextImageRelation = large && view.Kind == ViewKind.Ribbon ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			strip.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
			ToolStripMenuItem menuItem = strip as ToolStripMenuItem;
			if (menuItem != null) menuItem.ShortcutKeyDisplayString = keys;
		}

		/// <summary>The shortcut as shown next to the caption.</summary>
		private string ShortcutText
		{
			get
			{
				if (!string.IsNullOrEmpty(m_shortcutKeyDisplayString)) return m_shortcutKeyDisplayString;
				if (m_itemShortcut == null || m_itemShortcut.Key == Keys.None) return null;
				return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(m_itemShortcut.Key);
			}
		}

		/// <summary>The small or large image: from the owner's images, else from the container's.</summary>
		private Image GetImage(IImageSource containerImages, bool large)
		{
			int index = large && m_largeImageIndex >= 0 ? m_largeImageIndex : m_imageIndex;
			bool useLarge = large && m_largeImageIndex >= 0;
			Image image = null;
			if (m_owner != null) image = m_owner.GetImage(index, useLarge);
			if (image == null && containerImages != null) image = containerImages.GetImage(index, useLarge);
			return image;
		}

		/// <summary>Removes the item from every container it is linked into.</summary>
		internal void RemoveLinks()
		{
			foreach (BarItemLink link in m_links.ToArray())
				if (link.m_collection != null) link.m_collection.Remove(link);
		}
		#endregion

		/// <summary>What a click (or the shortcut) does; toggling items change their state first.</summary>
		internal virtual void PerformClick()
		{
			OnItemClick();
		}

		protected void OnItemClick()
		{
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) RemoveLinks();
			base.Dispose(disposing);
		}
	}

	public class BarButtonItem : BarItem
	{
		private BarButtonStyle m_buttonStyle = BarButtonStyle.Default;
		private bool m_down;
		private PopupMenu m_dropDownControl;

		/// <summary>Check makes a click toggle Down; DropDown adds an arrow opening DropDownControl.</summary>
		public BarButtonStyle ButtonStyle
		{
			get { return m_buttonStyle; }
			set { m_buttonStyle = value; }
		}

		/// <summary>The button is shown pressed.</summary>
		public bool Down
		{
			get { return m_down; }
			set
			{
				if (m_down == value) return;
				m_down = value;
				UpdateViews();
			}
		}

		/// <summary>The menu shown by the drop-down arrow.</summary>
		public PopupMenu DropDownControl
		{
			get { return m_dropDownControl; }
			set { m_dropDownControl = value; }
		}

		internal override ToolStripItem CreateStripItem(ViewKind kind)
		{
			if (kind == ViewKind.Menu || kind == ViewKind.AppMenu) return new ToolStripMenuItem();
			if (m_buttonStyle == BarButtonStyle.DropDown && m_dropDownControl != null) return new DownSplitButton();
			return new ToolStripButton();
		}

		internal override void WireView(ItemView view)
		{
			DownSplitButton split = view.Strip as DownSplitButton;
			if (split != null)
			{
				split.ButtonClick += delegate { PerformClick(); };
				m_dropDownControl.AttachTo(split, view.Images);
				return;
			}
			// In a menu the drop-down menu opens as a sub-menu; a click on the item still clicks it.
			ToolStripMenuItem menuItem = view.Strip as ToolStripMenuItem;
			if (menuItem != null && m_buttonStyle == BarButtonStyle.DropDown && m_dropDownControl != null)
				m_dropDownControl.AttachTo(menuItem, view.Images);
			base.WireView(view);
		}

		internal override void UpdateView(ItemView view)
		{
			base.UpdateView(view);
			ToolStripButton button = view.Strip as ToolStripButton;
			if (button != null) button.Checked = m_down;
			DownSplitButton split = view.Strip as DownSplitButton;
			if (split != null) split.Down = m_down;
			ToolStripMenuItem menuItem = view.Strip as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = m_down;
		}

		internal override void PerformClick()
		{
			if (m_buttonStyle == BarButtonStyle.Check) Down = !m_down;
			base.PerformClick();
		}
	}

	/// <summary>A two-state item; a click toggles Checked, raising CheckedChanged, then ItemClick.</summary>
	public class BarCheckItem : BarItem
	{
		private bool m_checked;

		/// <summary>Raised whenever Checked changes, by a click or by code.</summary>
		public event ItemClickEventHandler CheckedChanged;

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				if (m_checked == value) return;
				m_checked = value;
				UpdateViews();
				if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
			}
		}

		/// <summary>The same state as Checked.</summary>
		public bool Down
		{
			get { return Checked; }
			set { Checked = value; }
		}

		internal override BarItemLink CreateLink()
		{
			return new BarCheckItemLink(this);
		}

		internal override void UpdateView(ItemView view)
		{
			base.UpdateView(view);
			ToolStripButton button = view.Strip as ToolStripButton;
			if (button != null) button.Checked = m_checked;
			ToolStripMenuItem menuItem = view.Strip as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = m_checked;
		}

		internal override void PerformClick()
		{
			Checked = !m_checked;
			base.PerformClick();
		}
	}

	/// <summary>A text in a bar or status bar.</summary>
	public class BarStaticItem : BarItem
	{
		private StringAlignment m_textAlignment = StringAlignment.Center;

		public StringAlignment TextAlignment
		{
			get { return m_textAlignment; }
			set
			{
				m_textAlignment = value;
				UpdateViews();
			}
		}

		internal override ToolStripItem CreateStripItem(ViewKind kind)
		{
			if (kind == ViewKind.Status) return new ToolStripStatusLabel();
			return new ToolStripLabel();
		}

		internal override void UpdateView(ItemView view)
		{
			base.UpdateView(view);
			view.Strip.DisplayStyle = ToolStripItemDisplayStyle.Text;
			view.Strip.TextAlign = m_textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
				: m_textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
		}
	}

	/// <summary>An item opening a menu of its own links. GetItemData is raised before the menu is
	/// built (so links can be added then), Popup when it opens.</summary>
	public class BarSubItem : BarItem, ILinksOwner
	{
		private readonly BarItemLinkCollection m_itemLinks;
		private readonly LinksInfo m_linksPersistInfo;

		public event System.EventHandler GetItemData;
		public event System.EventHandler Popup;

		public BarSubItem()
		{
			m_itemLinks = new BarItemLinkCollection(this);
			m_linksPersistInfo = new LinksInfo(m_itemLinks);
		}

		public BarItemLinkCollection ItemLinks { get { return m_itemLinks; } }

		public LinksInfo LinksPersistInfo { get { return m_linksPersistInfo; } }

		public BarItemLink AddItem(BarItem item)
		{
			return m_itemLinks.Add(item);
		}

		public void RemoveLink(BarItemLink link)
		{
			m_itemLinks.Remove(link);
		}

		/// <summary>Removes all links of the sub-menu.</summary>
		public void Reset()
		{
			m_itemLinks.Clear();
		}

		void ILinksOwner.OnLinksChanged() { }

		internal override ToolStripItem CreateStripItem(ViewKind kind)
		{
			if (kind == ViewKind.Menu || kind == ViewKind.AppMenu) return new ToolStripMenuItem();
			return new ToolStripDropDownButton();
		}

		internal override void WireView(ItemView view)
		{
			base.WireView(view);
			ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)view.Strip;
			// A placeholder lets the arrow show and the menu open before GetItemData fills it.
			dropDownItem.DropDownItems.Add(new ToolStripMenuItem(" ") { Enabled = false });
			dropDownItem.DropDownOpening += delegate
			{
				if (GetItemData != null) GetItemData(this, System.EventArgs.Empty);
				BarViews.Clear(dropDownItem.DropDownItems);
				BarViews.Fill(dropDownItem.DropDownItems, m_itemLinks, ViewKind.Menu, view.Images);
				if (dropDownItem.DropDownItems.Count == 0)
					dropDownItem.DropDownItems.Add(new ToolStripMenuItem(" ") { Enabled = false });
				if (Popup != null) Popup(this, System.EventArgs.Empty);
			};
		}
	}
}
