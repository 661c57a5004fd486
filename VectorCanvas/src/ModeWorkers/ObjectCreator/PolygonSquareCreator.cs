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
	/// Класс, который создает квадраты (XPolygon)
	/// Левая кнопка делает угол
	/// После - при движении мыши - получается длина стороны квадрата
	/// </summary>
	class PolygonSquareCreator : AbstractCreator
	{
		#region Визуализация среды добавления и редактирования полигонов
		/// <summary>
		/// A single row holds the side length; its sign follows the drag direction.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperSize;

		internal PolygonSquareCreator()
		{
			m_columnHelperSize = new FCreatorParameters.ColumnValue(ResourceText.col_size_hk, ResourceText.col_size, SetSize, typeof(double));
		}
		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[] { m_columnHelperSize };
		}

		#region Определение видимости среды редактирования

		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.PolygonSquare; }
		}

		#endregion Определение видимости среды редактирования

		#endregion Визуализация среды добавления и редактирования полигонов

		#region Добавление

		/// <summary>
		/// Хэндлер нажатия мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseDown(object sender, CreatorMouseEventArgs e)
		{
			//--мы еще не добавляли объект. Нужно создать квадрат
			if (ObjectDataHolder.Polygon == null)
			{
				// The first click stores only the anchor corner; the polygon itself is built on
				// mouse moves.
				ObjectDataHolder.Point = new XPoint(e.WorldPoint);
				ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
			}
			else
			{
				// The second click recomputes the square at the click position and finishes.
				SetFinalPoint(e.WorldPoint);
				ObjectCreationFinished();
			}
		}

		/// <summary>
		/// Хэндлер движения мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseMove(object sender, CreatorMouseEventArgs e)
		{
			SetFinalPoint(e.WorldPoint);
		}

		protected virtual void SetFinalPoint(XCoordinate wPoint)
		{
			// The Y offset is forced to equal the X offset in size, with its sign following the
			// drag. For example, anchor (0,0) and cursor (5,-2) give (5,-5); cursor (-5,3) gives
			// (-5,5).
			if (ObjectDataHolder.Point != null)
			{
				//--Определяем знак перемешения (влево, вверх, вниз, вправо)
				VectorData.Geometry.XCoordinate pointMove = new XCoordinate(wPoint.X, ObjectDataHolder.Point.Y
					+ (((wPoint.X > ObjectDataHolder.Point.X) ? -1 : 1)
					* ((wPoint.Y < ObjectDataHolder.Point.Y) ? -1 : 1)
					* (ObjectDataHolder.Point.X - wPoint.X)));
				SetFinalPointInner(pointMove);
			}
		}

		protected virtual void SetFinalPointInner(XCoordinate wPoint)
		{
			//--Создаём новый полигон
			ObjectDataHolder.Polygon = new XPolygon();
			//--Добавили начальную координату
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(new XCoordinate(ObjectDataHolder.Point.Coordinate));
			// The four corners are anchor, same Y as the anchor at the opposite X, opposite
			// corner, and same X as the anchor at the opposite Y; FixCCW then sets the winding.
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(new XCoordinate(wPoint.X, ObjectDataHolder.Point.Y));
			//--Добавляем противоположную координату
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(wPoint);
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(new XCoordinate(ObjectDataHolder.Point.X, wPoint.Y));
			ObjectDataHolder.Polygon.FixCCW();
			// Reports the Y difference as the size, so a square dragged downward shows a positive
			// size.
			m_columnHelperSize.ValueChangedCallback(ObjectDataHolder.Point.Y - wPoint.Y);
		}

		internal void SetSize(object value)
		{
			double helper = Convert.ToDouble(value);
			// A positive size puts the opposite corner right of and below the anchor.
			SetFinalPointInner(new XCoordinate(new XCoordinate(ObjectDataHolder.Point.X + helper, ObjectDataHolder.Point.Y - helper)));
			ParentWorker.Canvas.Refresh();
		}
		#endregion Добавление
	}
}
