using System;
using System.Collections.Generic;
using VectorData.Geometry;
using VectorCanvas.Forms;
using VectorCanvas.Properties;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	/// <summary>
	/// Созаем круги. Первый клик создает центр. Любой переход от центра создает радиус
	/// Вторая фаза определяем радиус
	/// </summary>
	class PolygonCircleCreator : AbstractCreator
	{
		#region Визуализация среды добавления и редактирования полигонов

		/// <summary>
		/// A single row holds the radius; it is refreshed on every mouse move and can be typed in.
		/// </summary>
		private FCreatorParameters.ColumnValue m_columnHelperRadius;
		public PolygonCircleCreator()
		{
			m_columnHelperRadius = new FCreatorParameters.ColumnValue(ResourceText.col_radius_hk, ResourceText.col_radius, SetRadiusValue, typeof(double));
		}

		#region Определение видимости среды редактирования

		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.PolygonCircle; }
		}
		#endregion Определение видимости среды редактирования

		/// <summary>
		/// Колонки, которые выводятся в форме параметров
		/// </summary>
		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[] { m_columnHelperRadius };
		}

		#endregion Визуализация среды добавления и редактирования полигонов

		#region Добавление
		/// <summary>
		/// Хэндлер нажатия мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseDown(object sender, CreatorMouseEventArgs e)
		{
			if (ObjectDataHolder.Circle == null)
			{
				// The centre is stored both in the circle and in ObjectDataHolder.Point;
				// SetFinalPoint measures the radius from Point.
				ObjectDataHolder.Circle = new XPolygonCircle();
				ObjectDataHolder.Circle.Center = e.WorldPoint;
				ObjectDataHolder.Point = new XPoint(e.WorldPoint);
				ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
			}
			else
			{
				// The second click fixes the radius at the click distance and finishes.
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

		private void SetFinalPoint(XCoordinate wPoint)
		{
			if (ObjectDataHolder.Circle != null && ObjectDataHolder.Point != null)
			{
				XPoint sPoint = ObjectDataHolder.Point;
				// This is the Euclidean distance from the centre. For example, centre (0,0) and
				// cursor (3,4) give radius 5.
				ObjectDataHolder.Circle.Radius = Math.Sqrt(Math.Pow(sPoint.X - wPoint.X, 2) + Math.Pow(sPoint.Y - wPoint.Y, 2));
				m_columnHelperRadius.ValueChangedCallback(ObjectDataHolder.Circle.Radius);
			}
		}

		internal void SetRadiusValue(object value)
		{
			// Only the radius changes; the centre stays where the first click put it.
			ObjectDataHolder.Circle.Radius = Convert.ToDouble(value);
			ParentWorker.Canvas.Refresh();
		}
		#endregion Добавление
	}
}
