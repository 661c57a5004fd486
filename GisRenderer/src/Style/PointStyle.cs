/*
 * Adds point drawing settings to the base style: a bitmap symbol with its offset, scale and
 * rotation, or a simple point with size and colours. A column can supply the rotation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VectorData.Geometry;
using VectorData.Enums;

namespace GisRenderer.Style
{
	public class PointStyle : AbstractStyle
	{
		/// <summary>
		/// Empty colours are the initial value for both simple point colours.
		/// </summary>
		public PointStyle()
		{
			SimplePointColor = Color.Empty;
			SimplePointFillColor = Color.Empty;
		}

		private WidthTypes m_symbolSizeType;
		public WidthTypes SymbolSizeType
		{
			get { return m_symbolSizeType; }
			set { m_symbolSizeType = value; }
		}

		/// <summary>
		/// Offset (0,0) and scale 1 leave the symbol unshifted and unscaled.
		/// </summary>
		private Point m_pointSymbolOffset = new Point(0,0);
		public Point PointSymbolOffset
		{
			get { return m_pointSymbolOffset; }
			set { m_pointSymbolOffset = value; }
		}

		public Bitmap PointSymbol { get; set; }

		public string PointSymbolFromFile { get; set; }

		public float PointSymbolPxMScale { get; set; }

		public int SimplePointPxSize { get; set; }

		public Color SimplePointColor { get; set; }

		public Color SimplePointFillColor { get; set; }

		private float m_pointSymbolScale = 1.0f;
		public float PointSymbolScale
		{
			get { return m_pointSymbolScale; }
			set { m_pointSymbolScale = value; }
		}

		public float PointSymbolRotation { get; set; }

		public string UseSymbolRotationFromColumn { get; set; }

		/// <summary>
		/// Extends the base check with the rotation column, also compared without regard to case.
		/// </summary>
		public override bool IsImportantColumn(string columnName)
		{
			if (base.IsImportantColumn(columnName))
				return true;

			if (string.Equals(UseSymbolRotationFromColumn, columnName, StringComparison.OrdinalIgnoreCase))
				return true;

			return false;
		}

		/// <summary>
		/// The point part is copied only when the target is a PointStyle. The bitmap is cloned.
		/// UseSymbolRotationFromColumn, SymbolSizeType and PointSymbolPxMScale stay as they are on
		/// the target.
		/// </summary>
		public override void CopyTo(IStyle style)
		{
			base.CopyTo(style);

			PointStyle ps = style as PointStyle;
			if (ps != null)
			{
				if (PointSymbol != null)
					ps.PointSymbol = PointSymbol.Clone() as Bitmap;
				ps.PointSymbolFromFile = PointSymbolFromFile;
				ps.PointSymbolOffset = PointSymbolOffset;
				ps.PointSymbolRotation = PointSymbolRotation;
				ps.PointSymbolScale = PointSymbolScale;
				ps.SimplePointPxSize = SimplePointPxSize;
				ps.SimplePointColor = SimplePointColor;
				ps.SimplePointFillColor = SimplePointFillColor;
			}

		}
	}
}
