// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of a ButtonEdit: its buttons, how its text part behaves, and the button click event
// raised by every editor built on these settings.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private readonly EditorButtonCollection m_buttons = new EditorButtonCollection();
		private TextEditStyles m_textEditStyle = TextEditStyles.Standard;
		private EditorButton m_defaultButton;

		public event ButtonPressedEventHandler ButtonClick;

		public RepositoryItemButtonEdit()
		{
			m_buttons.CollectionChanged += delegate
			{
				// The designer's button list (added while initializing) replaces the default button.
				if (m_defaultButton != null && IsLoading && m_buttons.Count > 1)
				{
					EditorButton button = m_defaultButton;
					m_defaultButton = null;
					m_buttons.Remove(button);
				}
				OnPropertiesChanged();
			};
		}

		internal void AddDefaultButton()
		{
			m_defaultButton = new EditorButton();
			m_buttons.Add(m_defaultButton);
		}

		public EditorButtonCollection Buttons { get { return m_buttons; } }

		/// <summary>Standard: typed text; DisableTextEditor: text shown but not typed; HideTextEditor: no text part.</summary>
		public TextEditStyles TextEditStyle
		{
			get { return m_textEditStyle; }
			set { m_textEditStyle = value; OnPropertiesChanged(); }
		}

		protected override BaseEdit CreateEditorCore()
		{
			return new ButtonEdit(this);
		}

		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (ButtonClick != null) ButtonClick(sender, e);
		}
	}
}
