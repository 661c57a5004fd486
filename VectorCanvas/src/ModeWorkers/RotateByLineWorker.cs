/*
 * Rotates the selected features about a center the user picks. Three left clicks set the center, a
 * mover point and a target point; each click snaps to the nearest vertex when snapping is on, and
 * Phase tracks which point comes next. Mouse moves drag the pending point and redraw the canvas.
 * On the third click, the signed angle from mover to target as seen from the center is applied to
 * every selected feature, and Reset returns to the first phase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider.Features;
using GisRenderer.Layer;
using GisRenderer.Style;
using VectorData.Geometry;
using System.Drawing.Drawing2D;

namespace VectorCanvas.ModeWorkers
{
	/// <summary>
	/// Выполняет вращение выделенных объектов до указанной линией
	/// </summary>
	public class RotateByLineWorker : AbstractWorker
	{
		#region Phases

		private enum EPhase
		{
			/// <summary>
			/// центр ещё не задали
			/// </summary>
			SelectingCenter,
			/// <summary>
			/// задали центр, теперь просим указать текущую точку объекта, которая будет двигаться вместе с мышью
			/// </summary>
			SelectionMover,
			/// <summary>
			/// задали ТТ, теперь указываем точку куда должна переместится ТТ
			/// </summary>
			SelectingTarget
		}

		#endregion

		#region Fields

		/// <summary>
		/// Drawing tools for the arc and the angle label, built from the layer's style and released
		/// in Dispose.
		/// </summary>
		private Pen m_pen;
		private Brush m_brush;
		private Font m_font;

		ObjectCreationHolder m_objectDataHolder;
		/// <summary>
		/// Private layer whose style (translucent blue, width 3, arrow end) draws the center-mover
		/// line; DrawInner also uses its coordinate transformation when projecting points.
		/// </summary>
		ILayer m_layer;
		#endregion

		#region Constructor

		public RotateByLineWorker()
		{
			m_layer = new VectorLayer();
			((VectorStyle)m_layer.DefaultStyle).ForePenColor = Color.FromArgb(180, Color.Blue);
			((VectorStyle)m_layer.DefaultStyle).ForePenWidth = 3;
			((VectorStyle)m_layer.DefaultStyle).LineCapEnd = LineCap.ArrowAnchor;

			m_pen = new Pen(((VectorStyle)m_layer.DefaultStyle).ForePenColor, ((VectorStyle)m_layer.DefaultStyle).ForePenWidth);
			m_pen.EndCap = ((VectorStyle)m_layer.DefaultStyle).LineCapEnd;
			m_brush = new SolidBrush(m_pen.Color);

			m_font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold);

		}

		public override void Dispose()
		{
			base.Dispose();
			m_pen.Dispose();
			m_brush.Dispose();
			m_font.Dispose();
		}

		/// <summary>
		/// The holder is created from the Canvas property after base.Register has run with the
		/// canvas.
		/// </summary>
		public override void Register(VectorCanvas canvas)
		{
			base.Register(canvas);
			m_objectDataHolder = new ObjectCreationHolder(Canvas);
		}
		#endregion

		#region Public propery
		public ObjectCreationHolder ObjectDataHolder
		{
			get { return this.m_objectDataHolder; }
		}

		#endregion

		/// <summary>
		/// A new list containing only ModeRotateByLine is built on every read.
		/// </summary>
		protected override IList<VectorCanvas.Mode> AcceptableModes
		{
			get
			{
				List<VectorCanvas.Mode> list = new List<VectorCanvas.Mode>();
				list.Add(VectorCanvas.Mode.ModeRotateByLine);
				return list;
			}
		}

		#region Overrided Event Handlers

		protected override bool IsAcceptableMode()
		{
			return IsAcceptableModeInner();
		}

		protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				XCoordinate worldPoint = e.WorldPoint;
				if (SnapToPoint)
				{
					IFeatureDataRow selectionFeature;
					AbstractGeometry selectionGeometry;
					ILayer selectionLayer;
					int hook;
					int pathHook;
					// Snapping searches all layers only when the canvas snap mode is AllLayers;
					// when no point is found, the raw click position is kept.
					var pt = Canvas.GetNearestPoint(e.WorldPoint, null, null, null, out selectionFeature, out selectionGeometry, out selectionLayer, false, Canvas.Snapping.SnapToPointMode == VectorCanvas.SnappingData.SnapMode.AllLayers, out hook, out pathHook);
					if (pt != null)
					{
						worldPoint = pt;
					}
				}

				if (Phase == EPhase.SelectingCenter)
				{
					PointCenter = worldPoint;
					Phase = EPhase.SelectionMover;
				}
				else if (Phase == EPhase.SelectionMover)
				{
					PointMover = worldPoint;
					Phase = EPhase.SelectingTarget;
				}
				else if (Phase == EPhase.SelectingTarget)
				{
					PointTarget = worldPoint;
					ObjectCreationFinished();
				}
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				Reset();
				Canvas.Refresh();
			}
		}

		/// <summary>
		/// Moves with no button pressed refresh the cursor. In later phases, moves drag the mover
		/// or target point, and the canvas redraws on every move.
		/// </summary>
		protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				SetCursor(null, false);
			}
			if (Phase == EPhase.SelectionMover)
			{
				PointMover = e.WorldPoint;
			}
			else if (Phase == EPhase.SelectingTarget)
			{
				PointTarget = e.WorldPoint;
			}
			Canvas.Refresh();
		}

		/// <summary>
		/// Radian counterpart of GetAngleDeg, returning 0 to 2PI from the positive X axis. A point
		/// equal to the center, or on the positive X axis, gives 0.
		/// </summary>
		protected double GetAngleRad(VectorData.Geometry.XCoordinate center, VectorData.Geometry.XCoordinate point)
		{
			double sx = point.X - center.X;
			double sy = point.Y - center.Y;
			if (sx == 0 && sy != 0)
			{
				return sy > 0 ? Math.PI / 2 : 3 * Math.PI / 2;
			}
			if (sx > 0 && sy > 0)
			{
				return Math.Atan(sy / sx);
			}
			else if (sx < 0 && sy >= 0)
			{
				return Math.PI - Math.Atan(Math.Abs(sy) / Math.Abs(sx));
			}
			else if (sx > 0 && sy < 0)
			{
				return 2 * Math.PI - Math.Atan(Math.Abs(sy) / Math.Abs(sx));
			}
			else if (sx < 0 && sy < 0)
			{
				return Math.PI + Math.Atan(Math.Abs(sy) / Math.Abs(sx));
			}

			return 0;
		}

		/// <summary>
		/// Returns the turn from mover to target in degrees, wrapped into -180..180 so the shorter
		/// way round is taken; startAngle receives the mover's direction in degrees. For example,
		/// mover at 350 and target at 10 give 10 - 350 = -340, which wraps to 20.
		/// </summary>
		protected double GetMoveAngle(VectorData.Geometry.XCoordinate center, VectorData.Geometry.XCoordinate mover, VectorData.Geometry.XCoordinate target, out double startAngle)
		{
			double ang = GetAngleRad(center, target);
			double startAng = GetAngleRad(center, mover);
			startAngle = startAng * 180 / Math.PI;
			double delta = (ang - startAng) * 180 / Math.PI;

			if (delta > 180)
			{
				return delta - 360;
			}
			if (delta < -180)
			{
				return 360 + delta;
			}
			return delta;
		}

		/// <summary>
		/// Rotates each selected feature about the center by the degree value from GetMoveAngle and
		/// pushes each change to the canvas. Nothing is rotated when the angle is zero or the
		/// selected layer is missing or not editable. The phases are still reset and the map
		/// refreshed in every case, fully when the layer asks for it.
		/// </summary>
		protected void ObjectCreationFinished()
		{
			if (PointCenter != null && PointMover != null && PointTarget != null)
			{
				double startAngle;
				double angelRad = GetMoveAngle(PointCenter, PointMover, PointTarget, out startAngle);
				if (angelRad != 0 && Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.Editable)
				{
					foreach (var row in Canvas.Selection.DataProvider.GetFeatures())
					{
						row.Geometry.Rotate(PointCenter, angelRad);
						Canvas.UpdateFeatureWithSelection(this, row);
					}
				}
			}
			Reset();
			if (Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.AfterEditingRefreshAll)
			{
				Canvas.RefreshMap();
			}
			else
			{
				Canvas.RefreshSelectedLayerMap();
			}
		}

		#endregion

		#region Работа с данными для UI

		protected override void DrawInner(Graphics graphics)
		{
			if (PointCenter != null && PointMover != null)
			{
				// A fresh two-vertex line is set on the holder on each draw, so the preview tracks
				// the moving point.
				ObjectDataHolder.Line = new XLineString();
				ObjectDataHolder.Line.Vertices.Add(PointCenter);
				ObjectDataHolder.Line.Vertices.Add(PointMover);
				ObjectDataHolder.Draw(graphics, DrawingLayer, VectorCanvas.ModeAdding.Line);
			}

			if (PointCenter != null && PointMover != null && PointTarget != null)
			{
				double startAngle;
				double angelRad = GetMoveAngle(PointCenter, PointMover, PointTarget, out startAngle);
				// Center and mover are projected to map coordinates, and their distance becomes
				// the arc radius. GDI+ measures arc angles clockwise, so both the start angle and
				// the sweep are negated.
				var pt1 = Canvas.Map.Spatial.WorldToMap(CoordinatesTransformer.TransformGeneric(DrawingLayer.CoordinateTransformation, DrawingLayer.InverseCoordinateTransformation, PointCenter, false));
				var pt2 = Canvas.Map.Spatial.WorldToMap(CoordinatesTransformer.TransformGeneric(DrawingLayer.CoordinateTransformation, DrawingLayer.InverseCoordinateTransformation, PointMover, false));
				double r = Math.Abs(pt1.Distance(pt2));
				graphics.DrawArc(m_pen, (float)(pt1.X - r), (float)(pt1.Y - r), (float)(r * 2), (float)(r * 2), (float)-startAngle, (float)-angelRad);
				// The label shows the turn in degrees, rounded to two places, drawn at the center.
				graphics.DrawString(string.Format("{0}°", Math.Round(angelRad, 2)), m_font, m_brush, (float)pt1.X, (float)pt1.Y);
			}

			if (Canvas.Selection.DataProvider != null && Canvas.Selection.DataProvider.Count > 0)
			{
				var selection = new XBox(Canvas.WorldToMap(Canvas.Selection.MoveBox.Min), Canvas.WorldToMap(Canvas.Selection.MoveBox.Max));
				MoveBox.Draw(graphics, selection);
			}
		}

		protected virtual ILayer DrawingLayer
		{
			get { return m_layer; }
		}
		#endregion

		#region AbstractWorker
		/// <summary>
		/// Clears the three points and the holder and returns to SelectingCenter, which is also the
		/// phase's default value.
		/// </summary>
		protected override void Reset()
		{
			ObjectDataHolder.Reset();
			PointCenter = null;
			PointMover = null;
			PointTarget = null;
			Phase = EPhase.SelectingCenter;
		}

		private VectorData.Geometry.XCoordinate PointCenter { get; set; }
		private VectorData.Geometry.XCoordinate PointMover { get; set; }
		private VectorData.Geometry.XCoordinate PointTarget { get; set; }

		private EPhase Phase { get; set; }

		protected override Cursor DefaultCursor
		{
			get
			{
				return Cursors.Cross;
			}
		}

		protected override void OnKeyDown(object sender, KeyEventArgs e)
		{
			SetCursor(null, false);
		}

		protected override void OnKeyUp(object sender, KeyEventArgs e)
		{
			SetCursor(null, false);
		}

		#endregion

		#region Cursor
		
		/// <summary>
		/// Shows the point cursor when snapping is on, the selected layer allows point moving and
		/// the pointer is over a vertex; otherwise it shows the plain cross.
		/// </summary>
		private void SetCursor(VectorData.Geometry.AbstractGeometry skipGeometry, bool onlySelection)
		{
			VectorData.Geometry.AbstractGeometry[] skipGeometries = skipGeometry != null ? new VectorData.Geometry.AbstractGeometry[] { skipGeometry } : null;
			Point point = Canvas.PointToClient(Cursor.Position);
			VectorData.Geometry.XCoordinate coord = Canvas.GetWorldPoint(point.X, point.Y, ActiveLayer);
			if (SnapToPoint && Canvas.Map.SelectedLayer != null)
			{
				bool isPoint = Canvas.Map.SelectedLayer.IsAllowPointMoving && (Canvas.CheckPointSelection(coord, onlySelection, null, skipGeometries));
				SetCursor(isPoint ? CustomCursor.CursorCrossPoint : Cursors.Cross);
			}
			else
			{
				SetCursor(Cursors.Cross);
			}
		}

		#endregion
	}
}
