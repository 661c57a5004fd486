/*
 * Polygon styles add fill and background brush settings to VectorStyle's pen settings, plus column
 * names from which fill colour, background colour and brush style can be read per feature. The
 * column checks add these names to the base checks, and CopyTo copies the base fields before the
 * polygon fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorData.Geometry;

namespace GisRenderer.Style
{
	/// <summary>
	/// Fill and background brush settings on top of the line settings. The selection variant uses a
	/// light salmon fill and a red outline.
	/// </summary>
	public class PolygonStyle : VectorStyle
	{
		public PolygonStyle()
			: this(false)
		{
		}

		/// <summary>
		/// The base VectorStyle() constructor runs first with selection false, so the red selection
		/// outline has to be set here.
		/// </summary>
		public PolygonStyle(bool selection)
		{
			SelectionStyle = selection;
			FillBrushStyle = 0;
			BackgroundBrushColor = Color.White;
			// Both column opacities default to fully opaque.
			UseFillColorFromColumnOpacity = 255;
			UseBgColorFromColumnOpacity = 255;
			FillBrushColor = Color.LightBlue;

			if (selection)
			{
				FillBrushColor = Color.LightSalmon;
				BackgroundBrushColor = Color.White;
				ForePenColor = Color.Red;
			}
		}

		/// <summary>
		/// Case-sensitive compare, unlike IsImportantColumn.
		/// </summary>
		public override bool IsColorColumn(string columnName)
		{
			// With ==, a null name matches any of these properties that is still null.
			if (columnName == UseBgColorFromColumn || columnName == UseFillColorFromColumn)
				return true;

			// The base check still covers the pen colour column, which defaults to COLOR.
			return base.IsColorColumn(columnName);
		}

		public override bool IsImportantColumn(string columnName)
		{
			if (base.IsImportantColumn(columnName))
				return true;

			// The base checks run first, so pen columns also count. Names here match regardless of
			// case, so "fill" matches a property set to "FILL".
			if (string.Equals(UseBrushStyleFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseBgColorFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseFillColorFromColumn, columnName, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}

			return false;
		}

		public Bitmap PolygonSymbol { get; set; }

		public string PolygonSymbolFromFile { get; set; }

		public string UseBrushStyleFromColumn { get; set; }

		public string UseBgColorFromColumn { get; set; }

		public string UseFillColorFromColumn { get; set; }

		public int UseFillColorFromColumnOpacity { get; set; }

		public int UseBgColorFromColumnOpacity { get; set; }

		public Color FillBrushColor { get; set; }

		public Color BackgroundBrushColor { get; set; }

		public int FillBrushStyle { get; set; }

		/// <summary>
		/// The symbol bitmap is cloned; the other fields are plain values or strings.
		/// </summary>
		public override void CopyTo(IStyle style)
		{
			base.CopyTo(style);

			PolygonStyle ps = style as PolygonStyle;
			// For a target that is not a PolygonStyle, only the base fields are copied.
			if (ps != null)
			{
				ps.BackgroundBrushColor = BackgroundBrushColor;
				ps.FillBrushColor = FillBrushColor;
				ps.FillBrushStyle = FillBrushStyle;
				ps.UseBgColorFromColumn = UseBgColorFromColumn;
				ps.UseBgColorFromColumnOpacity = UseBgColorFromColumnOpacity;
				ps.UseBrushStyleFromColumn = UseBrushStyleFromColumn;
				ps.UseFillColorFromColumn = UseFillColorFromColumn;
				ps.UseFillColorFromColumnOpacity = UseFillColorFromColumnOpacity;
				// With no source symbol, the target keeps its own symbol rather than being
				// cleared.
				if (PolygonSymbol != null)
					ps.PolygonSymbol = PolygonSymbol.Clone() as Bitmap;
				ps.PolygonSymbolFromFile = PolygonSymbolFromFile;
			}
		}
	}
}
