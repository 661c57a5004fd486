// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of a CheckEdit: caption, check box or radio button look, radio group (check editors of
// one parent with the same RadioGroupIndex >= 0 exclude each other), glyph side, texts of the states.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemCheckEdit : RepositoryItem
	{
		private string m_caption = "";
		private CheckStyles m_checkStyle = CheckStyles.Standard;
		private int m_radioGroupIndex = -1;
		private bool m_autoWidth;
		private HorzAlignment m_glyphAlignment = HorzAlignment.Default;
		private object m_displayValueChecked, m_displayValueGrayed, m_displayValueUnchecked;

		public string Caption
		{
			get { return m_caption; }
			set { m_caption = value ?? ""; OnPropertiesChanged(); }
		}

		/// <summary>Standard draws a check box, any other style a radio button.</summary>
		public CheckStyles CheckStyle
		{
			get { return m_checkStyle; }
			set { m_checkStyle = value; OnPropertiesChanged(); }
		}

		/// <summary>-1: independent; otherwise checking the editor unchecks the others of its group.</summary>
		public int RadioGroupIndex
		{
			get { return m_radioGroupIndex; }
			set { m_radioGroupIndex = value; OnPropertiesChanged(); }
		}

		/// <summary>The editor's width follows its caption.</summary>
		public bool AutoWidth
		{
			get { return m_autoWidth; }
			set { m_autoWidth = value; OnPropertiesChanged(); }
		}

		/// <summary>Side of the check mark: Far puts it right of the caption, Center alone in the middle.</summary>
		public HorzAlignment GlyphAlignment
		{
			get { return m_glyphAlignment; }
			set { m_glyphAlignment = value; OnPropertiesChanged(); }
		}

		/// <summary>Text shown for a checked value where the value is shown as text (grids).</summary>
		public object DisplayValueChecked { get { return m_displayValueChecked; } set { m_displayValueChecked = value; } }
		public object DisplayValueGrayed { get { return m_displayValueGrayed; } set { m_displayValueGrayed = value; } }
		public object DisplayValueUnchecked { get { return m_displayValueUnchecked; } set { m_displayValueUnchecked = value; } }

		internal bool IsRadio { get { return m_checkStyle != CheckStyles.Standard || m_radioGroupIndex >= 0; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new CheckEdit(this);
		}

		/// <summary>The DisplayValue* text of the state value stands for (true, false, or none: grayed).</summary>
		public override string GetDisplayText(object value)
		{
			object shown;
			if (value is bool) shown = (bool)value ? m_displayValueChecked : m_displayValueUnchecked;
			else shown = m_displayValueGrayed;
			return shown != null ? shown.ToString() : base.GetDisplayText(value);
		}
	}
}
