// Replacement for the DevExpress WinForms library, written from the project's callers.
// Says how a value is turned into display text: FormatType picks numeric/custom formatting,
// FormatString is the .NET format string, Format an optional format provider.
using System;

namespace DevExpress.Utils
{
	public partial class FormatInfo
	{
		private FormatType m_formatType = FormatType.None;
		private string m_formatString = "";
		private IFormatProvider m_format;

		public FormatType FormatType
		{
			get { return m_formatType; }
			set { m_formatType = value; }
		}

		public string FormatString
		{
			get { return m_formatString; }
			set { m_formatString = value ?? ""; }
		}

		public IFormatProvider Format
		{
			get { return m_format; }
			set { m_format = value; }
		}

		/// <summary>The value formatted as this info says; null shows as the empty string.</summary>
		public string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return "";
			if (m_formatType == FormatType.None || m_formatString.Length == 0)
				return Convert.ToString(value, m_format);
			if (m_formatType == FormatType.Numeric && value is string)
			{
				double d;
				if (double.TryParse((string)value, System.Globalization.NumberStyles.Float, m_format, out d))
					value = d;
			}
			IFormattable f = value as IFormattable;
			if (f != null)
			{
				try { return f.ToString(m_formatString, m_format); }
				catch (FormatException) { }
			}
			if (m_formatString.Contains("{0"))
				return string.Format(m_format, m_formatString, value);
			return Convert.ToString(value, m_format);
		}
	}
}
