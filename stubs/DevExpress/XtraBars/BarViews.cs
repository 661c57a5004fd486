// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// Shows links as WinForms tool strip items: every container builds its ToolStrip (or menu) from
// its links with Fill, and each item keeps its live tool strip items up to date.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	/// <summary>Where a link is shown; it decides the kind of tool strip item and its look.</summary>
	internal enum ViewKind
	{
		Bar,
		Menu,
		Ribbon,
		Status,
		/// <summary>A menu entry of the application menu: large image before the caption.</summary>
		AppMenu
	}

	/// <summary>The images of a manager or ribbon (Images, and LargeImages for large ribbon buttons).</summary>
	internal interface IImageSource
	{
		Image GetImage(int index, bool large);
	}

	/// <summary>One tool strip item showing a bar item.</summary>
	internal sealed class ItemView
	{
		internal readonly ToolStripItem Strip;
		internal readonly ViewKind Kind;
		internal readonly IImageSource Images;

		internal ItemView(ToolStripItem strip, ViewKind kind, IImageSource images)
		{
			Strip = strip;
			Kind = kind;
			Images = images;
		}
	}

	internal static class BarViews
	{
		/// <summary>The image at index of an ImageCollection or ImageList, or null.</summary>
		internal static Image GetImage(object images, int index)
		{
			ImageCollection collection = images as ImageCollection;
			if (collection != null) return collection.Images[index];
			ImageList list = images as ImageList;
			if (list != null && index >= 0 && index < list.Images.Count) return list.Images[index];
			return null;
		}

		/// <summary>Adds one tool strip item per link, with a separator before each group start.</summary>
		internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, ViewKind kind, IImageSource images)
		{
			foreach (BarItemLink link in links)
			{
				if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(link.Item.CreateView(kind, images));
			}
		}

		/// <summary>Removes and disposes the items (and their drop-down items), so the bar items
		/// forget them.</summary>
		internal static void Clear(ToolStripItemCollection items)
		{
			ToolStripItem[] old = new ToolStripItem[items.Count];
			items.CopyTo(old, 0);
			items.Clear();
			foreach (ToolStripItem item in old)
			{
				ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
				if (dropDownItem != null) Clear(dropDownItem.DropDownItems);
				item.Dispose();
			}
		}

		/// <summary>Closes the drop-down (application menu, popup) that shows the control.</summary>
		internal static void CloseDropDown(Control control)
		{
			for (Control c = control; c != null; c = c.Parent)
			{
				ToolStripDropDown dropDown = c as ToolStripDropDown;
				if (dropDown != null)
				{
					dropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
					return;
				}
			}
		}
	}

	/// <summary>A split button that can be shown pressed (BarButtonItem.Down).</summary>
	internal sealed class DownSplitButton : ToolStripSplitButton
	{
		private bool m_down;

		internal bool Down
		{
			get { return m_down; }
			set
			{
				if (m_down == value) return;
				m_down = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!m_down) return;
			Rectangle r = ButtonBounds;
			r.Width -= 1;
			r.Height -= 1;
			using (SolidBrush brush = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
				e.Graphics.FillRectangle(brush, r);
			e.Graphics.DrawRectangle(SystemPens.Highlight, r);
		}
	}
}
