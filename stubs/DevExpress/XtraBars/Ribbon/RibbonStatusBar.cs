// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers.
// The status bar of a ribbon form: a StatusStrip showing its links; another status bar (an MDI
// child's) can be merged in, so its items show after this bar's own.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
	[ToolboxItem(false)]
	public class RibbonStatusBar : Control, ILinksOwner
	{
		private readonly BarItemLinkCollection m_itemLinks;
		private readonly StatusStrip m_strip;
		private RibbonControl m_ribbon;
		private RibbonStatusBar m_merged;

		public RibbonStatusBar()
		{
			m_itemLinks = new BarItemLinkCollection(this);
			m_strip = new StatusStrip();
			m_strip.Dock = DockStyle.Fill;
			m_strip.SizingGrip = false;
			Controls.Add(m_strip);
			Dock = DockStyle.Bottom;
			TabStop = false;
			FitHeight();
		}

		public BarItemLinkCollection ItemLinks { get { return m_itemLinks; } }

		/// <summary>The ribbon whose images the items use.</summary>
		public RibbonControl Ribbon
		{
			get { return m_ribbon; }
			set
			{
				m_ribbon = value;
				Rebuild();
			}
		}

		/// <summary>Shows the other bar's items after this bar's own and hides the other bar, until
		/// the ribbon is unmerged.</summary>
		public void MergeStatusBar(RibbonStatusBar statusBar)
		{
			if (statusBar == null || statusBar == this) return;
			UnMerge();
			m_merged = statusBar;
			statusBar.m_mergeOwner = this;
			statusBar.Visible = false;
			Rebuild();
		}

		internal void UnMerge()
		{
			RibbonStatusBar merged = m_merged;
			if (merged == null) return;
			m_merged = null;
			merged.m_mergeOwner = null;
			if (!merged.IsDisposed) merged.Visible = true;
			Rebuild();
		}

		private RibbonStatusBar m_mergeOwner;

		private void Rebuild()
		{
			BarViews.Clear(m_strip.Items);
			BarViews.Fill(m_strip.Items, m_itemLinks, ViewKind.Status, m_ribbon);
			if (m_merged != null)
				BarViews.Fill(m_strip.Items, m_merged.m_itemLinks, ViewKind.Status, m_merged.m_ribbon);
			FitHeight();
		}

		/// <summary>The bar is as tall as its strip needs (at least one text line).</summary>
		private void FitHeight()
		{
			Height = Math.Max(Font.Height + 8, m_strip.GetPreferredSize(Size.Empty).Height);
		}

		void ILinksOwner.OnLinksChanged()
		{
			Rebuild();
			if (m_mergeOwner != null) m_mergeOwner.Rebuild();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_mergeOwner != null) m_mergeOwner.UnMerge();
			base.Dispose(disposing);
		}
	}
}
