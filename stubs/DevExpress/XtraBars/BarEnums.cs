// Replacement for the DevExpress WinForms library (bars), written from the project's callers:
// enumerations, the item click event and the shortcut of a bar item.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	/// <summary>How a BarButtonItem behaves: a plain button, a two-state (Down) button, or a button
	/// with a drop-down arrow opening its DropDownControl.</summary>
	public enum BarButtonStyle
	{
		Default,
		Check,
		DropDown
	}

	/// <summary>Where a bar sits: in the top dock control of its manager, or in its
	/// StandaloneBarDockControl.</summary>
	public enum BarDockStyle
	{
		Top,
		Standalone
	}

	/// <summary>What a link shows on a toolbar: Default and CaptionInMenu show only the glyph when
	/// the item has one (the caption appears in menus), CaptionGlyph shows both.</summary>
	public enum BarItemPaintStyle
	{
		Standard,
		CaptionGlyph,
		CaptionInMenu
	}

	public enum BarItemVisibility
	{
		Always,
		Never
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : System.EventArgs
	{
		private readonly BarItem m_item;

		internal ItemClickEventArgs(BarItem item) { m_item = item; }

		/// <summary>The item that was clicked (or whose check state changed).</summary>
		public BarItem Item { get { return m_item; } }
	}

	/// <summary>A key combination that clicks a bar item.</summary>
	public class BarShortcut : KeyShortcut
	{
		public BarShortcut(Keys key) : base(key) { }
	}
}

namespace DevExpress.Utils
{
	public partial class KeyShortcut
	{
		/// <summary>The key combination, read when a bar item's shortcut is pressed.</summary>
		internal Keys Key { get { return m_key; } }
	}
}
