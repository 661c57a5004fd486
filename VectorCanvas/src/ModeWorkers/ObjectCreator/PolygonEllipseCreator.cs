/*
 * Builds an ellipse polygon from three clicks. The first click creates the ellipse with all its
 * points at the click, marks the holder as adding and may open the helper dialog. m_phase then
 * decides which point mouse moves drag: the horizontal radius point in phase 0 and the vertical
 * one in phase 1. The second click fixes the horizontal radius and advances the phase; the third
 * fixes the vertical radius and finishes the shape.
 */
using System;
using VectorCanvas.Forms;
using VectorData.Geometry;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	class PolygonEllipseCreator : AbstractCreator
	{
		private int m_phase = 0;

		protected override VectorCanvas.ModeAdding AcceptableModes { get { return VectorCanvas.ModeAdding.PolygonEllipse; } }

		/// <summary>
		/// нажато на кнопку мыши
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMouseDown(Object sender, CreatorMouseEventArgs e)
		{
			// если это первое нажатие
			if (this.ObjectDataHolder.Ellipse == null)
			{
				this.ObjectDataHolder.Ellipse = new XPolygonEllipse(e.WorldPoint, e.WorldPoint, e.WorldPoint);
				this.ObjectDataHolder.Point = new XPoint(e.WorldPoint);
				this.ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
				m_phase = 0;
			}
			// если мы уже двигали фигурой
			else if (m_phase == 0)
			{
				this.SetFinalPoint(e.WorldPoint);
				++m_phase;

			}
			else
			{
				this.SetFinalPoint(e.WorldPoint);
				// добавляем фигуру
				this.ObjectCreationFinished();
			}
		}

		/// <summary>
		/// двигаем мышь
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMouseMove(Object sender, CreatorMouseEventArgs e)
		{
			this.SetFinalPoint(e.WorldPoint);
		}

		private void SetFinalPoint(XCoordinate wPoint)
		{
			// Moves before the first click do nothing, because the ellipse is still null.
			if (this.ObjectDataHolder.Ellipse != null && this.ObjectDataHolder.Point != null)
			{
				XCoordinate coord = wPoint;
				if (m_phase == 0)
					this.ObjectDataHolder.Ellipse.RadiusPointH = coord;
				else
					this.ObjectDataHolder.Ellipse.InitPointV(coord);
			}
		}

	}
}
