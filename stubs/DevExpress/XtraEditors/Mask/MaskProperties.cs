// Replacement for the DevExpress WinForms library, written from the project's callers.
// Input mask of a text editor. The project uses MaskType.None (free text) and MaskType.Numeric,
// whose EditMask is a .NET numeric format string ("n2", "n0", "f3"...): the editor then takes only
// a number, formats the shown value with EditMask and keeps a number as its EditValue.
using System;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType
	{
		None,
		Numeric
	}

	public enum AutoCompleteType
	{
		Default,
		None
	}

	public partial class MaskProperties
	{
		private MaskType m_maskType = MaskType.None;
		private string m_editMask = "";
		private AutoCompleteType m_autoComplete = AutoCompleteType.Default;
		private bool m_beepOnError, m_ignoreMaskBlank = true, m_saveLiteral = true, m_showPlaceHolders = true, m_useMaskAsDisplayFormat;
		private char m_placeHolder = '_';

		/// <summary>Raised when the mask type or mask changes.</summary>
		internal event EventHandler Changed;

		public MaskType MaskType
		{
			get { return m_maskType; }
			set { m_maskType = value; OnChanged(); }
		}

		public string EditMask
		{
			get { return m_editMask; }
			set { m_editMask = value ?? ""; OnChanged(); }
		}

		public AutoCompleteType AutoComplete { get { return m_autoComplete; } set { m_autoComplete = value; } }
		public bool BeepOnError { get { return m_beepOnError; } set { m_beepOnError = value; } }
		public bool IgnoreMaskBlank { get { return m_ignoreMaskBlank; } set { m_ignoreMaskBlank = value; } }
		public char PlaceHolder { get { return m_placeHolder; } set { m_placeHolder = value; } }
		public bool SaveLiteral { get { return m_saveLiteral; } set { m_saveLiteral = value; } }
		public bool ShowPlaceHolders { get { return m_showPlaceHolders; } set { m_showPlaceHolders = value; } }

		/// <summary>The value is shown formatted with EditMask also when the editor is not focused.</summary>
		public bool UseMaskAsDisplayFormat
		{
			get { return m_useMaskAsDisplayFormat; }
			set { m_useMaskAsDisplayFormat = value; OnChanged(); }
		}

		internal bool IsNumeric { get { return m_maskType == MaskType.Numeric; } }

		private void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>True if the typed character may go into a numeric field (digits, separators, sign).</summary>
		internal bool AcceptsChar(char c)
		{
			if (!IsNumeric || char.IsControl(c) || char.IsDigit(c)) return true;
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			string s = c.ToString();
			if (s == nf.NegativeSign || s == nf.PositiveSign) return true;
			if (IsInteger) return false;
			return s == nf.NumberDecimalSeparator || s == nf.NumberGroupSeparator || c == '.' || c == ',';
		}

		/// <summary>A mask like "n0" or "d" takes whole numbers only.</summary>
		private bool IsInteger
		{
			get
			{
				string m = m_editMask.Trim();
				if (m.Length == 0) return false;
				if (m.Length <= 3 && "dD".IndexOf(m[0]) >= 0) return true;
				if (m.Length >= 2 && "nNfF".IndexOf(m[0]) >= 0 && m.Substring(1) == "0") return true;
				return m.IndexOf('.') < 0 && m.IndexOfAny(new[] { '#', '0' }) >= 0 && m.IndexOfAny("nNfFeEgGcCpP".ToCharArray()) < 0;
			}
		}

		/// <summary>The number typed in text (null when empty or not a number); kept in the type of the old value.</summary>
		internal object Parse(string text, object oldValue)
		{
			decimal d;
			string t = (text ?? "").Trim();
			if (t.Length == 0) return null;
			if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
				&& !decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
				return oldValue;
			if (oldValue != null && !(oldValue is decimal) && oldValue is IConvertible && !(oldValue is string))
			{
				try { return Convert.ChangeType(d, oldValue.GetType(), CultureInfo.InvariantCulture); }
				catch (OverflowException) { return oldValue; }
			}
			return d;
		}

		/// <summary>value formatted with the mask.</summary>
		internal string Format(object value)
		{
			IFormattable f = value as IFormattable;
			if (f == null || m_editMask.Length == 0) return Convert.ToString(value);
			try { return f.ToString(m_editMask, CultureInfo.CurrentCulture); }
			catch (FormatException) { return Convert.ToString(value); }
		}
	}
}
