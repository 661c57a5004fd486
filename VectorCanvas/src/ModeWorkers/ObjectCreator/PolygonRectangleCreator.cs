/*
 * Draws an axis-aligned rectangle from an anchor corner to a free opposite corner. It reuses the
 * square creator's click handling and its SetFinalPointInner, which builds the four-corner polygon
 * from the anchor Point. SetFinalPoint takes the cursor as the opposite corner unchanged and
 * reports width and height to two columns. SetSize reverses that, turning typed sizes back into a
 * corner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorData.Geometry;
using VectorCanvas.Forms;
using VectorCanvas.Properties;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	/// <summary>
	/// Класс, который создает прямоугольники (XPolygon)
	/// Левая кнопка делает первый угол
	/// После - при движении мыши - получается противоположный угол
	/// </summary>
	class PolygonRectangleCreator : PolygonSquareCreator
	{
		#region Визуализация среды добавления и редактирования полигонов
		private FCreatorParameters.ColumnValue m_columnHelperWidth;
		private FCreatorParameters.ColumnValue m_columnHelperHeight;

		internal PolygonRectangleCreator()
		{
			m_columnHelperWidth = new FCreatorParameters.ColumnValue(ResourceText.col_width_hk, ResourceText.col_width, SetWidth, typeof(double));
			m_columnHelperHeight = new FCreatorParameters.ColumnValue(ResourceText.col_height_hk, ResourceText.col_height, SetHeight, typeof(double));
		}

		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[] { m_columnHelperWidth, m_columnHelperHeight };
		}

		#region Определение видимости среды редактирования

		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.PolygonRectangle; }
		}
		#endregion Определение видимости среды редактирования
		#endregion Визуализация среды добавления и редактирования полигонов

		#region Добавление

		/// <summary>
		/// Unlike the square version, the cursor is not forced to equal sides. With anchor (0, 10)
		/// and cursor (4, 7), width is 4 and height 3; height is positive when the corner lies
		/// below the anchor.
		/// </summary>
		protected override void SetFinalPoint(XCoordinate wPoint)
		{
			if (ObjectDataHolder.Point != null)
			{
				base.SetFinalPointInner(wPoint);
				m_columnHelperHeight.ValueChangedCallback(ObjectDataHolder.Point.Y - wPoint.Y);
				m_columnHelperWidth.ValueChangedCallback(wPoint.X - ObjectDataHolder.Point.X);
			}
		}

		/// <summary>
		/// Both setters ignore their argument and let SetSize read both columns, so the other
		/// dimension is kept.
		/// </summary>
		internal void SetWidth(object value)
		{
			SetSize();
		}

		internal void SetHeight(object value)
		{
			SetSize();
		}

		internal void SetSize()
		{
			double width = Convert.ToDouble(m_columnHelperWidth.GetRowValue());
			double height = Convert.ToDouble(m_columnHelperHeight.GetRowValue());
			// This is the inverse of SetFinalPoint: width 4 and height 3 from anchor (0, 10) give
			// the corner (4, 7).
			SetFinalPointInner(new XCoordinate(ObjectDataHolder.Point.X + width, ObjectDataHolder.Point.Y - height));
			ParentWorker.Canvas.Refresh();
		}
		#endregion Добавление
	}
}
