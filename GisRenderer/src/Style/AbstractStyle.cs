/*
 * Base style shared by point and vector styles. It holds label text settings, the list of
 * conditional rules and the geometry types the style applies to. It also owns a brush and a font,
 * which Dispose releases and CopyTo clones into the target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorData.Geometry;
using VectorData.Enums;
using GisRenderer.Rules;

namespace GisRenderer.Style
{
	public abstract class AbstractStyle : IStyle, IDisposable
	{
/// <summary>
/// Set only through derived classes or CopyTo.
/// </summary>
public bool SelectionStyle { get; protected set; }
		/// <summary>
		/// Uses exact, case-sensitive equality, unlike IsImportantColumn, which ignores case.
		/// </summary>
		public virtual bool IsColorColumn(string columnName)
		{
			return UseTextColorFromColumn == columnName;
		}

		public AbstractStyle()
		{
			// Rules are on by default, with an empty list, 10-pixel text and blue sans-serif text.
			UseRules = true;
			Rules = new List<Rule>();
			UseTextFontSizeFromColumnType = WidthTypes.Pixels;
			TextHeight = 10;
			TextHeightType = WidthTypes.Pixels;
			TextBrush = new SolidBrush(Color.Blue);
			TextFont = new Font(FontFamily.GenericSansSerif, 10);
			ApplicableTo = new List<AbstractGeometry.EGeometryType>();

			TextBorderColor = Color.Black;
			TextBackgroundColor = Color.Yellow;
		}

		/// <summary>
		/// A column counts as important when any text setting or any rule refers to it, compared
		/// without regard to case.
		/// </summary>
		public virtual bool IsImportantColumn(string columnName)
		{
			if (string.Equals(UseTextAngleFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseTextColorFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseTextFontSizeFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseTextFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseTextAlignmentFromColumn, columnName, StringComparison.OrdinalIgnoreCase)
				)
				return true;

			foreach (Rule rule in Rules)
			{
				if (rule.ColumnName.Equals(columnName, StringComparison.OrdinalIgnoreCase))
					return true;
			}

			return false;
		}



		#region IStyle Members

		public string Name { get; set; }

		public IList<AbstractGeometry.EGeometryType> ApplicableTo { get; private set; }

		/// <summary>
		/// An empty ApplicableTo list means the style applies to every geometry type.
		/// </summary>
		public bool IsApplicableFor(AbstractGeometry.EGeometryType type)
		{
			if (ApplicableTo.Count == 0)
				return true;

			return ApplicableTo.Contains(type);
		}

		public bool UseRules { get; set; }

		public IList<Rule> Rules { get; private set; }

		public WidthTypes UseTextFontSizeFromColumnType { get; set; }

		public string UseTextFromColumn { get; set; }

		public string UseTextAngleFromColumn { get; set; }

		public string UseTextAlignmentFromColumn { get; set; }

		public string UseTextFontSizeFromColumn { get; set; }

		public string UseTextColorFromColumn { get; set; }

		public int TextAlignment { get; set; }

		public WidthTypes TextHeightType { get; set; }

		public Font TextFont { get; set; }

		public Brush TextBrush { get; set; }

		public float TextHeight { get; set; }

		/// <summary>
		/// The target must be an AbstractStyle. The brush and font are cloned so that each style
		/// can dispose its own. Rules are cloned and appended, keeping any the target already has.
		/// UseRules, ApplicableTo and TextAlignment stay as they are on the target.
		/// </summary>
		public virtual void CopyTo(IStyle style)
		{
			AbstractStyle s = style as AbstractStyle;
			if (TextBrush != null)
				s.TextBrush = TextBrush.Clone() as Brush;
			if (TextFont != null)
				s.TextFont = TextFont.Clone() as Font;
			s.Name = Name;
			s.TextHeight = TextHeight;
			s.TextHeightType = TextHeightType;
			s.UseTextAngleFromColumn = UseTextAngleFromColumn;
			s.UseTextAlignmentFromColumn = UseTextAlignmentFromColumn;
			s.UseTextColorFromColumn = UseTextColorFromColumn;
			s.UseTextFontSizeFromColumn = UseTextFontSizeFromColumn;
			s.UseTextFontSizeFromColumnType = UseTextFontSizeFromColumnType;
			s.UseTextFromColumn = UseTextFromColumn;
			s.SelectionStyle = SelectionStyle;

			s.TextBorder = TextBorder;
			s.TextBorderColor = TextBorderColor;
			s.TextBackgroundColor = TextBackgroundColor;
			s.TextBackgroundShadow = TextBackgroundShadow;

			foreach (Rule rule in Rules)
			{
				Rule clone = rule.Clone() as Rule;
				s.Rules.Add(clone);
			}
		}

		public bool TextBorder { get; set; }
		public Color TextBorderColor { get; set; }

		public Color TextBackgroundColor { get; set; }
		public bool TextBackgroundShadow { get; set; }

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases the brush and font this style owns. A style that shares them with another would
		/// dispose them for both.
		/// </summary>
		public void Dispose()
		{
			if (TextBrush != null)
				TextBrush.Dispose();
			if (TextFont != null)
				TextFont.Dispose();
		}

		#endregion
	}
}
