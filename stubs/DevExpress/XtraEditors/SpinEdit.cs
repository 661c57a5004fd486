// Replacement for the DevExpress WinForms library, written from the project's callers.
// A number editor with spin buttons over a WinForms NumericUpDown. EditValue and Value are
// decimals; the text shows the number with the display format or mask. The first editor button
// is the spin button (the NumericUpDown's arrows); further buttons sit beside it.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class SpinEdit : BaseEdit
	{
		/// <summary>NumericUpDown that shows and reads its text through the editor's settings.</summary>
		private sealed class SpinBox : NumericUpDown
		{
			internal SpinEdit Owner;

			protected override void UpdateEditText()
			{
				if (Owner == null) { base.UpdateEditText(); return; }
				Text = Owner.Properties.GetDisplayText(Value);
			}

			protected override void ValidateEditText()
			{
				if (Owner == null) { base.ValidateEditText(); return; }
				decimal? d = Owner.Properties.ParseNumber(Text);
				if (d.HasValue) Value = Math.Max(Minimum, Math.Min(Maximum, d.Value));
				UserEdit = false;
				UpdateEditText();
			}

			/// <summary>Takes over text typed but not yet confirmed.</summary>
			internal void Commit()
			{
				if (UserEdit) ValidateEditText();
			}
		}

		private readonly SpinBox m_spin;
		private EditorButtonStrip m_strip;

		public event ButtonPressedEventHandler ButtonClick;

		public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

		internal SpinEdit(RepositoryItemSpinEdit properties) : base(properties)
		{
			m_spin = new SpinBox();
			m_spin.Minimum = decimal.MinValue;
			m_spin.Maximum = decimal.MaxValue;
			m_spin.Owner = this;
			m_spin.ValueChanged += delegate { SetValueFromUser(m_spin.Value); };
			m_spin.KeyPress += delegate(object s, KeyPressEventArgs e)
			{
				if (!e.Handled && !Properties.Mask.AcceptsChar(e.KeyChar) && e.KeyChar != '%') e.Handled = true;
			};
			SetInner(m_spin);
			base.EditValue = 0m;
			OnPropertiesChanged();
		}

		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

		public override object EditValue
		{
			get { m_spin.Commit(); return base.EditValue; }
			set { base.EditValue = Limit(value); }
		}

		/// <summary>A number is kept as a decimal; outside MinValue..MaxValue it becomes the nearest limit.</summary>
		private object Limit(object value)
		{
			RepositoryItemSpinEdit p = Properties;
			if (value == null || value is DBNull || value is string || !(value is IConvertible)) return value;
			decimal d = Convert.ToDecimal(value);
			if (!p.HasRange) return d;
			if (d < p.MinValue) return p.MinValue;
			if (d > p.MaxValue) return p.MaxValue;
			return d;
		}

		/// <summary>EditValue as a decimal (0 for none).</summary>
		public decimal Value
		{
			get
			{
				object v = EditValue;
				return v == null || v is DBNull ? 0m : Convert.ToDecimal(v);
			}
			set { EditValue = value; }
		}

		public override string Text
		{
			get { return m_spin.Text; }
			set
			{
				decimal? d = Properties.ParseNumber(value);
				EditValue = d.HasValue ? (object)d.Value : null;
			}
		}

		protected virtual void OnButtonClick(EditorButton button)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
			if (ButtonClick != null) ButtonClick(this, e);
			Properties.RaiseButtonClick(this, e);
		}

		protected override void ShowEditValue()
		{
			object v = base.EditValue;
			decimal d = v == null || v is DBNull ? 0m : Convert.ToDecimal(v);
			d = Math.Max(m_spin.Minimum, Math.Min(m_spin.Maximum, d));
			if (m_spin.Value != d) m_spin.Value = d;
			m_spin.Text = v == null || v is DBNull ? "" : Properties.GetDisplayText(d);
		}

		protected override void ApplyProperties()
		{
			RepositoryItemSpinEdit p = Properties;
			m_spin.Minimum = p.HasRange ? p.MinValue : decimal.MinValue;
			m_spin.Maximum = p.HasRange ? p.MaxValue : decimal.MaxValue;
			m_spin.Increment = p.Increment;
			m_spin.ReadOnly = p.ReadOnly;
			m_spin.InterceptArrowKeys = !p.ReadOnly;
			m_spin.TextAlign = p.Appearance.Options.UseTextOptions ? p.Appearance.TextOptions.ToHorizontalAlignment() : HorizontalAlignment.Left;
			if (m_strip == null) m_strip = new EditorButtonStrip(this, delegate(EditorButton b) { return b == p.Buttons[0]; }, OnButtonClick);
			m_strip.Rebuild(p.Buttons, m_spin, Enabled && !p.ReadOnly);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			OnPropertiesChanged();
		}

		protected override int AutoHeightValue { get { return m_spin.PreferredHeight; } }
	}
}
