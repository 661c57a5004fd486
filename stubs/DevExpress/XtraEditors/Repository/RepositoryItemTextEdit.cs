// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of a TextEdit: read-only, length, casing, password character, input mask, formats.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemTextEdit : RepositoryItem
	{
		private int m_maxLength;
		private char m_passwordChar = '\0';
		private CharacterCasing m_characterCasing = CharacterCasing.Normal;
		private bool m_allowFocused = true;
		private DefaultBoolean m_allowNullInput = DefaultBoolean.Default;
		private string m_nullValuePrompt = "";
		private bool m_nullValuePromptShowForEmptyValue;
		private readonly MaskProperties m_mask = new MaskProperties();
		private readonly FormatInfo m_displayFormat = new FormatInfo();
		private readonly FormatInfo m_editFormat = new FormatInfo();

		public RepositoryItemTextEdit()
		{
			m_mask.Changed += delegate { OnPropertiesChanged(); };
		}

		public int MaxLength
		{
			get { return m_maxLength; }
			set { m_maxLength = value; OnPropertiesChanged(); }
		}

		public char PasswordChar
		{
			get { return m_passwordChar; }
			set { m_passwordChar = value; OnPropertiesChanged(); }
		}

		public CharacterCasing CharacterCasing
		{
			get { return m_characterCasing; }
			set { m_characterCasing = value; OnPropertiesChanged(); }
		}

		/// <summary>False: the editor cannot take the focus (a read-only display field).</summary>
		public bool AllowFocused
		{
			get { return m_allowFocused; }
			set { m_allowFocused = value; OnPropertiesChanged(); }
		}

		/// <summary>False: clearing the text does not make the value null.</summary>
		public DefaultBoolean AllowNullInput
		{
			get { return m_allowNullInput; }
			set { m_allowNullInput = value; }
		}

		public string NullValuePrompt { get { return m_nullValuePrompt; } set { m_nullValuePrompt = value ?? ""; } }

		public bool NullValuePromptShowForEmptyValue { get { return m_nullValuePromptShowForEmptyValue; } set { m_nullValuePromptShowForEmptyValue = value; } }

		public MaskProperties Mask { get { return m_mask; } }

		/// <summary>Format of the value while the editor is not being edited.</summary>
		public FormatInfo DisplayFormat { get { return m_displayFormat; } }

		/// <summary>Format of the value while it is edited.</summary>
		public FormatInfo EditFormat { get { return m_editFormat; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new TextEdit(this);
		}

		/// <summary>The value as shown: with the numeric mask when it is the display format, else with DisplayFormat.</summary>
		public override string GetDisplayText(object value)
		{
			if (value == null || value is System.DBNull) return "";
			if (m_mask.IsNumeric && m_mask.UseMaskAsDisplayFormat) return m_mask.Format(value);
			if (m_displayFormat.FormatType != FormatType.None) return m_displayFormat.GetDisplayText(value);
			return base.GetDisplayText(value);
		}

		/// <summary>The value as shown while it is edited.</summary>
		internal string GetEditText(object value)
		{
			if (value == null || value is System.DBNull) return "";
			if (m_mask.IsNumeric) return m_mask.Format(value);
			if (m_editFormat.FormatType != FormatType.None) return m_editFormat.GetDisplayText(value);
			return base.GetDisplayText(value);
		}

		/// <summary>The value for text the user typed: a number under a numeric mask, else the text.</summary>
		internal virtual object ParseEditText(string text, object oldValue)
		{
			object v = m_mask.IsNumeric ? m_mask.Parse(text, oldValue) : (object)text;
			if (v == null && m_allowNullInput == DefaultBoolean.False) return oldValue;
			return v;
		}
	}
}
