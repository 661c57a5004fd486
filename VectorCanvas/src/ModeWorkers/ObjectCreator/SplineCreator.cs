/*
 * Lets the user draw a spline vertex by vertex. While IsLastTmpPoint is set, the holder's last
 * vertex is a preview that follows the mouse; a click replaces it with a fixed vertex. Snapped
 * clicks record their source layer and feature in a dictionary kept in the spline's Tag. Four
 * helper-dialog columns show X, Y, angle and length of the last segment as the preview moves, and
 * edits to them move the end vertex back.
 */
using System;
using System.Collections.Generic;
using VectorCanvas.Forms;
using VectorCanvas.Properties;
using VectorData.Geometry;
using static global::VectorCanvas.VectorCanvas;


namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	class SplineCreator : AbstractCreator
	{
		private FCreatorParameters.ColumnValue m_columnHelperX;
		private FCreatorParameters.ColumnValue m_columnHelperY;
		private FCreatorParameters.ColumnValue m_columnHelperRadius;
		private FCreatorParameters.ColumnValue m_columnHelperLength;
		
		/// <summary>
		/// Each column's setter is wired to a method here, so a value typed into the helper dialog
		/// reshapes the spline.
		/// </summary>
		public SplineCreator()
		{
			m_columnHelperX = new FCreatorParameters.ColumnValue("x", "X:",
					new FCreatorParameters.ColumnValue.SetValue(this.SetXValue), typeof(double));
			m_columnHelperY = new FCreatorParameters.ColumnValue("y", "Y:",
					new FCreatorParameters.ColumnValue.SetValue(this.SetYValue), typeof(double));
			m_columnHelperRadius = new FCreatorParameters.ColumnValue(ResourceText.col_angle_hk, ResourceText.col_angle,
					new FCreatorParameters.ColumnValue.SetValue(this.SetAngleValue), typeof(double));
			m_columnHelperLength = new FCreatorParameters.ColumnValue(ResourceText.col_length_hk, ResourceText.col_length,
					new FCreatorParameters.ColumnValue.SetValue(this.SetLengthValue), typeof(double));
		}

		protected override IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return new FCreatorParameters.ColumnValue[]{ m_columnHelperX, m_columnHelperY,
				m_columnHelperRadius, m_columnHelperLength};
		}

		protected override VectorCanvas.ModeAdding AcceptableModes { get { return VectorCanvas.ModeAdding.Spline; } }

		/// <summary>
		/// нажато на кнопку мыши
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMouseDown(Object sender, CreatorMouseEventArgs e)
		{
			// если это первое нажатие
			if (this.ObjectDataHolder.Spline == null)
			{
				this.ObjectDataHolder.Spline = new VectorData.Geometry.XLineSpline();
				this.ObjectDataHolder.Adding = true;
				ShowDialog(e.MouseEventArgs.Location);
			}
			else if (this.ObjectDataHolder.IsLastTmpPoint && this.ObjectDataHolder.Spline.Vertices.Count > 0)
			{
				this.ObjectDataHolder.IsLastTmpPoint = false;
				this.ObjectDataHolder.Spline.Vertices.RemoveAt(this.ObjectDataHolder.Spline.Vertices.Count - 1);
			}

			this.ObjectDataHolder.Spline.Vertices.Add(e.WorldPoint);

			if (e.Snapped)
			{
				IDictionary<XCoordinate, FeatureLayer> lf = null;
				// The snap record is created lazily. If Tag already holds something other than
				// this dictionary, the snap is not recorded. A coordinate clicked twice has its
				// layer and feature overwritten.
				if (this.ObjectDataHolder.Spline.Tag == null)
				{
					lf = new Dictionary<XCoordinate, FeatureLayer>();
					this.ObjectDataHolder.Spline.Tag = lf;
				}
				else
				{
					lf = this.ObjectDataHolder.Spline.Tag as IDictionary<XCoordinate, FeatureLayer>;
				}

				if (lf != null)
				{
					if (lf.Keys.Contains(e.WorldPoint))
					{
						lf[e.WorldPoint].Feature = e.SnappedFromFeature;
						lf[e.WorldPoint].Layer = e.SnappedFromLayer;
					}
					else
					{
						lf.Add(e.WorldPoint, new FeatureLayer(e.SnappedFromLayer, e.SnappedFromFeature));
					}
				}
			}

			if (ParentWorker.Canvas.Map.SelectedLayer != null)
			{
				if (ParentWorker.Canvas.Map.SelectedLayer.IsNoteLayer ||
					ParentWorker.Canvas.Map.SelectedLayer.IsSimpleLineLayer)
				{
					// On note layers and simple-line layers, the line ends automatically at its
					// second vertex.
					if (ObjectDataHolder.Spline.Vertices.Count == 2)
					{
						ObjectCreationFinished();
					}
				}
			}
		}

		/// <summary>
		/// двигаем мышь
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMouseMove(Object sender, CreatorMouseEventArgs e)
		{
			if (this.ObjectDataHolder.Spline != null)
			{
				this.SetFinalPoint(e.WorldPoint);
			}
		}

		/// <summary>
		/// Leaves the finished spline with only clicked vertices.
		/// </summary>
		protected override void FinishCreation()
		{
			// удаляем последнюю точку, если произошёл переход к редактированию вершин
			if (this.ObjectDataHolder.Adding && this.ObjectDataHolder.IsLastTmpPoint)
			{
				this.ObjectDataHolder.Spline.Vertices.RemoveAt(this.ObjectDataHolder.Spline.Vertices.Count - 1);
			}
		}

		/// <summary>
		/// Replaces the preview vertex (or adds the first one) and pushes values to the helper
		/// columns. With at least two vertices, the angle and length of the last segment are also
		/// shown; for example, start (0,0) and end (3,4) show an angle of atan(4/3), about 53.13
		/// degrees.
		/// </summary>
		private void SetFinalPoint(XCoordinate coord)
		{
			if (this.ObjectDataHolder.IsLastTmpPoint)
			{
				this.ObjectDataHolder.Spline.Vertices.RemoveAt(this.ObjectDataHolder.Spline.Vertices.Count - 1);
			}
			
			this.ObjectDataHolder.Spline.Vertices.Add(coord);
			this.ObjectDataHolder.IsLastTmpPoint = true;
			if (this.ObjectDataHolder.Spline.Vertices.Count > 1)
			{
				XCoordinate end = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 1];
				XCoordinate start = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 2];
				m_columnHelperRadius.ValueChangedCallback(GetAngleDeg(start, end));
				m_columnHelperLength.ValueChangedCallback(start.Distance(end));
			}
			m_columnHelperX.ValueChangedCallback(coord.X);
			m_columnHelperY.ValueChangedCallback(coord.Y);

		}

		protected override bool IsMultipoint
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Clearing the flag turns the current preview into a fixed vertex; SetFinalPoint then adds
		/// a fresh preview at the same spot, so the next segment starts there.
		/// </summary>
		internal override void ObjectCreationFinishedPoint()
		{
			if (this.ObjectDataHolder.IsLastTmpPoint && this.ObjectDataHolder.Spline.Vertices.Count > 0)
			{
				this.ObjectDataHolder.IsLastTmpPoint = false;
			}

			SetFinalPoint(new XCoordinate(this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 1]));
			ParentWorker.Canvas.Refresh();
		}

		public void SetXValue(object value)
		{
			// A copy of the end point has its X changed and is sent through SetFinalPoint, which
			// replaces the preview vertex.
			XCoordinate coord = new XCoordinate(ObjectDataHolder.Spline.EndPoint);
			coord.X = Convert.ToDouble(value);
			SetFinalPoint(coord);
			ParentWorker.Canvas.Refresh();
		}

		public void SetYValue(object value)
		{
			XCoordinate coord = new XCoordinate(ObjectDataHolder.Spline.EndPoint);
			coord.Y = Convert.ToDouble(value);
			SetFinalPoint(coord);
			ParentWorker.Canvas.Refresh();
		}


		/// <summary>
		/// Rebuilds the end vertex as start plus the length column's value along the X axis, then
		/// rotates it about start by the entered angle, so the segment keeps its length while its
		/// direction changes. For example, start (10,10) with length 5 first places the end at
		/// (15,10) before rotation. Nothing happens until two vertices exist.
		/// </summary>
		public void SetAngleValue(object value)
		{
			if (this.ObjectDataHolder.Spline.Vertices.Count > 1)
			{
				XCoordinate end = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 1];
				XCoordinate start = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 2];
				end.X = start.X + Convert.ToDouble(m_columnHelperLength.GetRowValue());
				end.Y = start.Y;
				end.Rotate(start, Convert.ToDouble(value));
				ParentWorker.Canvas.Refresh();
			}
		}

		/// <summary>
		/// Uses the same construction as SetAngleValue, with the entered length and the angle taken
		/// from the angle column.
		/// </summary>
		public void SetLengthValue(object value)
		{
			if (this.ObjectDataHolder.Spline.Vertices.Count > 1)
			{
				XCoordinate end = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 1];
				XCoordinate start = this.ObjectDataHolder.Spline.Vertices[this.ObjectDataHolder.Spline.Vertices.Count - 2];
				end.X = start.X + Convert.ToDouble(value);
				end.Y = start.Y;
				end.Rotate(start, Convert.ToDouble(m_columnHelperRadius.GetRowValue()));
				ParentWorker.Canvas.Refresh();
			}
		}

	}
}
