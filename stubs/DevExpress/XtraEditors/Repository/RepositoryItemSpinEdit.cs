// Replacement for the DevExpress WinForms library, written from the project's callers.
// Settings of a SpinEdit: range (MinValue = MaxValue = 0 means no range), step, whole or
// fractional numbers.
using System;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal m_minValue, m_maxValue, m_increment = 1m;
		private bool m_isFloatValue = true;

		public decimal MinValue
		{
			get { return m_minValue; }
			set { m_minValue = value; OnPropertiesChanged(); }
		}

		public decimal MaxValue
		{
			get { return m_maxValue; }
			set { m_maxValue = value; OnPropertiesChanged(); }
		}

		/// <summary>Step of the spin buttons and arrow keys.</summary>
		public decimal Increment
		{
			get { return m_increment; }
			set { m_increment = value; OnPropertiesChanged(); }
		}

		/// <summary>False: only whole numbers.</summary>
		public bool IsFloatValue
		{
			get { return m_isFloatValue; }
			set { m_isFloatValue = value; OnPropertiesChanged(); }
		}

		internal bool HasRange { get { return m_minValue != 0m || m_maxValue != 0m; } }

		protected override BaseEdit CreateEditorCore()
		{
			return new SpinEdit(this);
		}

		/// <summary>The number as shown: DisplayFormat, else the numeric mask, else plain.</summary>
		public override string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return "";
			if (DisplayFormat.FormatType != FormatType.None && DisplayFormat.FormatString.Length > 0)
				return DisplayFormat.GetDisplayText(value);
			if (Mask.IsNumeric && Mask.EditMask.Length > 0) return Mask.Format(value);
			decimal d;
			try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
			catch (FormatException) { return Convert.ToString(value); }
			return d.ToString(m_isFloatValue ? "0.##########" : "0", CultureInfo.CurrentCulture);
		}

		/// <summary>The number in text (a percent format takes "50 %" as 0.5); null if it is none.</summary>
		internal decimal? ParseNumber(string text)
		{
			string t = (text ?? "").Trim();
			bool percent = DisplayFormat.FormatString.StartsWith("p", StringComparison.OrdinalIgnoreCase)
				&& DisplayFormat.FormatType != FormatType.None;
			NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
			if (t.Contains(nf.PercentSymbol)) { t = t.Replace(nf.PercentSymbol, "").Trim(); percent = true; }
			decimal d;
			if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out d)
				&& !decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
				return null;
			if (percent) d /= 100m;
			if (!m_isFloatValue) d = Math.Round(d);
			return d;
		}
	}
}
