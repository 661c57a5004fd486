// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers.
// The menu of the ribbon's application button: its links as a column of large entries and, when
// ShowRightPane is set, a control container (e.g. recent files) at the right. AppMenuFileLabel
// is one recent-file entry of such a pane.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
	[ToolboxItem(false)]
	public class ApplicationMenu : PopupMenu
	{
		private const int LeftWidth = 180;

		private PopupControlContainer m_bottomPaneControlContainer;
		private PopupControlContainer m_rightPaneControlContainer;
		private int m_rightPaneWidth = 300;
		private bool m_showRightPane;
		private ToolStripDropDown m_dropDown;

		public ApplicationMenu(IContainer container) : base(container) { }

		public PopupControlContainer BottomPaneControlContainer
		{
			get { return m_bottomPaneControlContainer; }
			set { m_bottomPaneControlContainer = value; }
		}

		public PopupControlContainer RightPaneControlContainer
		{
			get { return m_rightPaneControlContainer; }
			set { m_rightPaneControlContainer = value; }
		}

		public int RightPaneWidth
		{
			get { return m_rightPaneWidth; }
			set { m_rightPaneWidth = value; }
		}

		public bool ShowRightPane
		{
			get { return m_showRightPane; }
			set { m_showRightPane = value; }
		}

		/// <summary>Opens the menu at a screen point; BeforePopup can cancel it.</summary>
		internal void ShowAt(Point point, RibbonControl ribbon)
		{
			if (!RaiseBeforePopup()) return;
			Panel panel = new Panel();
			ToolStrip left = new ToolStrip();
			left.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			left.GripStyle = ToolStripGripStyle.Hidden;
			left.Dock = DockStyle.Left;
			left.AutoSize = false;
			left.Width = LeftWidth;
			BarViews.Fill(left.Items, ItemLinks, ViewKind.AppMenu, Images ?? ribbon);
			// Entries take the column's width, glyph and caption at their left.
			foreach (ToolStripItem item in left.Items)
			{
				int itemHeight = item.GetPreferredSize(Size.Empty).Height;
				item.AutoSize = false;
				item.Size = new Size(LeftWidth - 4, itemHeight);
				item.TextAlign = ContentAlignment.MiddleLeft;
				item.ImageAlign = ContentAlignment.MiddleLeft;
			}
			int height = left.GetPreferredSize(Size.Empty).Height;
			int width = LeftWidth;
			PopupControlContainer right = m_showRightPane ? m_rightPaneControlContainer : null;
			PopupControlContainer bottom = m_bottomPaneControlContainer;
			if (right != null)
			{
				height = Math.Max(height, right.Height);
				width += m_rightPaneWidth;
				Host(panel, right, DockStyle.Fill);
			}
			if (bottom != null)
			{
				height += bottom.Height;
				Host(panel, bottom, DockStyle.Bottom);
			}
			panel.Controls.Add(left);
			panel.Size = new Size(width, height);

			// The menu shown before goes now, not on its Closed: an entry's click (and a dialog it opens)
			// runs on after the menu has closed.
			if (m_dropDown != null) m_dropDown.Dispose();
			ToolStripDropDown dropDown = m_dropDown = new MenuDropDown();
			dropDown.Padding = Padding.Empty;
			ToolStripControlHost host = new ToolStripControlHost(panel);
			host.AutoSize = false;
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			host.Size = panel.Size;
			dropDown.Items.Add(host);
			left.ItemClicked += delegate(object sender, ToolStripItemClickedEventArgs e)
			{
				if (!(e.ClickedItem is ToolStripDropDownItem) || !((ToolStripDropDownItem)e.ClickedItem).HasDropDownItems)
					dropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
			};
			dropDown.Closed += delegate
			{
				// The panes belong to the form; they are taken back out before the menu goes.
				Unhost(panel, right);
				Unhost(panel, bottom);
				BarViews.Clear(left.Items);
			};
			RaisePopup();
			dropDown.Show(point);
		}

		/// <summary>Mono sends every key to a shown drop-down until it is dismissed through one of its own
		/// items; the entries sit in a hosted panel and close it with Close, so the close is passed on as
		/// such an item click, which gives the keys back (e.g. to a dialog the entry opens).</summary>
		private sealed class MenuDropDown : ToolStripDropDown
		{
			protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
			{
				OnItemClicked(new ToolStripItemClickedEventArgs(Items[0]));
				base.OnClosed(e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_dropDown != null) m_dropDown.Dispose();
			base.Dispose(disposing);
		}

		private static void Host(Panel panel, PopupControlContainer pane, DockStyle dock)
		{
			pane.Dock = dock;
			panel.Controls.Add(pane);
			pane.Visible = true;
		}

		private static void Unhost(Panel panel, PopupControlContainer pane)
		{
			if (pane == null || pane.Parent != panel) return;
			panel.Controls.Remove(pane);
			pane.Visible = false;
		}
	}

	/// <summary>A recent-file entry: a short caption (its number, with an access key) and a text
	/// of one or more lines. Clicking it closes the menu and raises LabelClick.</summary>
	[ToolboxItem(false)]
	public class AppMenuFileLabel : Control
	{
		private const int CaptionWidth = 22;

		private string m_caption = "";
		private bool m_autoHeight;
		private bool m_showCheckButton = true;
		private bool m_hot;
		private int m_fittedWidth = -1;

		public event EventHandler LabelClick;

		public AppMenuFileLabel()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			Cursor = Cursors.Hand;
		}

		public string Caption
		{
			get { return m_caption; }
			set
			{
				m_caption = value ?? "";
				Invalidate();
			}
		}

		/// <summary>The label's height follows its text.</summary>
		public bool AutoHeight
		{
			get { return m_autoHeight; }
			set
			{
				m_autoHeight = value;
				FitHeight();
			}
		}

		public bool ShowCheckButton
		{
			get { return m_showCheckButton; }
			set { m_showCheckButton = value; }
		}

		/// <summary>Sets the height the text needs at the current width (not before the label has one).</summary>
		private void FitHeight()
		{
			m_fittedWidth = Width;
			int width = Width - CaptionWidth - 4;
			if (!m_autoHeight || width <= 0) return;
			Size size = TextRenderer.MeasureText(Text ?? "", Font, new Size(width, 0), TextFormatFlags.WordBreak);
			if (Height != size.Height + 6) Height = size.Height + 6;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			FitHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Width != m_fittedWidth) FitHeight();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			m_hot = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			m_hot = false;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_hot)
				using (SolidBrush brush = new SolidBrush(Color.FromArgb(40, SystemColors.Highlight)))
					e.Graphics.FillRectangle(brush, ClientRectangle);
			using (Font bold = new Font(Font, FontStyle.Bold))
				TextRenderer.DrawText(e.Graphics, m_caption, bold, new Rectangle(2, 3, CaptionWidth, Height - 6), ForeColor,
					TextFormatFlags.Left | TextFormatFlags.Top);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(CaptionWidth + 2, 3, Width - CaptionWidth - 4, Height - 6),
				ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			BarViews.CloseDropDown(this);
			if (LabelClick != null) LabelClick(this, e);
		}
	}
}
