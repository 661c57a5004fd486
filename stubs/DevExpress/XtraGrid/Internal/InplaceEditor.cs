// Replacement for the DevExpress WinForms library, written from the project's callers.
// The editor a grid, tree list or vertical grid puts over a cell while it is edited: built from the
// cell's repository item (so the item's events reach handlers with the editor as sender), placed
// over the cell, closed by Enter (value posted), Escape (dropped) or by focus leaving it (posted).
// A value is posted only when the user changed it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Internal
{
	internal sealed class InplaceEditor
	{
		private readonly Control m_host;
		private readonly RepositoryItem m_item;
		private readonly BaseEdit m_editor;
		private readonly object m_initial;
		private readonly Action<object> m_post;
		private bool m_closed;

		/// <summary>Raised when the value in the open editor changes.</summary>
		public event EventHandler ValueChanging;
		/// <summary>Raised once when the editor closes (posted or not).</summary>
		public event EventHandler Closed;

		public InplaceEditor(Control host, Rectangle bounds, RepositoryItem item, object value, Action<object> post)
		{
			m_host = host;
			m_item = item;
			m_post = post;
			m_initial = value is DBNull ? null : value;
			m_editor = item.CreateEditor();
			m_editor.EditValue = m_initial;
			m_editor.Bounds = bounds;
			m_editor.EditValueChanged += delegate { if (!m_closed && ValueChanging != null) ValueChanging(this, EventArgs.Empty); };
			m_editor.KeyDown += Editor_KeyDown;
			m_editor.Leave += delegate { Close(true); };
			host.Controls.Add(m_editor);
			m_editor.BringToFront();
			m_editor.Focus();
		}

		public BaseEdit Editor { get { return m_editor; } }

		public object Value { get { return m_editor.EditValue; } }

		public bool IsClosed { get { return m_closed; } }

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && !e.Alt)
			{
				e.Handled = true;
				Close(true);
				m_host.Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				Close(false);
				m_host.Focus();
			}
		}

		/// <summary>
		/// Closes the editor; with post the changed value is handed to the owner. The control is
		/// hidden at once and disposed later, because this may run inside one of its own events.
		/// </summary>
		public void Close(bool post)
		{
			if (m_closed) return;
			m_closed = true;
			object value = m_editor.EditValue;
			bool modified = !Equals(m_initial, value);
			bool hadFocus = m_editor.ContainsFocus;
			m_editor.Visible = false;
			if (hadFocus && m_host.CanFocus) m_host.Focus();
			if (m_item.OwnerEdit == m_editor) m_item.OwnerEdit = null;
			if (m_host.IsHandleCreated)
				m_host.BeginInvoke(new MethodInvoker(DisposeEditor));
			else
				DisposeEditor();
			if (post && modified) m_post(value);
			if (Closed != null) Closed(this, EventArgs.Empty);
		}

		private void DisposeEditor()
		{
			m_host.Controls.Remove(m_editor);
			m_editor.Dispose();
		}
	}
}
