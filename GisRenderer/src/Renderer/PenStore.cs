/*
 * Builds the GDI+ pens used to draw features. Each pen attribute comes either from the line
 * geometry's own pen data or from the style. When the geometry's pen is not used, feature column
 * values and style rules may override colour, width and dash style. Widths given in meters are
 * converted to pixels. The inner cache then builds at most one Pen per distinct attribute
 * combination, and every caller with equal attributes shares that instance.
 */
using System;
using System.Collections.Generic;
using DataProvider.Features;
using System.Drawing;
using VectorData.Geometry;
using GisRenderer.Layer;
using GisRenderer.Style;
using VectorData.Enums;

namespace GisRenderer.Renderer
{
	public class PenStore
	{
		/// <summary>
		/// One cache per PenStore, so pens are shared only among calls on the same store.
		/// </summary>
		private PenCache m_penCache = new PenCache();

		#region Pens
		public Pen GetPen(ILayer layer, VectorStyle style, IFeatureDataRow feature, AbstractGeometry geometry, MapSpatial spatial)
		{
			AbstractLineGeometry.PenWrapperData pen = null;
			// The geometry's own pen applies only when there is a feature, the geometry is a line
			// with UsePen set, and the layer is not a selection layer. Selection layers always
			// draw with the style's pen.
			if (feature != null && geometry is AbstractLineGeometry
				 && (geometry as AbstractLineGeometry).PenWrapper.UsePen
				 && !layer.SelectionLayer)
				pen = (geometry as AbstractLineGeometry).PenWrapper;

			// Every attribute comes from the same source: all from the geometry's pen, or all from
			// the style.
			Color foreColor = pen != null ? pen.Color : style.ForePenColor;
			float foreWidth = pen != null ? pen.Width : style.ForePenWidth;
			int lineStyle = pen != null ? pen.DashType : style.ForePenStyle;
			WidthTypes lineType = pen != null ? (WidthTypes)pen.LineWidthType : style.WidthType;
			System.Drawing.Drawing2D.LineCap lineCapStart = pen != null ?
						pen.StartCap : style.LineCapStart; 
			System.Drawing.Drawing2D.LineCap lineCapEnd = pen != null ?
						pen.EndCap: style.LineCapEnd; 
			System.Drawing.Drawing2D.LineJoin lineJoin = pen != null ?
						pen.LineJoin : style.LineJoin; 

			// Column and rule overrides run only for style-derived pens. A geometry's own pen is
			// never altered here.
			if (feature != null && pen == null)
			{
				if (!string.IsNullOrEmpty(style.UseLineStyleFromColumn))
				{
					int dataLineStyle = layer.GetColumnValueInt(feature, style.UseLineStyleFromColumn, lineStyle);
					lineStyle = LineStyle.Check(dataLineStyle, lineStyle);
				}

				if (!string.IsNullOrEmpty(style.UseLineWidthFromColumn))
				{
					// The default of 0 plus the positive check keeps the style width when the
					// column is missing, zero or negative.
					float dataLineWidth = layer.GetColumnValueFloat(feature, style.UseLineWidthFromColumn, 0);
					if (dataLineWidth > 0)
						foreWidth = dataLineWidth;
				}

				if (!string.IsNullOrEmpty(style.UseColorFromColumn))
				{
					object val = layer.GetColumnValue(feature, style.UseColorFromColumn);
					if (val != null)
					{
						int opacity = style.UseColorFromColumnOpacity;
						// Only integer column values count. The unchecked cast keeps the low 32
						// bits as ARGB, and the alpha is then replaced by the style opacity. For
						// example, 0xFF0000 at opacity 255 gives opaque red.
						if (val is int || val is long)
							foreColor = Color.FromArgb(opacity, Color.FromArgb(unchecked((int)Convert.ToInt64(val))));
					}
				}

				// Rules run after the column colour, so an accepted OutlineColor rule wins over
				// the column.
				foreColor = GisRenderer.Rules.RuleEvaluator.GetColor(layer, feature, style, Rules.Rule.EValueType.OutlineColor, foreColor);

				int theStyle = Rules.RuleEvaluator.GetLineStyle(layer, feature, style);
				// GetLineStyle returns -1 when no rule applies. This range (Solid 0 to DashDotDot
				// 4) rejects -1 and Custom, so those keep the earlier style.
				if (theStyle >= (int)System.Drawing.Drawing2D.DashStyle.Solid && 
					theStyle <= (int)System.Drawing.Drawing2D.DashStyle.DashDotDot)
				{
					lineStyle = theStyle;
				}
			}

			// Meter widths become pixels: 2 m at a pixel size of 0.5 gives a width of 4.
			if (lineType == WidthTypes.Meters)
				foreWidth /= (float)spatial.PixelSize;

			return m_penCache.GetPen(lineStyle, foreColor, foreWidth, lineCapStart, lineCapEnd, lineJoin);
		}
		#endregion

		public Pen GetPen(int lineStyle, Color color, float width, 
			System.Drawing.Drawing2D.LineCap lineCapStart, System.Drawing.Drawing2D.LineCap lineCapEnd, 
			System.Drawing.Drawing2D.LineJoin lineJoin)
		{
			return m_penCache.GetPen(lineStyle, color, width, lineCapStart, lineCapEnd, lineJoin);
		}

		/// <summary>
		/// Solid dash (style 0), flat caps and round join.
		/// </summary>
		public Pen GetPen(Color color, float width)
		{
			return m_penCache.GetPen(0, color, width,
				System.Drawing.Drawing2D.LineCap.Flat, System.Drawing.Drawing2D.LineCap.Flat,
				System.Drawing.Drawing2D.LineJoin.Round);
		}

		#region inner class: PenCache
		class PenCache
		{
			private IDictionary<string, Pen> m_penCache = new Dictionary<string, Pen>();

			private long m_cnt;

			public Pen GetPen(int lineStyle, Color color, float width,
				System.Drawing.Drawing2D.LineCap lineCapStart, System.Drawing.Drawing2D.LineCap lineCapEnd, System.Drawing.Drawing2D.LineJoin lineJoin)
			{
				m_cnt++;
				
				// The key joins all six attributes. A solid black pen of width 1 with flat caps
				// and a round join gives "0: -16777216-1-Flat-Flat-Round".
				string key = string.Format("{2}: {0}-{1}-{3}-{4}-{5}", color.ToArgb().ToString(), width.ToString(), lineStyle.ToString(), 
					lineCapStart.ToString(), lineCapEnd.ToString(), lineJoin.ToString());

				if (!m_penCache.Keys.Contains(key))
				{
					Pen newPen = new Pen(color, width);
					newPen.LineJoin = lineJoin;
					newPen.StartCap = lineCapStart;
					newPen.EndCap = lineCapEnd;
					// 0 is Solid, which a new Pen already uses, so the dash style is set only for
					// other values.
					if (lineStyle != 0)
						newPen.DashStyle = (System.Drawing.Drawing2D.DashStyle)lineStyle;
					m_penCache.Add(key, newPen);
				}

				// Returns the cached instance, so callers must not change it.
				return m_penCache[key];
			}
		}
		#endregion

	}
}
