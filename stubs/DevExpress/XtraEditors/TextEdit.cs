// Replacement for the DevExpress WinForms library, written from the project's callers.
// A one-line text editor over a WinForms TextBox. EditValue is the text, or a number under a
// numeric mask; typing changes EditValue at once and raises EditValueChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class TextEdit : BaseEdit
	{
		private TextBox m_box;

		public TextEdit() : this(new RepositoryItemTextEdit()) { }

		internal TextEdit(RepositoryItemTextEdit properties) : base(properties)
		{
			m_box = CreateTextBox();
			m_box.TextChanged += delegate(object s, EventArgs e)
			{
				SetValueFromUser(Properties.ParseEditText(m_box.Text, EditValue));
				base.OnTextChanged(e);
			};
			m_box.KeyPress += delegate(object s, KeyPressEventArgs e)
			{
				if (!e.Handled && !Properties.ReadOnly && !Properties.Mask.AcceptsChar(e.KeyChar)) e.Handled = true;
			};
			m_box.Leave += delegate { if (Properties.Mask.IsNumeric) ShowValue(); };
			SetInner(m_box);
			OnPropertiesChanged();
		}

		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		/// <summary>The text box doing the editing.</summary>
		internal TextBox TextBox { get { return m_box; } }

		protected virtual TextBox CreateTextBox()
		{
			return new TextBox();
		}

		/// <summary>The shown text; setting it sets EditValue.</summary>
		public override string Text
		{
			get { return m_box == null ? base.Text : m_box.Text; }
			set
			{
				if (m_box == null) { base.Text = value; return; }
				EditValue = Properties.ParseEditText(value, EditValue);
				if (m_box.Text != (value ?? "") && !Properties.Mask.IsNumeric) m_box.Text = value ?? "";
			}
		}

		public int SelectionStart
		{
			get { return m_box.SelectionStart; }
			set { m_box.SelectionStart = value; }
		}

		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; if (m_box != null) { m_box.Font = value; OnPropertiesChanged(); } }
		}

		protected override void ShowEditValue()
		{
			string text = m_box.Focused ? Properties.GetEditText(EditValue) : Properties.GetDisplayText(EditValue);
			if (m_box.Text != text) m_box.Text = text;
		}

		protected override void ApplyProperties()
		{
			RepositoryItemTextEdit p = Properties;
			m_box.ReadOnly = p.ReadOnly;
			// A MaxLength of 0 or less gives a limit of 32767 characters in this stub, unlike
			// DevExpress, where a MaxLength of 0 means the length is not limited.
			m_box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			m_box.PasswordChar = p.PasswordChar;
			m_box.CharacterCasing = p.CharacterCasing;
			m_box.TabStop = p.AllowFocused;
			m_box.TextAlign = p.Appearance.Options.UseTextOptions ? p.Appearance.TextOptions.ToHorizontalAlignment() : HorizontalAlignment.Left;
		}

		protected override int AutoHeightValue { get { return m_box.Multiline ? 0 : m_box.PreferredHeight; } }
	}
}
