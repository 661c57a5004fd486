using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorCanvas.Forms;
using VectorCanvas.Properties;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	/// <summary>
	/// Класс, который создает полигоны
	/// Левая кнопка делает следующую точку
	/// </summary>
	class PolygonCreator : AbstractCreator
	{
		/// <summary>
		/// Side-panel rows for the rubber-band vertex: X and Y of the last vertex, plus angle and
		/// length of the last segment.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperX;
		private FCreatorParameters.ColumnValue m_columnHelperY;
		/// <summary>
		/// This row holds the segment angle, not a radius; SetAngleValue and SetLengthValue read it
		/// back to rebuild the last vertex.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperRadius;
		private FCreatorParameters.ColumnValue m_columnHelperLength;

		public PolygonCreator()
		{
			m_columnHelperX = new FCreatorParameters.ColumnValue("x", "X:", SetXValue, typeof(double));
			m_columnHelperY = new FCreatorParameters.ColumnValue("y", "Y:", SetYValue, typeof(double));
			m_columnHelperRadius = new FCreatorParameters.ColumnValue(ResourceText.col_angle_hk, ResourceText.col_angle, SetAngleValue, typeof(double));
			m_columnHelperLength = new FCreatorParameters.ColumnValue(ResourceText.col_length_hk, ResourceText.col_length, SetLengthValue, typeof(double));
		}

		#region Визуализация среды добавления и редактирования полигонов

		/// <summary>
		/// Row order here is the order the rows are shown in the side panel.
		/// </summary>
		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[] { m_columnHelperX, m_columnHelperY, m_columnHelperRadius, m_columnHelperLength };
		}

		#region Определение видимости среды редактирования

		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.Polygon; }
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
			//--мы еще не добавляли объект. Нужно создать его
			if (ObjectDataHolder.Polygon == null)
			{
				// The first click creates the polygon and opens the side panel; the same click
				// still falls through and adds the first vertex below.
				ObjectDataHolder.Polygon = new VectorData.Geometry.XPolygon();
				ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
			}
			else if (ObjectDataHolder.IsLastTmpPoint && ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count > 0)
			{
				// The click fixes the rubber-band position: the temporary vertex is dropped and
				// the clicked point is added as a permanent vertex in its place.
				ObjectDataHolder.IsLastTmpPoint = false;
				ObjectDataHolder.Polygon.ExteriorRing.Vertices.RemoveAt(ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1);
			}
			//--добавляем конечную точку
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(e.WorldPoint);
		}

		/// <summary>
		/// Хэндлер движения мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseMove(object sender, CreatorMouseEventArgs e)
		{
			if (ObjectDataHolder.Polygon != null)
			{
				// Every move replaces the temporary last vertex, so the ring always holds the
				// fixed vertices plus one trailing preview vertex.
				SetFinalPoint(e.WorldPoint);
			}
		}

		/// <summary>
		/// Удаляет временную точку при завершении создания
		/// </summary>
		protected override void FinishCreation()
		{
			// Only the trailing preview vertex is removed, so the finished ring holds just the
			// clicked points.
			if (ObjectDataHolder.Adding && ObjectDataHolder.IsLastTmpPoint)
				ObjectDataHolder.Polygon.ExteriorRing.Vertices.RemoveAt(ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1);
		}

		protected override bool IsMultipoint
		{
			get { return true; }
		}

		/// <summary>
		/// Определяет последнюю точку для обработки
		/// </summary>
		/// <param name="coord">Последняя точка</param>
		private void SetFinalPoint(VectorData.Geometry.XCoordinate coord)
		{
			// Keeps at most one temporary vertex at the end: the old preview is removed before the
			// new one is added.
			if (ObjectDataHolder.IsLastTmpPoint)
				ObjectDataHolder.Polygon.ExteriorRing.Vertices.RemoveAt(ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1);
			ObjectDataHolder.Polygon.ExteriorRing.Vertices.Add(coord);
			ObjectDataHolder.IsLastTmpPoint = true;
			// Angle and length need a previous vertex; with only one vertex just X and Y are
			// updated.
			if (ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 2];
				m_columnHelperRadius.ValueChangedCallback(GetAngleDeg(prv, crt));
				m_columnHelperLength.ValueChangedCallback(prv.Distance(crt));
			}
			m_columnHelperX.ValueChangedCallback(coord.X);
			m_columnHelperY.ValueChangedCallback(coord.Y);
		}

		/// <summary>
		/// Среда редактирования была вызвана кнопкой. Пользователь нажал ОК в среде редактирования
		/// </summary>
		internal override void ObjectCreationFinishedPoint()
		{
			//--На всякий случай убедимся в том, что временная точка действительная
			if (ObjectDataHolder.IsLastTmpPoint && ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count > 0)
				ObjectDataHolder.IsLastTmpPoint = false;

			//--Устанавливаем последнюю точку
			SetFinalPoint(new VectorData.Geometry.XCoordinate(ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1]));

			//--Закончили работу со слоем. Перерисуем
			ParentWorker.Canvas.Refresh();
		}

		public void SetXValue(object value)
		{
			// Edits a copy of the current end vertex and sends it through SetFinalPoint, which
			// drops the old preview and appends the copy.
			VectorData.Geometry.XCoordinate coord = new VectorData.Geometry.XCoordinate(ObjectDataHolder.Polygon.ExteriorRing.EndPoint);
			coord.X = Convert.ToDouble(value);
			SetFinalPoint(coord);
			ParentWorker.Canvas.Refresh();
		}

		public void SetYValue(object value)
		{
			VectorData.Geometry.XCoordinate coord = new VectorData.Geometry.XCoordinate(ObjectDataHolder.Polygon.ExteriorRing.EndPoint);
			coord.Y = Convert.ToDouble(value);
			SetFinalPoint(coord);
			ParentWorker.Canvas.Refresh();
		}

		public void SetAngleValue(object value)
		{
			// Rebuilds the last vertex from the previous one: it is placed at the stored length
			// along +X and then rotated by the angle. For example, previous (0,0), length 10,
			// angle 90 gives roughly (0,10) if Rotate turns counter-clockwise in degrees.
			if (ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 2];
				crt.X = prv.X + Convert.ToDouble(m_columnHelperLength.GetRowValue());
				crt.Y = prv.Y;
				crt.Rotate(prv, Convert.ToDouble(value));
				ParentWorker.Canvas.Refresh();
			}
		}

		/// <summary>
		/// Same construction as SetAngleValue, but the length comes from the edited value and the
		/// angle from the stored row.
		/// </summary>
		public void SetLengthValue(object value)
		{
			if (ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Polygon.ExteriorRing.Vertices[ObjectDataHolder.Polygon.ExteriorRing.Vertices.Count - 2];
				crt.X = prv.X + Convert.ToDouble(value);
				crt.Y = prv.Y;
				crt.Rotate(prv, Convert.ToDouble(m_columnHelperRadius.GetRowValue()));
				ParentWorker.Canvas.Refresh();
			}
		}
		#endregion Добавление
	}
}
