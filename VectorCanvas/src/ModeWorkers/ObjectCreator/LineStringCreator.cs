/*
 * Builds a polyline from canvas clicks while a temporary preview vertex follows the mouse. A mouse
 * down fixes a vertex in place of the preview. A mouse move swaps in a new trailing preview
 * through SetFinalPoint, and FinishCreation drops that preview before creation ends. SetFinalPoint
 * also feeds X, Y, angle and length of the last segment to four helper columns, whose setter
 * delegates write typed values back into the end vertex. Snapped clicks are recorded in a
 * coordinate-to-source dictionary kept in the line's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorCanvas.Forms;
using VectorCanvas.Properties;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	class LineStringCreator : AbstractCreator
	{
		/// <summary>
		/// Each column is paired with one of this class's setters and is also fed the current value
		/// by SetFinalPoint.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperX;
		private FCreatorParameters.ColumnValue m_columnHelperY;
		/// <summary>
		/// This column carries the segment angle from GetAngleDeg, and SetLengthValue reads it back
		/// to keep the direction.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperRadius;
		private FCreatorParameters.ColumnValue m_columnHelperLength;

		public LineStringCreator()
		{
			m_columnHelperX = new FCreatorParameters.ColumnValue("x", "X:", SetXValue, typeof(double));
			m_columnHelperY = new FCreatorParameters.ColumnValue("y", "Y:", SetYValue, typeof(double));
			m_columnHelperRadius = new FCreatorParameters.ColumnValue(ResourceText.col_angle_hk, ResourceText.col_angle, SetAngleValue, typeof(double));
			m_columnHelperLength = new FCreatorParameters.ColumnValue(ResourceText.col_length_hk, ResourceText.col_length, SetLengthValue, typeof(double));
		}

		#region Визуализация среды добавления и редактирования полигонов

		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[]{m_columnHelperX, m_columnHelperY
			, m_columnHelperRadius, m_columnHelperLength};
		}

		#region Определение видимости среды редактирования

		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.Line; }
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
			if (ObjectDataHolder.Line == null)
			{
				// On the first click an empty line is started, and the click point is then added
				// below as its first vertex.
				ObjectDataHolder.Line = new VectorData.Geometry.XLineString();
				ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
			}
			else if (ObjectDataHolder.IsLastTmpPoint && ObjectDataHolder.Line.Vertices.Count > 0)
			{
				// Dropping the trailing preview lets the click point take its place, so mouse
				// movement never leaves extra vertices behind.
				ObjectDataHolder.IsLastTmpPoint = false;
				ObjectDataHolder.Line.Vertices.RemoveAt(ObjectDataHolder.Line.Vertices.Count - 1);
			}
			//--Добавляем точку
			ObjectDataHolder.Line.Vertices.Add(e.WorldPoint);
			// Snap bookkeeping runs before the end check below. That check finishes the line once
			// it has two vertices on a note or simple-line layer, for example on the second click.
			if (e.Snapped)
			{
				IDictionary<VectorData.Geometry.XCoordinate, FeatureLayer> dictSnapped = null;
				// The snap map lives in the line's Tag. If Tag holds another type, the cast yields
				// null and snap data for this click is skipped.
				if (ObjectDataHolder.Line.Tag == null)
				{
					dictSnapped = new Dictionary<VectorData.Geometry.XCoordinate, FeatureLayer>();
					ObjectDataHolder.Line.Tag = dictSnapped;
				}
				else
				{
					dictSnapped = ObjectDataHolder.Line.Tag as IDictionary<VectorData.Geometry.XCoordinate, FeatureLayer>;
				}
				if (dictSnapped != null)
				{
					// A repeated coordinate updates the existing entry's feature and layer instead
					// of adding a duplicate key.
					if (dictSnapped.Keys.Contains(e.WorldPoint))
					{
						dictSnapped[e.WorldPoint].Feature = e.SnappedFromFeature;
						dictSnapped[e.WorldPoint].Layer = e.SnappedFromLayer;
					}
					else
						dictSnapped.Add(e.WorldPoint, new FeatureLayer(e.SnappedFromLayer, e.SnappedFromFeature));
				}
			}
			//--Если слой подходящий, заканчиваем добавление одноименным методом
			if (ParentWorker.Canvas.Map.SelectedLayer != null
					&& (ParentWorker.Canvas.Map.SelectedLayer.IsNoteLayer || ParentWorker.Canvas.Map.SelectedLayer.IsSimpleLineLayer)
					&& ObjectDataHolder.Line.Vertices.Count == 2)
					ObjectCreationFinished();
		}

		/// <summary>
		/// Хэндлер движения мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseMove(object sender, CreatorMouseEventArgs e)
		{
			// There is nothing to preview until the first click has created the line.
			if (ObjectDataHolder.Line != null)
			{
				SetFinalPoint(e.WorldPoint);
			}
		}

		/// <summary>
		/// Устанавливает последнюю временную точку и манипулирует с ней
		/// </summary>
		/// <param name="coord">Последняя временная точка</param>
		private void SetFinalPoint(VectorData.Geometry.XCoordinate coord)
		{
			// Removing the old preview first keeps at most one temporary vertex at the end.
			if (ObjectDataHolder.IsLastTmpPoint)
				ObjectDataHolder.Line.Vertices.RemoveAt(ObjectDataHolder.Line.Vertices.Count - 1);
			ObjectDataHolder.Line.Vertices.Add(coord);
			ObjectDataHolder.IsLastTmpPoint = true;
			// Angle and length need two vertices. After the first click, they describe the segment
			// from that vertex to the cursor.
			if (ObjectDataHolder.Line.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 2];
				// Angle comes from GetAngleDeg of prv to crt and length from Distance, so these
				// columns always describe the segment ending at the preview.
				m_columnHelperRadius.ValueChangedCallback(GetAngleDeg(prv, crt));
				m_columnHelperLength.ValueChangedCallback(prv.Distance(crt));
			}
			m_columnHelperX.ValueChangedCallback(coord.X);
			m_columnHelperY.ValueChangedCallback(coord.Y);
		}

		/// <summary>
		/// Удаляет временную точку при завершении создания
		/// </summary>
		protected override void FinishCreation()
		{
			// This runs only while adding and only if a preview exists, so a line finished right
			// after a click keeps that click's vertex.
			if (ObjectDataHolder.Adding && ObjectDataHolder.IsLastTmpPoint)
				ObjectDataHolder.Line.Vertices.RemoveAt(ObjectDataHolder.Line.Vertices.Count - 1);
		}

		protected override bool IsMultipoint
		{
			get { return true; }
		}

		/// <summary>
		/// Среда редактирования была вызвана кнопкой. Пользователь нажал ОК в среде редактирования
		/// </summary>
		internal override void ObjectCreationFinishedPoint()
		{
			//--На всякий случай, убедимся в том, что временная точка действительная
			if (ObjectDataHolder.IsLastTmpPoint && ObjectDataHolder.Line.Vertices.Count > 0)
				ObjectDataHolder.IsLastTmpPoint = false;

			//--Устанавливаем последнюю точку
			SetFinalPoint(new VectorData.Geometry.XCoordinate(ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 1]));

			//--Закончили работу со слоем. Перерисуем
			ParentWorker.Canvas.Refresh();
		}

		public void SetXValue(object value)
		{
			// Edits a copy of the end vertex and routes it through SetFinalPoint, which replaces the
			// preview with it.
			VectorData.Geometry.XCoordinate coord = new VectorData.Geometry.XCoordinate(ObjectDataHolder.Line.EndPoint);
			coord.X = Convert.ToDouble(value);
			SetFinalPoint(coord);
			// Redraw so the changed end vertex shows at once.
			ParentWorker.Canvas.Refresh();
		}

		public void SetYValue(object value)
		{
			// Same as SetXValue but for Y; X is taken unchanged from the current end vertex.
			VectorData.Geometry.XCoordinate coord = new VectorData.Geometry.XCoordinate(ObjectDataHolder.Line.EndPoint);
			coord.Y = Convert.ToDouble(value);
			SetFinalPoint(coord);
			ParentWorker.Canvas.Refresh();
		}

		public void SetAngleValue(object value)
		{
			// A previous vertex is needed to measure from, so with a single vertex the entry is
			// ignored.
			if (ObjectDataHolder.Line.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 2];
				// The end is rebuilt from scratch. With prv at (10, 5) and length 4, the end is
				// first put at (14, 5), then Rotate turns it about prv by the entered angle.
				crt.X = prv.X + Convert.ToDouble(m_columnHelperLength.GetRowValue());
				crt.Y = prv.Y;
				crt.Rotate(prv, Convert.ToDouble(value));
				ParentWorker.Canvas.Refresh();
			}
		}

		public void SetLengthValue(object value)
		{
			if (ObjectDataHolder.Line.Vertices.Count > 1)
			{
				VectorData.Geometry.XCoordinate crt = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 1];
				VectorData.Geometry.XCoordinate prv = ObjectDataHolder.Line.Vertices[ObjectDataHolder.Line.Vertices.Count - 2];
				// This mirrors SetAngleValue. The new length lays the end along +X from prv, and
				// the value in the angle column then turns it back to its direction.
				crt.X = prv.X + Convert.ToDouble(value);
				crt.Y = prv.Y;
				crt.Rotate(prv, Convert.ToDouble(m_columnHelperRadius.GetRowValue()));
				ParentWorker.Canvas.Refresh();
			}
		}
		#endregion Добавление
	}
}
