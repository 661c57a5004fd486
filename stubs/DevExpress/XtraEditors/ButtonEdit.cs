// Replacement for the DevExpress WinForms library, written from the project's callers.
// A text editor with buttons beside the text (Properties.Buttons); a click raises ButtonClick
// with the EditorButton pressed. ReadOnly keeps the text from being typed over; the buttons stay
// usable, so a browse button can still set it.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ButtonEdit : TextEdit
	{
		private EditorButtonStrip m_strip;

		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>A new editor has one ellipsis button.</summary>
		public ButtonEdit() : this(new RepositoryItemButtonEdit())
		{
			Properties.AddDefaultButton();
		}

		internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
		{
		}

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		/// <summary>Raises ButtonClick on the editor and on its Properties.</summary>
		protected virtual void OnButtonClick(EditorButton button)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
			if (ButtonClick != null) ButtonClick(this, e);
			Properties.RaiseButtonClick(this, e);
		}

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			RepositoryItemButtonEdit p = Properties;
			if (p.TextEditStyle != TextEditStyles.Standard) TextBox.ReadOnly = true;
			TextBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
			if (m_strip == null) m_strip = new EditorButtonStrip(this, null, OnButtonClick);
			m_strip.Rebuild(p.Buttons, TextBox, Enabled);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			OnPropertiesChanged();
		}
	}
}
