// Replacement for the DevExpress WinForms library, written from the project's callers.
// A menu entry (caption, enabled state, group separator, tag) whose Click the owner raises when
// the user picks it; owners show a DXMenuItemCollection as a WinForms context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
	public partial class DXMenuItem
	{
		private readonly string m_caption;
		private bool m_beginGroup;
		private bool m_enabled = true;
		private object m_tag;

		public event EventHandler Click;

		public DXMenuItem(string caption) { m_caption = caption; }

		internal string Caption { get { return m_caption; } }

		/// <summary>A separator is drawn before this item.</summary>
		public bool BeginGroup { get { return m_beginGroup; } set { m_beginGroup = value; } }

		public bool Enabled { get { return m_enabled; } set { m_enabled = value; } }

		public object Tag { get { return m_tag; } set { m_tag = value; } }

		internal void OnClick()
		{
			if (Click != null) Click(this, EventArgs.Empty);
		}
	}

	public partial class DXMenuItemCollection : IEnumerable
	{
		private readonly List<DXMenuItem> m_items = new List<DXMenuItem>();

		public void Add(DXMenuItem item) { m_items.Add(item); }

		internal int Count { get { return m_items.Count; } }

		public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }

		/// <summary>Builds the WinForms menu showing these items; a click raises the item's Click.</summary>
		internal ContextMenuStrip CreateContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (DXMenuItem item in m_items)
			{
				if (item.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
				DXMenuItem src = item;
				ToolStripMenuItem mi = new ToolStripMenuItem(item.Caption);
				mi.Enabled = item.Enabled;
				mi.Click += delegate { src.OnClick(); };
				menu.Items.Add(mi);
			}
			return menu;
		}
	}
}
