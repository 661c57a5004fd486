/*
 * Adds line settings on top of the point style. PenStore.GetPen reads these to build pens: caps,
 * join, dash style, width and colour, plus the column names and width unit that can change them
 * per feature.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorData.Geometry;
using VectorData.Enums;

namespace GisRenderer.Style
{
	public class VectorStyle : PointStyle
	{
		public VectorStyle()
			: this(false)
		{
		}

		/// <summary>
		/// Defaults are round caps and join, pixel widths, colour and width taken from the "COLOR"
		/// and "LINE_WIDTH" columns at full opacity, and a 1-pixel black pen. A selection style
		/// gets a red pen instead.
		/// </summary>
		public VectorStyle(bool selection)
		{
			this.LineCapStart = System.Drawing.Drawing2D.LineCap.Round;
			this.LineCapEnd = System.Drawing.Drawing2D.LineCap.Round;
			this.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
			WidthType = WidthTypes.Pixels;
			UseColorFromColumn = "COLOR";
			UseLineWidthFromColumn = "LINE_WIDTH";

			UseColorFromColumnOpacity = 255;
			ForePenWidth = 1;
			ForePenColor = Color.Black;
			if (selection)
				ForePenColor = Color.Red;
		}

		/// <summary>
		/// Adds the colour, line-style and line-width columns to the base checks, compared without
		/// regard to case.
		/// </summary>
		public override bool IsImportantColumn(string columnName)
		{
			if (base.IsImportantColumn(columnName))
				return true;

			if (string.Equals(UseColorFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseLineStyleFromColumn, columnName, StringComparison.OrdinalIgnoreCase) ||
				string.Equals(UseLineWidthFromColumn, columnName, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// An exact, case-sensitive match with the colour column, then the base text-colour check.
		/// </summary>
		public override bool IsColorColumn(string columnName)
		{
			if (columnName == UseColorFromColumn)
				return true;

			return base.IsColorColumn(columnName);
		}

		public System.Drawing.Drawing2D.LineCap LineCapStart { get; set; }
		public System.Drawing.Drawing2D.LineCap LineCapEnd { get; set; }

		public System.Drawing.Drawing2D.LineJoin LineJoin { get; set; }


		public string UseLineStyleFromColumn { get; set; }

		/// <summary>
		/// With Meters, PenStore divides the width by the map's pixel size.
		/// </summary>
		public WidthTypes WidthType { get; set; }

		public float LineSymbolWidth { get; set; }

		public string LineSymbolFromFile { get; set; }


		public string UseLineWidthFromColumn { get; set; }

		public string UseColorFromColumn { get; set; }

		/// <summary>
		/// PenStore uses this as the alpha of colours read from the colour column.
		/// </summary>
		public int UseColorFromColumnOpacity { get; set; }

		public bool Outline { get; set; }

		/// <summary>
		/// 0 is DashStyle.Solid. PenStore casts other values to DashStyle.
		/// </summary>
		public int ForePenStyle { get; set; }

		/// <summary>
		/// ForePenStyle values: the numbers of System.Drawing.Drawing2D.DashStyle.
		/// </summary>
		public static class EPenStyle
		{
			public const int Solid = (int)System.Drawing.Drawing2D.DashStyle.Solid;
		}

		public float ForePenWidth { get; set; }

		public Color ForePenColor { get; set; }

		public Bitmap LineBitmap { get; set; }

		/// <summary>
		/// The vector part is copied only when the target is a VectorStyle. LineBitmap is cloned.
		/// Caps, join, LineSymbolWidth and LineSymbolFromFile stay as they are on the target.
		/// </summary>
		public override void CopyTo(IStyle style)
		{
			base.CopyTo(style);

			VectorStyle vs = style as VectorStyle;
			if (vs != null)
			{
				vs.ForePenColor = ForePenColor;
				vs.ForePenStyle = ForePenStyle;
				if (LineBitmap != null)
					vs.LineBitmap = LineBitmap.Clone() as Bitmap;
				vs.Outline = Outline;
				vs.ForePenWidth = ForePenWidth;
				vs.UseColorFromColumn = UseColorFromColumn;
				vs.UseColorFromColumnOpacity = UseColorFromColumnOpacity;
				vs.UseLineStyleFromColumn = UseLineStyleFromColumn;
				vs.UseLineWidthFromColumn = UseLineWidthFromColumn;
				vs.WidthType = WidthType;
			}
		}
	}
}
