// Replacement for the DevExpress WinForms library, written from the project's callers.
// Base of the editors: a control hosting a plain WinForms control (text box, combo box, check box...)
// that shows the EditValue. Setting EditValue, or the user changing the inner control, raises
// EditValueChanged (on the editor and on its Properties). Keyboard and mouse events of the inner
// control are raised on the editor, so handlers attached to the editor see them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public abstract partial class BaseEdit : Control
	{
		private readonly RepositoryItem m_properties;
		private Control m_inner;
		private object m_editValue;
		private string m_errorText = "";
		private ErrorProvider m_errorProvider;
		private object m_menuManager;
		private int m_showing;

		public event EventHandler EditValueChanged;

		protected BaseEdit(RepositoryItem properties)
		{
			m_properties = properties;
			m_properties.OwnerEdit = this;
			SetStyle(ControlStyles.Selectable, false);
		}

		/// <summary>The settings of this editor.</summary>
		public RepositoryItem Properties { get { return m_properties; } }

		/// <summary>The value the editor shows and edits.</summary>
		public virtual object EditValue
		{
			get { return m_editValue; }
			set
			{
				if (Equals(m_editValue, value)) return;
				m_editValue = value;
				ShowValue();
				OnEditValueChanged();
			}
		}

		/// <summary>Text shown beside the editor as an error mark; empty removes the mark.</summary>
		public string ErrorText
		{
			get { return m_errorText; }
			set
			{
				m_errorText = value ?? "";
				if (m_errorProvider == null && m_errorText.Length == 0) return;
				if (m_errorProvider == null) m_errorProvider = new ErrorProvider();
				m_errorProvider.SetError(this, m_errorText);
			}
		}

		/// <summary>Menu manager of the context menus; kept for the designer.</summary>
		public object MenuManager
		{
			get { return m_menuManager; }
			set { m_menuManager = value; }
		}

		/// <summary>The WinForms control doing the editing.</summary>
		protected Control Inner { get { return m_inner; } }

		/// <summary>Puts the inner control into the editor and routes its input events to the editor.</summary>
		protected void SetInner(Control inner)
		{
			if (m_inner != null) { Controls.Remove(m_inner); m_inner.Dispose(); }
			m_inner = inner;
			inner.Dock = DockStyle.Fill;
			inner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
			inner.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
			inner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
			inner.Click += delegate(object s, EventArgs e) { OnClick(e); };
			inner.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
			inner.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
			inner.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
			inner.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
			Controls.Add(inner);
			inner.BringToFront();
		}

		/// <summary>Called by the inner control when the user changed the value.</summary>
		protected void SetValueFromUser(object value)
		{
			if (m_showing > 0 || Equals(m_editValue, value)) return;
			m_editValue = value;
			OnEditValueChanged();
		}

		/// <summary>Shows EditValue in the inner control without taking it back as a user change.</summary>
		protected void ShowValue()
		{
			m_showing++;
			try { ShowEditValue(); }
			finally { m_showing--; }
		}

		protected abstract void ShowEditValue();

		protected virtual void OnEditValueChanged()
		{
			if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			m_properties.RaiseEditValueChanged(this);
		}

		/// <summary>Shows changed settings of Properties.</summary>
		internal void OnPropertiesChanged()
		{
			m_showing++;
			try
			{
				ApplyProperties();
				m_properties.Appearance.ApplyTo(this);
				if (m_inner != null) m_properties.Appearance.ApplyTo(m_inner);
			}
			finally { m_showing--; }
			ShowValue();
			if (m_properties.AutoHeight && AutoHeightValue > 0) Height = AutoHeightValue;
		}

		protected abstract void ApplyProperties();

		/// <summary>Height kept while Properties.AutoHeight is on; 0 when the editor has no fixed height.</summary>
		protected virtual int AutoHeightValue { get { return 0; } }

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (m_properties.AutoHeight && AutoHeightValue > 0 && Dock != DockStyle.Fill && Dock != DockStyle.Left && Dock != DockStyle.Right)
				height = AutoHeightValue;
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (m_inner != null) m_inner.Enabled = Enabled;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (m_inner != null && m_inner.CanFocus) m_inner.Focus();
		}

		protected override Size DefaultSize { get { return new Size(100, 20); } }
	}
}
