// Replacement for the DevExpress WinForms library (ribbon), written from the project's callers.
// A form with a ribbon and a ribbon status bar. As an MDI parent it merges the ribbon of the
// active MDI child into its own (see RibbonControl.MergeRibbon) and unmerges it when another
// child, or none, becomes active.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
	public class RibbonForm : Form
	{
		private RibbonControl m_ribbon;
		private RibbonStatusBar m_statusBar;

		public RibbonControl Ribbon
		{
			get { return m_ribbon; }
			set { m_ribbon = value; }
		}

		public RibbonStatusBar StatusBar
		{
			get { return m_statusBar; }
			set { m_statusBar = value; }
		}

		protected override void OnMdiChildActivate(EventArgs e)
		{
			base.OnMdiChildActivate(e);
			if (m_ribbon == null) return;
			Form child = ActiveMdiChild;
			RibbonControl childRibbon = child != null && !child.IsDisposed && !child.Disposing ? FindRibbon(child) : null;
			if (childRibbon != null && !CanMerge(child, childRibbon)) childRibbon = null;
			if (childRibbon == m_ribbon.MergedChild) return;
			m_ribbon.UnMergeRibbon();
			if (childRibbon != null) m_ribbon.MergeRibbon(childRibbon);
		}

		/// <summary>The ribbon of a form: its Ribbon if it is a ribbon form, else a ribbon among its controls.</summary>
		private static RibbonControl FindRibbon(Form form)
		{
			RibbonForm ribbonForm = form as RibbonForm;
			if (ribbonForm != null && ribbonForm.Ribbon != null) return ribbonForm.Ribbon;
			foreach (Control c in form.Controls)
			{
				RibbonControl ribbon = c as RibbonControl;
				if (ribbon != null) return ribbon;
			}
			return null;
		}

		/// <summary>OnlyWhenMaximized (on either ribbon) merges only a maximized child (the tabbed MDI
		/// manager shows its children maximized).</summary>
		private bool CanMerge(Form child, RibbonControl childRibbon)
		{
			if (m_ribbon.MdiMergeStyle == RibbonMdiMergeStyle.Always && childRibbon.MdiMergeStyle == RibbonMdiMergeStyle.Always)
				return true;
			return child.WindowState == FormWindowState.Maximized;
		}
	}
}
