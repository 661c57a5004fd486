// Replacement for the DevExpress WinForms library, written from the project's callers.
// A column filter string, as the code writes it ("[Id] in (3u,7u)") or as the auto filter row
// builds it ("[Name] like 'ab%'"), read into a test on one row. Understood forms:
//   [Field] in (c1, c2, ...)     [Field] = c     [Field] like 'pattern'   (% any text, _ one character)
// Constants are numbers (with an optional type suffix such as u, L, m, f, d) or 'quoted text'.
// Numbers compare by value whatever their type; text compares case-insensitively.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraGrid.Internal
{
	internal sealed class RowCriteria
	{
		private readonly string m_field;
		private readonly string m_op;
		private readonly List<object> m_constants = new List<object>();
		private Regex m_like;

		private RowCriteria(string field, string op)
		{
			m_field = field;
			m_op = op;
		}

		/// <summary>The field the criteria tests.</summary>
		public string Field { get { return m_field; } }

		/// <summary>The criteria of a filter string; throws FormatException on a form it does not know.</summary>
		public static RowCriteria Parse(string text)
		{
			Match m = Regex.Match(text ?? "", @"^\s*\[([^\]]+)\]\s*(in|=|like)\s*(.*?)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (!m.Success) throw new FormatException("Unsupported filter: " + text);
			RowCriteria c = new RowCriteria(m.Groups[1].Value, m.Groups[2].Value.ToLowerInvariant());
			string rest = m.Groups[3].Value;
			if (c.m_op == "in")
			{
				if (!rest.StartsWith("(") || !rest.EndsWith(")")) throw new FormatException("Unsupported filter: " + text);
				foreach (string part in SplitList(rest.Substring(1, rest.Length - 2)))
					c.m_constants.Add(ParseConstant(part));
			}
			else
			{
				c.m_constants.Add(ParseConstant(rest));
				if (c.m_op == "like")
				{
					string pattern = Convert.ToString(c.m_constants[0], CultureInfo.InvariantCulture);
					StringBuilder sb = new StringBuilder("^");
					foreach (char ch in pattern)
					{
						if (ch == '%') sb.Append(".*");
						else if (ch == '_') sb.Append('.');
						else sb.Append(Regex.Escape(ch.ToString()));
					}
					sb.Append('$');
					c.m_like = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
				}
			}
			return c;
		}

		/// <summary>True when the row whose Field holds value passes.</summary>
		public bool Fits(object value)
		{
			if (value is DBNull) value = null;
			if (m_op == "like")
				return value != null && m_like.IsMatch(Convert.ToString(value, CultureInfo.CurrentCulture));
			foreach (object c in m_constants)
				if (AreEqual(value, c)) return true;
			return false;
		}

		private static bool AreEqual(object value, object constant)
		{
			if (value == null || constant == null) return value == null && constant == null;
			if (IsNumber(value) && IsNumber(constant))
			{
				try { return Convert.ToDecimal(value, CultureInfo.InvariantCulture) == Convert.ToDecimal(constant, CultureInfo.InvariantCulture); }
				catch (OverflowException) { return Convert.ToDouble(value, CultureInfo.InvariantCulture) == Convert.ToDouble(constant, CultureInfo.InvariantCulture); }
			}
			return string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), Convert.ToString(constant, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

		private static bool IsNumber(object o)
		{
			return o is byte || o is sbyte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong
				|| o is float || o is double || o is decimal;
		}

		private static IEnumerable<string> SplitList(string list)
		{
			List<string> parts = new List<string>();
			StringBuilder sb = new StringBuilder();
			bool quoted = false;
			foreach (char ch in list)
			{
				if (ch == '\'') quoted = !quoted;
				if (ch == ',' && !quoted)
				{
					parts.Add(sb.ToString());
					sb.Length = 0;
				}
				else sb.Append(ch);
			}
			if (sb.ToString().Trim().Length > 0 || parts.Count > 0) parts.Add(sb.ToString());
			return parts;
		}

		private static object ParseConstant(string text)
		{
			string s = text.Trim();
			if (s.Length >= 2 && s[0] == '\'' && s[s.Length - 1] == '\'')
				return s.Substring(1, s.Length - 2).Replace("''", "'");
			if (string.Equals(s, "true", StringComparison.OrdinalIgnoreCase)) return true;
			if (string.Equals(s, "false", StringComparison.OrdinalIgnoreCase)) return false;
			if (string.Equals(s, "null", StringComparison.OrdinalIgnoreCase)) return null;
			string digits = s.TrimEnd('u', 'U', 'l', 'L', 'm', 'M', 'f', 'F', 'd', 'D');
			decimal d;
			if (decimal.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
			throw new FormatException("Unsupported constant: " + text);
		}

		/// <summary>The filter string matching values that begin with text (used by the auto filter row).</summary>
		public static string BeginsWith(string field, string text)
		{
			return "[" + field + "] like '" + text.Replace("'", "''") + "%'";
		}
	}
}
