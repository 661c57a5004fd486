// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// A bar manager owns the items and toolbars of a form or user control; each toolbar (Bar) is a
// WinForms ToolStrip placed in rows inside the manager's top dock control or in a standalone dock
// control. The toolbars' positions and visibility are saved to and restored from an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	[ToolboxItem(false)]
	public class BarManager : Component, ISupportInitialize, IImageSource
	{
		private readonly Bars m_bars;
		private readonly BarManagerItems m_items;
		private readonly BarDockControls m_dockControls;
		private readonly RepositoryItemCollection m_repositoryItems = new RepositoryItemCollection();
		private object m_images;
		private Control m_form;
		private Bar m_mainMenu;
		private Bar m_statusBar;
		private int m_maxItemId;
		private bool m_allowCustomization = true;
		private bool m_allowMoveBarOnToolbar = true;
		private bool m_allowQuickCustomization = true;
		private bool m_initializing;

		public BarManager(IContainer container)
		{
			m_bars = new Bars(this);
			m_items = new BarManagerItems(this);
			m_dockControls = new BarDockControls(this);
			if (container != null) container.Add(this);
		}

		#region Properties
		public Bars Bars { get { return m_bars; } }

		public BarManagerItems Items { get { return m_items; } }

		public BarDockControls DockControls { get { return m_dockControls; } }

		public RepositoryItemCollection RepositoryItems { get { return m_repositoryItems; } }

		/// <summary>The ImageCollection (or ImageList) the items' ImageIndex refers to.</summary>
		public object Images
		{
			get { return m_images; }
			set
			{
				m_images = value;
				ArrangeBars();
			}
		}

		/// <summary>The form or user control holding the dock controls.</summary>
		public Control Form
		{
			get { return m_form; }
			set { m_form = value; }
		}

		public Bar MainMenu
		{
			get { return m_mainMenu; }
			set { m_mainMenu = value; }
		}

		public Bar StatusBar
		{
			get { return m_statusBar; }
			set { m_statusBar = value; }
		}

		public int MaxItemId
		{
			get { return m_maxItemId; }
			set { m_maxItemId = value; }
		}

		public bool AllowCustomization
		{
			get { return m_allowCustomization; }
			set { m_allowCustomization = value; }
		}

		public bool AllowMoveBarOnToolbar
		{
			get { return m_allowMoveBarOnToolbar; }
			set { m_allowMoveBarOnToolbar = value; }
		}

		public bool AllowQuickCustomization
		{
			get { return m_allowQuickCustomization; }
			set { m_allowQuickCustomization = value; }
		}
		#endregion

		#region Layout
		/// <summary>Places every visible bar in its dock control.</summary>
		internal void ArrangeBars()
		{
			if (m_initializing) return;
			foreach (BarDockControl dockControl in m_dockControls)
				dockControl.ArrangeBars();
		}

		/// <summary>The dock control a bar is shown in, or null.</summary>
		internal BarDockControl GetDockControl(Bar bar)
		{
			if (bar.DockStyle == BarDockStyle.Standalone) return bar.StandaloneBarDockControl;
			foreach (BarDockControl dockControl in m_dockControls)
				if (!(dockControl is StandaloneBarDockControl) && dockControl.Dock == DockStyle.Top) return dockControl;
			return null;
		}

		/// <summary>Writes each bar's row, column, offset and visibility, keyed by BarName.</summary>
		public void SaveLayoutToXml(string xmlFile)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("BarManager");
			doc.AppendChild(root);
			foreach (Bar bar in m_bars)
			{
				XmlElement e = doc.CreateElement("Bar");
				e.SetAttribute("Name", bar.BarName ?? "");
				e.SetAttribute("Visible", bar.Visible ? "true" : "false");
				e.SetAttribute("DockStyle", bar.DockStyle.ToString());
				e.SetAttribute("DockRow", bar.DockRow.ToString(CultureInfo.InvariantCulture));
				e.SetAttribute("DockCol", bar.DockCol.ToString(CultureInfo.InvariantCulture));
				e.SetAttribute("Offset", bar.Offset.ToString(CultureInfo.InvariantCulture));
				root.AppendChild(e);
			}
			doc.Save(xmlFile);
		}

		/// <summary>Applies a layout written by SaveLayoutToXml to the bars of the same name.</summary>
		public void RestoreLayoutFromXml(string xmlFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(xmlFile);
			if (doc.DocumentElement == null || doc.DocumentElement.Name != "BarManager")
				throw new XmlException("Not a bar layout: " + xmlFile);
			bool initializing = m_initializing;
			m_initializing = true;
			try
			{
				foreach (XmlElement e in doc.DocumentElement.SelectNodes("Bar"))
				{
					Bar bar = m_bars.Find(e.GetAttribute("Name"));
					if (bar == null) continue;
					bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), e.GetAttribute("DockStyle"));
					bar.DockRow = int.Parse(e.GetAttribute("DockRow"), CultureInfo.InvariantCulture);
					bar.DockCol = int.Parse(e.GetAttribute("DockCol"), CultureInfo.InvariantCulture);
					bar.Offset = int.Parse(e.GetAttribute("Offset"), CultureInfo.InvariantCulture);
					bar.Visible = e.GetAttribute("Visible") == "true";
				}
			}
			finally
			{
				m_initializing = initializing;
			}
			ArrangeBars();
		}
		#endregion

		Image IImageSource.GetImage(int index, bool large)
		{
			return BarViews.GetImage(m_images, index);
		}

		void ISupportInitialize.BeginInit()
		{
			m_initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			m_initializing = false;
			ArrangeBars();
		}
	}

	/// <summary>The items of a manager or ribbon; their images come from it.</summary>
	public class BarManagerItems : IEnumerable
	{
		private readonly List<BarItem> m_items = new List<BarItem>();
		private readonly IImageSource m_owner;

		internal BarManagerItems(IImageSource owner) { m_owner = owner; }

		public void Add(BarItem item)
		{
			if (m_items.Contains(item)) return;
			m_items.Add(item);
			item.m_owner = m_owner;
			item.UpdateViews();
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem item in items)
				Add(item);
		}

		/// <summary>Removes the item from the manager and from every bar and menu showing it.</summary>
		public void Remove(BarItem item)
		{
			if (!m_items.Remove(item)) return;
			item.m_owner = null;
			item.RemoveLinks();
		}

		public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
	}

	public class Bars : IEnumerable
	{
		private readonly List<Bar> m_bars = new List<Bar>();
		private readonly BarManager m_manager;

		internal Bars(BarManager manager) { m_manager = manager; }

		public void AddRange(Bar[] bars)
		{
			foreach (Bar bar in bars)
			{
				if (m_bars.Contains(bar)) continue;
				m_bars.Add(bar);
				bar.m_manager = m_manager;
			}
			m_manager.ArrangeBars();
		}

		public int IndexOf(Bar bar)
		{
			return m_bars.IndexOf(bar);
		}

		public void RemoveAt(int index)
		{
			Bar bar = m_bars[index];
			m_bars.RemoveAt(index);
			bar.m_manager = null;
			bar.RemoveStrip();
			m_manager.ArrangeBars();
		}

		internal Bar Find(string barName)
		{
			foreach (Bar bar in m_bars)
				if (bar.BarName == barName) return bar;
			return null;
		}

		public IEnumerator GetEnumerator() { return m_bars.GetEnumerator(); }
	}

	/// <summary>The dock controls of a manager. The designer adds the top, bottom, left and right
	/// controls in that order, which gives each its side.</summary>
	public class BarDockControls : IEnumerable
	{
		private static readonly DockStyle[] s_sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
		private readonly List<BarDockControl> m_controls = new List<BarDockControl>();
		private readonly BarManager m_manager;
		private int m_sides;

		internal BarDockControls(BarManager manager) { m_manager = manager; }

		public void Add(BarDockControl control)
		{
			m_controls.Add(control);
			control.m_manager = m_manager;
			if (!(control is StandaloneBarDockControl) && m_sides < s_sides.Length)
				control.Dock = s_sides[m_sides++];
		}

		public IEnumerator GetEnumerator() { return m_controls.GetEnumerator(); }
	}

	/// <summary>A strip along a side of the form holding toolbars in rows.</summary>
	[ToolboxItem(false)]
	public class BarDockControl : Control
	{
		internal BarManager m_manager;
		private bool m_arranging;

		public BarDockControl()
		{
			TabStop = false;
			Size = new Size(0, 0);
		}

		/// <summary>Shows the manager's bars that belong here, row by row (DockRow), left to right
		/// (DockCol) from their Offset; a UseWholeRow bar takes the full width.</summary>
		internal void ArrangeBars()
		{
			if (m_arranging) return;
			m_arranging = true;
			try
			{
				List<Bar> bars = new List<Bar>();
				if (m_manager != null)
					foreach (Bar bar in m_manager.Bars)
						if (m_manager.GetDockControl(bar) == this) bars.Add(bar);
				foreach (Control c in new ArrayList(Controls))
				{
					ToolStrip strip = c as ToolStrip;
					if (strip != null && !bars.Exists(b => b.Strip == strip)) Controls.Remove(strip);
				}
				bars.RemoveAll(b => !b.Visible);
				bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
				int y = 0;
				int i = 0;
				while (i < bars.Count)
				{
					int row = bars[i].DockRow;
					int x = 0;
					int height = 0;
					for (; i < bars.Count && bars[i].DockRow == row; i++)
					{
						Bar bar = bars[i];
						ToolStrip strip = bar.Strip;
						if (strip.Parent != this) Controls.Add(strip);
						Size size = strip.GetPreferredSize(Size.Empty);
						int width = size.Width;
						if (bar.OptionsBar.UseWholeRow)
							width = Math.Max(width, ClientSize.Width - x);
						else
							x = Math.Max(x, bar.Offset);
						// A bar keeps within its dock; the items that don't fit go to the strip's overflow drop-down.
						if (ClientSize.Width > x)
							width = Math.Min(width, ClientSize.Width - x);
						strip.SetBounds(x, y, width, size.Height);
						x += width;
						height = Math.Max(height, size.Height);
					}
					y += height;
				}
				if (Dock == DockStyle.Top || Dock == DockStyle.Bottom || this is StandaloneBarDockControl)
					Height = y;
			}
			finally
			{
				m_arranging = false;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			ArrangeBars();
		}
	}

	/// <summary>A dock control placed freely on the form; bars with DockStyle Standalone go here.</summary>
	[ToolboxItem(false)]
	public class StandaloneBarDockControl : BarDockControl
	{
		public StandaloneBarDockControl()
		{
			Dock = DockStyle.Top;
		}
	}

	/// <summary>A toolbar: a ToolStrip showing the bar's links.</summary>
	[ToolboxItem(false)]
	public class Bar : Component, ILinksOwner
	{
		private readonly BarItemLinkCollection m_itemLinks;
		private readonly LinksInfo m_linksPersistInfo;
		private readonly BarOptions m_optionsBar;
		internal BarManager m_manager;
		private string m_barName;
		private string m_text = "";
		private int m_dockCol;
		private int m_dockRow;
		private int m_offset;
		private BarDockStyle m_dockStyle = BarDockStyle.Top;
		private Point m_floatLocation;
		private StandaloneBarDockControl m_standaloneBarDockControl;
		private bool m_visible = true;
		private ToolStrip m_strip;

		public Bar()
		{
			m_itemLinks = new BarItemLinkCollection(this);
			m_linksPersistInfo = new LinksInfo(m_itemLinks);
			m_optionsBar = new BarOptions(this);
		}

		#region Properties
		public string BarName
		{
			get { return m_barName; }
			set { m_barName = value; }
		}

		/// <summary>The bar's caption (shown e.g. in the list of toolbars).</summary>
		public string Text
		{
			get { return m_text; }
			set
			{
				m_text = value ?? "";
				if (m_strip != null) m_strip.Text = m_text;
			}
		}

		public int DockCol
		{
			get { return m_dockCol; }
			set
			{
				m_dockCol = value;
				Arrange();
			}
		}

		public int DockRow
		{
			get { return m_dockRow; }
			set
			{
				m_dockRow = value;
				Arrange();
			}
		}

		/// <summary>The distance from the start of the row.</summary>
		public int Offset
		{
			get { return m_offset; }
			set
			{
				m_offset = value;
				Arrange();
			}
		}

		public BarDockStyle DockStyle
		{
			get { return m_dockStyle; }
			set
			{
				m_dockStyle = value;
				Arrange();
			}
		}

		public Point FloatLocation
		{
			get { return m_floatLocation; }
			set { m_floatLocation = value; }
		}

		public StandaloneBarDockControl StandaloneBarDockControl
		{
			get { return m_standaloneBarDockControl; }
			set
			{
				m_standaloneBarDockControl = value;
				Arrange();
			}
		}

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				if (m_visible == value) return;
				m_visible = value;
				if (m_strip != null) m_strip.Visible = value;
				Arrange();
			}
		}

		public LinksInfo LinksPersistInfo { get { return m_linksPersistInfo; } }

		public BarOptions OptionsBar { get { return m_optionsBar; } }
		#endregion

		/// <summary>Adds a link to the item at the end of the bar.</summary>
		public BarItemLink AddItem(BarItem item)
		{
			return m_itemLinks.Add(item);
		}

		/// <summary>The bar's tool strip, built on first use.</summary>
		internal ToolStrip Strip
		{
			get
			{
				if (m_strip == null)
				{
					m_strip = new ToolStrip();
					m_strip.GripStyle = ToolStripGripStyle.Hidden;
					m_strip.AutoSize = false;
					m_strip.Dock = System.Windows.Forms.DockStyle.None;
					m_strip.Text = m_text;
					BarViews.Fill(m_strip.Items, m_itemLinks, ViewKind.Bar, m_manager);
					// Items shown or hidden change the bar's width, so the row is placed again.
					m_strip.Layout += delegate { Arrange(); };
				}
				return m_strip;
			}
		}

		internal void Arrange()
		{
			if (m_manager != null) m_manager.ArrangeBars();
		}

		internal void RemoveStrip()
		{
			if (m_strip == null) return;
			if (m_strip.Parent != null) m_strip.Parent.Controls.Remove(m_strip);
			BarViews.Clear(m_strip.Items);
			m_strip.Dispose();
			m_strip = null;
		}

		void ILinksOwner.OnLinksChanged()
		{
			if (m_strip == null) return;
			BarViews.Clear(m_strip.Items);
			BarViews.Fill(m_strip.Items, m_itemLinks, ViewKind.Bar, m_manager);
			Arrange();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_manager != null)
				{
					int index = m_manager.Bars.IndexOf(this);
					if (index >= 0) m_manager.Bars.RemoveAt(index);
				}
				RemoveStrip();
			}
			base.Dispose(disposing);
		}
	}

	public class BarOptions
	{
		private readonly Bar m_bar;
		private bool m_allowQuickCustomization = true;
		private bool m_allowRename;
		private bool m_disableClose;
		private bool m_disableCustomization;
		private bool m_drawDragBorder = true;
		private bool m_hidden;
		private bool m_useWholeRow;

		internal BarOptions(Bar bar) { m_bar = bar; }

		public bool AllowQuickCustomization
		{
			get { return m_allowQuickCustomization; }
			set { m_allowQuickCustomization = value; }
		}

		public bool AllowRename
		{
			get { return m_allowRename; }
			set { m_allowRename = value; }
		}

		public bool DisableClose
		{
			get { return m_disableClose; }
			set { m_disableClose = value; }
		}

		public bool DisableCustomization
		{
			get { return m_disableCustomization; }
			set { m_disableCustomization = value; }
		}

		public bool DrawDragBorder
		{
			get { return m_drawDragBorder; }
			set { m_drawDragBorder = value; }
		}

		/// <summary>Kept out of the customization lists; the bar itself still shows.</summary>
		public bool Hidden
		{
			get { return m_hidden; }
			set { m_hidden = value; }
		}

		/// <summary>The bar stretches over its whole row.</summary>
		public bool UseWholeRow
		{
			get { return m_useWholeRow; }
			set
			{
				m_useWholeRow = value;
				m_bar.Arrange();
			}
		}
	}
}
