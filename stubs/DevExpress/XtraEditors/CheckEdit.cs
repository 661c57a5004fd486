// Replacement for the DevExpress WinForms library, written from the project's callers.
// A check box (or radio button) with a caption over a WinForms CheckBox/RadioButton. EditValue is
// true or false; Checked is the same as a bool. With Properties.RadioGroupIndex >= 0 the editors
// of one parent with that index form a radio group: checking one unchecks the others, and a click
// on a checked one keeps it checked.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class CheckEdit : BaseEdit
	{
		private ButtonBase m_button;

		public event EventHandler CheckedChanged;

		public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

		internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
		{
			base.EditValue = false;
			OnPropertiesChanged();
		}

		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		public bool Checked
		{
			get { return EditValue is bool && (bool)EditValue; }
			set { EditValue = value; }
		}

		/// <summary>The caption (Properties.Caption).</summary>
		public override string Text
		{
			get { return Properties.Caption; }
			set { Properties.Caption = value; }
		}

		protected override void OnEditValueChanged()
		{
			if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
			{
				foreach (Control c in Parent.Controls)
				{
					CheckEdit other = c as CheckEdit;
					if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
						other.Checked = false;
				}
			}
			base.OnEditValueChanged();
			if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			if (Properties.ReadOnly) return;
			if (Properties.RadioGroupIndex >= 0) Checked = true;
			else Checked = !Checked;
		}

		protected override void ShowEditValue()
		{
			if (m_button == null) return;
			bool c = Checked;
			CheckBox cb = m_button as CheckBox;
			if (cb != null) cb.Checked = c;
			else ((RadioButton)m_button).Checked = c;
		}

		protected override void ApplyProperties()
		{
			RepositoryItemCheckEdit p = Properties;
			if (m_button == null || (m_button is RadioButton) != p.IsRadio)
			{
				ButtonBase b = p.IsRadio ? (ButtonBase)new RadioButton() : new CheckBox();
				if (b is RadioButton) ((RadioButton)b).AutoCheck = false;
				else ((CheckBox)b).AutoCheck = false;
				b.Click += OnButtonClick;
				m_button = b;
				SetInner(b);
			}
			m_button.Text = p.Caption;
			ContentAlignment glyph = p.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
				: (p.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
			if (m_button is RadioButton) ((RadioButton)m_button).CheckAlign = glyph;
			else ((CheckBox)m_button).CheckAlign = glyph;
			m_button.TextAlign = p.Appearance.Options.UseTextOptions ? p.Appearance.TextOptions.ToContentAlignment() : ContentAlignment.MiddleLeft;
			if (p.AutoWidth && Dock == DockStyle.None) Width = m_button.GetPreferredSize(Size.Empty).Width + 4;
		}

		protected override int AutoHeightValue { get { return m_button == null ? 0 : Math.Max(19, m_button.GetPreferredSize(Size.Empty).Height); } }
	}
}
