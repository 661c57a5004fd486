// Replacement for the DevExpress WinForms library (bars), written from the project's callers.
// An editor in a bar or menu: its caption and an editor built from the Edit repository item.
// The user's changes and EditValue set in code are the same value; a change raises
// EditValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public class BarEditItem : BarItem
	{
		private RepositoryItem m_edit;
		private object m_editValue;

		public event EventHandler EditValueChanged;

		/// <summary>The settings of the editor shown for the item.</summary>
		public RepositoryItem Edit
		{
			get { return m_edit; }
			set { m_edit = value; }
		}

		public object EditValue
		{
			get { return m_editValue; }
			set
			{
				if (Equals(m_editValue, value)) return;
				m_editValue = value;
				UpdateViews();
				if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			}
		}

		internal override ToolStripItem CreateStripItem(ViewKind kind)
		{
			return new EditHost(m_edit);
		}

		internal override void WireView(ItemView view)
		{
			EditHost host = (EditHost)view.Strip;
			if (host.Editor != null)
				host.Editor.EditValueChanged += delegate
				{
					if (!host.Showing) EditValue = host.Editor.EditValue;
				};
		}

		internal override void UpdateView(ItemView view)
		{
			EditHost host = (EditHost)view.Strip;
			host.Enabled = Enabled;
			host.Available = Visibility != BarItemVisibility.Never;
			host.Show(Caption, m_editValue);
		}

		/// <summary>A caption label and the editor side by side.</summary>
		private sealed class EditHost : ToolStripControlHost
		{
			private readonly Label m_label;
			internal readonly BaseEdit Editor;
			internal bool Showing;

			internal EditHost(RepositoryItem edit) : base(new Panel())
			{
				m_label = new Label();
				m_label.AutoSize = true;
				m_label.TextAlign = ContentAlignment.MiddleLeft;
				Control.Controls.Add(m_label);
				if (edit != null)
				{
					Editor = edit.CreateEditor();
					Editor.Width = 60;
					Control.Controls.Add(Editor);
				}
			}

			internal void Show(string caption, object value)
			{
				Showing = true;
				try
				{
					m_label.Text = caption;
					if (Editor != null) Editor.EditValue = value;
				}
				finally
				{
					Showing = false;
				}
				int height = Math.Max(m_label.PreferredHeight, Editor != null ? Editor.Height : 0) + 2;
				m_label.Location = new Point(2, (height - m_label.PreferredHeight) / 2);
				int width = m_label.PreferredWidth + 6;
				if (Editor != null)
				{
					Editor.Location = new Point(width, (height - Editor.Height) / 2);
					width += Editor.Width + 2;
				}
				Control.Size = new Size(width, height);
				Size = Control.Size;
			}
		}
	}
}
