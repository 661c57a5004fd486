// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// A popup menu of links, shown as a context menu at a screen point or as the drop-down of a
// button; a control container shown inside a popup (the application menu's right pane).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
	[ToolboxItem(false)]
	public class PopupMenu : Component, ISupportInitialize, ILinksOwner
	{
		private readonly BarItemLinkCollection m_itemLinks;
		private readonly LinksInfo m_linksPersistInfo;
		private BarManager m_manager;
		private RibbonControl m_ribbon;
		private string m_name;
		private ContextMenuStrip m_menu;

		/// <summary>Raised before the menu is built and shown; setting Cancel keeps it closed.</summary>
		public event CancelEventHandler BeforePopup;

		/// <summary>Raised when the menu opens, after its items are built.</summary>
		public event System.EventHandler Popup;

		public PopupMenu(IContainer container)
		{
			m_itemLinks = new BarItemLinkCollection(this);
			m_linksPersistInfo = new LinksInfo(m_itemLinks);
			if (container != null) container.Add(this);
		}

		public BarItemLinkCollection ItemLinks { get { return m_itemLinks; } }

		public LinksInfo LinksPersistInfo { get { return m_linksPersistInfo; } }

		/// <summary>The manager whose images the menu uses.</summary>
		public BarManager Manager
		{
			get { return m_manager; }
			set { m_manager = value; }
		}

		/// <summary>The ribbon whose images the menu uses.</summary>
		public RibbonControl Ribbon
		{
			get { return m_ribbon; }
			set { m_ribbon = value; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public BarItemLink AddItem(BarItem item)
		{
			return m_itemLinks.Add(item);
		}

		public void ClearLinks()
		{
			m_itemLinks.Clear();
		}

		/// <summary>Shows the menu with its top-left corner at a screen point.</summary>
		public void ShowPopup(Point point)
		{
			if (!RaiseBeforePopup()) return;
			if (m_menu == null) m_menu = new ContextMenuStrip();
			BarViews.Clear(m_menu.Items);
			BarViews.Fill(m_menu.Items, m_itemLinks, ViewKind.Menu, Images);
			RaisePopup();
			m_menu.Show(point);
		}

		internal IImageSource Images
		{
			get { return m_ribbon != null ? (IImageSource)m_ribbon : m_manager; }
		}

		/// <summary>Makes the menu the drop-down of a tool strip item; it is rebuilt each time it opens.</summary>
		internal void AttachTo(ToolStripDropDownItem owner, IImageSource images)
		{
			owner.DropDownItems.Add(new ToolStripMenuItem(" ") { Enabled = false });
			owner.DropDownOpening += delegate
			{
				BarViews.Clear(owner.DropDownItems);
				if (!RaiseBeforePopup()) return;
				BarViews.Fill(owner.DropDownItems, m_itemLinks, ViewKind.Menu, Images ?? images);
				RaisePopup();
			};
		}

		internal bool RaiseBeforePopup()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (BeforePopup != null) BeforePopup(this, e);
			return !e.Cancel;
		}

		internal void RaisePopup()
		{
			if (Popup != null) Popup(this, System.EventArgs.Empty);
		}

		void ILinksOwner.OnLinksChanged() { }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_menu != null)
			{
				BarViews.Clear(m_menu.Items);
				m_menu.Dispose();
				m_menu = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>A panel of controls shown only inside a popup; it stays hidden on its form.</summary>
	[ToolboxItem(false)]
	public class PopupControlContainer : Control, ISupportInitialize
	{
		private BorderStyles m_borderStyle = BorderStyles.Default;

		public PopupControlContainer(IContainer container)
		{
			if (container != null) container.Add(this);
			Visible = false;
		}

		/// <summary>NoBorder draws no frame around the pane.</summary>
		public BorderStyles BorderStyle
		{
			get { return m_borderStyle; }
			set
			{
				m_borderStyle = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_borderStyle != BorderStyles.NoBorder)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
