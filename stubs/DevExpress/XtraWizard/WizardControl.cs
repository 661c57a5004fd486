// Replacement for the DevExpress WinForms library, written from the project's callers.
// A wizard: one page of Pages is shown at a time above a row of Back / Next / Finish / Cancel
// buttons, with the page's Text as a header. Next and Back raise NextClick / PrevClick, then the
// current page's PageValidating (Valid = false keeps the page, a non-empty ErrorText is shown),
// then SelectedPageChanging (Cancel keeps the page), then switch the page and raise
// SelectedPageChanged. On the last page Next becomes Finish: FinishClick, and if not cancelled the
// form closes with DialogResult.OK; Cancel raises CancelClick and closes it with DialogResult.Cancel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
	public partial class WizardControl : Control, ISupportInitialize
	{
		private readonly WizardPageCollection m_pages;
		private readonly Label m_header = new Label();
		private readonly Button m_back = new Button();
		private readonly Button m_next = new Button();
		private readonly Button m_cancel = new Button();
		private BaseWizardPage m_selected;
		private WizardStyle m_wizardStyle = WizardStyle.WizardAero;

		public event WizardCommandButtonClickEventHandler NextClick;
		public event WizardCommandButtonClickEventHandler PrevClick;
		public event CancelEventHandler FinishClick;
		public event CancelEventHandler CancelClick;
		public event WizardPageChangingEventHandler SelectedPageChanging;
		public event WizardPageChangedEventHandler SelectedPageChanged;

		public WizardControl()
		{
			m_pages = new WizardPageCollection(this);
			m_header.Font = new Font(Font.FontFamily, Font.Size * 1.3f, FontStyle.Bold);
			m_header.TextAlign = ContentAlignment.MiddleLeft;
			m_back.Text = "< Back";
			m_next.Text = "Next >";
			m_cancel.Text = "Cancel";
			m_back.Click += delegate { OnBack(); };
			m_next.Click += delegate { OnNext(); };
			m_cancel.Click += delegate { OnCancel(); };
			Controls.Add(m_header);
			Controls.Add(m_back);
			Controls.Add(m_next);
			Controls.Add(m_cancel);
			Dock = DockStyle.Fill;
		}

		public WizardPageCollection Pages { get { return m_pages; } }

		/// <summary>Look of the wizard; kept, one layout is drawn for all styles.</summary>
		public WizardStyle WizardStyle
		{
			get { return m_wizardStyle; }
			set { m_wizardStyle = value; }
		}

		/// <summary>The page shown.</summary>
		internal BaseWizardPage SelectedPage { get { return m_selected; } }

		/// <summary>Called by Pages when pages are added: the first page is shown.</summary>
		internal void OnPagesChanged()
		{
			foreach (BaseWizardPage p in m_pages)
				if (p.Parent != this) Controls.Add(p);
			if (m_selected == null && m_pages.Count > 0) ShowPage(m_pages[0]);
			else ShowPage(m_selected);
		}

		private void ShowPage(BaseWizardPage page)
		{
			m_selected = page;
			foreach (BaseWizardPage p in m_pages) p.Visible = p == page;
			int i = m_pages.IndexOf(page);
			m_header.Text = page != null ? page.Text : "";
			m_back.Enabled = i > 0;
			m_next.Text = i == m_pages.Count - 1 ? "Finish" : "Next >";
			PerformLayout();
		}

		private void OnNext()
		{
			int i = m_pages.IndexOf(m_selected);
			if (i < 0) return;
			if (i == m_pages.Count - 1) { OnFinish(); return; }
			if (NextClick != null) NextClick(this, new WizardCommandButtonClickEventArgs());
			Navigate(m_pages[i + 1], Direction.Forward);
		}

		private void OnBack()
		{
			int i = m_pages.IndexOf(m_selected);
			if (i <= 0) return;
			if (PrevClick != null) PrevClick(this, new WizardCommandButtonClickEventArgs());
			Navigate(m_pages[i - 1], Direction.Backward);
		}

		/// <summary>Leaves the current page for page if the page validates and the change is not cancelled.</summary>
		private void Navigate(BaseWizardPage page, Direction direction)
		{
			BaseWizardPage prev = m_selected;
			WizardPageValidatingEventArgs v = new WizardPageValidatingEventArgs();
			prev.OnPageValidating(v);
			if (!v.Valid)
			{
				if (!string.IsNullOrEmpty(v.ErrorText))
					MessageBox.Show(FindForm(), v.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			WizardPageChangingEventArgs c = new WizardPageChangingEventArgs(prev, direction);
			if (SelectedPageChanging != null) SelectedPageChanging(this, c);
			if (c.Cancel) return;
			ShowPage(page);
			if (SelectedPageChanged != null) SelectedPageChanged(this, new WizardPageChangedEventArgs(page));
		}

		private void OnFinish()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (FinishClick != null) FinishClick(this, e);
			if (!e.Cancel) CloseForm(DialogResult.OK);
		}

		private void OnCancel()
		{
			CancelEventArgs e = new CancelEventArgs();
			if (CancelClick != null) CancelClick(this, e);
			if (!e.Cancel) CloseForm(DialogResult.Cancel);
		}

		private void CloseForm(DialogResult result)
		{
			Form f = FindForm();
			if (f == null || f.IsDisposed) return;
			if (f.Modal) f.DialogResult = result;
			else f.Close();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			const int gap = 8;
			int bh = m_next.Height, bw = 85;
			int headerH = m_header.Font.Height + 2 * gap;
			m_header.Bounds = new Rectangle(gap, 0, Math.Max(0, Width - 2 * gap), headerH);
			int by = Height - bh - gap;
			m_cancel.Bounds = new Rectangle(Width - gap - bw, by, bw, bh);
			m_next.Bounds = new Rectangle(m_cancel.Left - gap - bw, by, bw, bh);
			m_back.Bounds = new Rectangle(m_next.Left - bw, by, bw, bh);
			Rectangle content = new Rectangle(0, headerH, Width, Math.Max(0, by - gap - headerH));
			foreach (BaseWizardPage p in m_pages) p.Bounds = content;
		}

		protected override Size DefaultSize { get { return new Size(500, 350); } }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>A page of a WizardControl; its Text is the page header.</summary>
	public partial class BaseWizardPage : Panel
	{
		/// <summary>Raised when the user leaves the page with Next or Back; Valid = false keeps the page.</summary>
		public event WizardPageValidatingEventHandler PageValidating;

		public BaseWizardPage()
		{
			Visible = false;
		}

		internal void OnPageValidating(WizardPageValidatingEventArgs e)
		{
			if (PageValidating != null) PageValidating(this, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			WizardControl wiz = Parent as WizardControl;
			if (wiz != null && wiz.SelectedPage == this) wiz.OnPagesChanged();
		}
	}

	/// <summary>The first page of a wizard.</summary>
	public partial class WelcomeWizardPage : BaseWizardPage
	{
	}

	/// <summary>An interior page of a wizard.</summary>
	public partial class WizardPage : BaseWizardPage
	{
	}

	/// <summary>The last page of a wizard.</summary>
	public partial class CompletionWizardPage : BaseWizardPage
	{
	}

	public partial class WizardPageCollection : IEnumerable
	{
		private readonly WizardControl m_owner;
		private readonly List<BaseWizardPage> m_list = new List<BaseWizardPage>();

		internal WizardPageCollection(WizardControl owner) { m_owner = owner; }

		public void AddRange(BaseWizardPage[] pages)
		{
			m_list.AddRange(pages);
			m_owner.OnPagesChanged();
		}

		internal int Count { get { return m_list.Count; } }
		internal BaseWizardPage this[int index] { get { return m_list[index]; } }
		internal int IndexOf(BaseWizardPage page) { return m_list.IndexOf(page); }

		public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
	}

	public enum WizardStyle
	{
		WizardAero
	}

	/// <summary>Way the wizard moves: Forward with Next, Backward with Back.</summary>
	public enum Direction
	{
		Forward,
		Backward
	}

	public partial class WizardCommandButtonClickEventArgs : EventArgs
	{
	}

	public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

	public partial class WizardPageValidatingEventArgs : EventArgs
	{
		private bool m_valid = true;
		private string m_errorText = "";

		/// <summary>False keeps the wizard on the page.</summary>
		public bool Valid { get { return m_valid; } set { m_valid = value; } }

		/// <summary>Message shown to the user when the page is not valid.</summary>
		public string ErrorText { get { return m_errorText; } set { m_errorText = value; } }
	}

	public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

	public partial class WizardPageChangingEventArgs : CancelEventArgs
	{
		private readonly BaseWizardPage m_prevPage;
		private readonly Direction m_direction;

		internal WizardPageChangingEventArgs(BaseWizardPage prevPage, Direction direction)
		{
			m_prevPage = prevPage;
			m_direction = direction;
		}

		/// <summary>The page being left.</summary>
		public BaseWizardPage PrevPage { get { return m_prevPage; } }

		public Direction Direction { get { return m_direction; } }
	}

	public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

	public partial class WizardPageChangedEventArgs : EventArgs
	{
		private readonly BaseWizardPage m_page;

		internal WizardPageChangedEventArgs(BaseWizardPage page)
		{
			m_page = page;
		}

		/// <summary>The page now shown.</summary>
		public BaseWizardPage Page { get { return m_page; } }
	}

	public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
}
