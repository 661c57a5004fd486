// Replacement for the DevExpress WinForms library, written from the project's callers.
// A tab control over the WinForms TabControl: its pages are XtraTabPages, a disabled page
// (PageEnabled = false) cannot be selected, and SelectedPageChanged is raised on every change of
// the selected page.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public partial class XtraTabControl : TabControl, ISupportInitialize
	{
		private object m_images;
		private TabPage m_lastPage;

		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <summary>Images of the page headers (an ImageList is used as the header image list).</summary>
		public object Images
		{
			get { return m_images; }
			set
			{
				m_images = value;
				ImageList = value as ImageList;
			}
		}

		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; RaisePageChanged(); }
		}

		public int SelectedTabPageIndex
		{
			get { return SelectedIndex; }
			set { SelectedIndex = value; RaisePageChanged(); }
		}

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			XtraTabPage page = e.TabPage as XtraTabPage;
			if (page != null && !page.PageEnabled) e.Cancel = true;
			base.OnSelecting(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			RaisePageChanged();
		}

		/// <summary>Raises SelectedPageChanged once per change of the selected page (also before the handle exists).</summary>
		private void RaisePageChanged()
		{
			if (SelectedTab == m_lastPage) return;
			m_lastPage = SelectedTab;
			if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs());
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public partial class XtraTabPage : TabPage
	{
		private bool m_pageEnabled = true;

		/// <summary>False: the page's content is disabled and the page cannot be selected.</summary>
		public bool PageEnabled
		{
			get { return m_pageEnabled; }
			set
			{
				m_pageEnabled = value;
				foreach (Control c in Controls) c.Enabled = value;
			}
		}
	}

	public partial class TabPageChangedEventArgs : EventArgs
	{
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	/// <summary>Buttons shown in the page headers.</summary>
	[Flags]
	public enum TabButtons
	{
		None = 0,
		Close = 1
	}

	/// <summary>Which page headers show a close button.</summary>
	public enum ClosePageButtonShowMode
	{
		Default,
		InActiveTabPageHeaderAndOnMouseHover
	}
}
