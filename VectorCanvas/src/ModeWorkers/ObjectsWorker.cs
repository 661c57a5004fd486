/*
 * Lets the user move, scale and rotate the selected features with the mouse while the canvas is in
 * objects mode. The selection's world box is converted to pixels, drawn with eight resize squares
 * and a rotation anchor, and those same pixel squares are hit-tested on left button down to pick
 * EditionMode. Each left-drag event then applies only the change since
 * Canvas.MouseState.LastMovePoint, which OnMouseMove overwrites at the end of every such event. On
 * mouse up, after a real drag, each feature from the selection's data provider goes to
 * Canvas.UpdateFeature, and then the mode is cleared and the layer redrawn.
 */
using System;
using System.Collections.Generic;
using VectorData.Geometry;
using System.Windows.Forms;
using VectorData;
using GisRenderer.Style;
using System.Drawing.Drawing2D;

namespace VectorCanvas.ModeWorkers
{
	public class ObjectsWorker : AbstractWorker
	{
		/// <summary>
		/// Side in pixels of every handle square, both drawn and hit-tested; squares start 2 pixels
		/// before an edge midpoint so they sit roughly centred on it.
		/// </summary>
		private const int RECT_SIZE = 5;
		/// <summary>
		/// Pixel distance beyond the box's Min.Y edge at which the rotation anchor square is drawn
		/// and hit-tested.
		/// </summary>
		private const int ROTATE_ANCHOR_LENGTH = 40;

		private bool m_selectBoxMoving;
		/// <summary>
		/// Angle in degrees, from 0 to 360, of the current mouse position around the box centre,
		/// recomputed on each rotate step.
		/// </summary>
		private double m_rotation;

		/// <summary>
		/// The black pen outlines handle squares, the gray dotted pen draws the box border and
		/// anchor lines, the green brush fills resize handles and the red brush fills the rotation
		/// anchor; all are created in the constructor and released in Dispose.
		/// </summary>
		private System.Drawing.Pen MoveBoxPen;
		private System.Drawing.Pen MoveBoxBorderPen;
		private System.Drawing.Brush MoveBoxBrush;
		private System.Drawing.Brush MoveBoxRotationBrush;


		/// <summary>
		/// Edit operation picked on left button down from the part of the box under the cursor;
		/// None makes a drag change no geometry.
		/// </summary>
		internal enum Mode
		{
			None,
			Move,
			Rotate,
			ResizeVerticalyTop,
			ResizeVerticalyBottom,
			ResizeHorizontalyLeft,
			ResizeHorizontalyRight,
			ResizeCornerLT,
			ResizeCornerRT,
			ResizeCornerLB,
			ResizeCornerRB,
		}

		/// <summary>
		/// A new one-item list is built on each read, so a caller's changes do not carry over to
		/// later reads.
		/// </summary>
		protected override IList<VectorCanvas.Mode> AcceptableModes
		{
			get
			{
				var lst = new List<VectorCanvas.Mode>();
				lst.Add(VectorCanvas.Mode.ModeObjects);
				return lst;
			}
		}

		protected override bool IsAcceptableMode()
		{
			return base.IsAcceptableModeInner();
		}

		/// <summary>
		/// Left button picks a mode only when the selection has a move box and the layer is
		/// editable; tests run in a fixed order and the first hit wins. A zero-area box, such as a
		/// single point, is tested first with its small square. Handle squares lie inside the box,
		/// so they come before the final whole-box test, which would otherwise turn every handle
		/// click into a move. The rotation anchor lies outside the box. If nothing matches,
		/// EditionMode keeps its value.
		/// </summary>
		protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				XBox moveBox = Canvas.Selection.GetMoveMoveBox();
				if (moveBox != null && Canvas.Map.SelectedLayer.Editable)
				{
					XBox moveBoxMap = GetMoveBoxMap();

					if (moveBoxMap.Area == 0 && IsPointWithinMoveBox(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.Move;


					else if (this.IsPointWithinResizeVerticalyTop(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeVerticalyTop;
					else if (this.IsPointWithinResizeVerticalyBottom(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeVerticalyBottom;
					else if (this.IsPointWithinResizeHorizontalyLeft(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeHorizontalyLeft;
					else if (this.IsPointWithinResizeHorizontalyRight(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeHorizontalyRight;
					else if (this.IsPointWithinResizeLB(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeCornerLB;
					else if (this.IsPointWithinResizeRB(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeCornerRB;
					else if (this.IsPointWithinResizeLT(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeCornerLT;
					else if (this.IsPointWithinResizeRT(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.ResizeCornerRT;

					else if (this.IsPointWithinRotateBox(moveBoxMap, new XCoordinate(e.X, e.Y)))
						this.EditionMode = Mode.Rotate;

					else if (moveBox.IsPointWithin(e.WorldPoint))
						this.EditionMode = Mode.Move;
				}
			}

			if (e.Button == MouseButtons.Right)
			{
				Canvas.CallbackContextMenu(e);
			}
		}

		/// <summary>
		/// Changed features are written back only after a drag on an editable layer; a plain click
		/// just clears the mode and redraws.
		/// </summary>
		protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.Editable && Canvas.MouseState.IsDragging)
				{
					foreach (var feature in Canvas.Selection.DataProvider.GetFeatures())
					{
						Canvas.UpdateFeature(feature);
					}
				}

				this.EditionMode = Mode.None;
				Canvas.RefreshSelectedLayerMap();
			}
		}

		/// <summary>
		/// Set by OnMouseDown, read by OnMouseMove and DrawInner, and returned to None by
		/// OnMouseUp.
		/// </summary>
		internal Mode EditionMode { set; get; }

		/// <summary>
		/// Converts both corners of the world move box to map pixels, so handle sizes and offsets,
		/// which are in pixels, stay constant at any zoom.
		/// </summary>
		private XBox GetMoveBoxMap()
		{
			XBox moveBoxWorld = Canvas.Selection.MoveBox;
			return new XBox(Canvas.WorldToMap(moveBoxWorld.Min), Canvas.WorldToMap(moveBoxWorld.Max));
		}

		protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				XBox moveBox = Canvas.Selection.GetMoveMoveBox();
				if (moveBox != null && Canvas.Map.SelectedLayer.Editable)
				{
					XBox moveBoxMap = GetMoveBoxMap();
					// Inside the box the handle tests come first and anything else falls back to
					// the move cursor; outside it only the rotation anchor or a zero-area box's
					// square can be hit. Opposite corners share a diagonal cursor: LB with RT, LT
					// with RB.
					if (moveBox.IsPointWithin(e.WorldPoint))
					{
						if (IsPointWithinResizeVerticalyTop(moveBoxMap, new XCoordinate(e.X, e.Y)) || IsPointWithinResizeVerticalyBottom(moveBoxMap, new XCoordinate(e.X, e.Y)))
							SetCursor(Cursors.SizeNS);
						else if (IsPointWithinResizeHorizontalyLeft(moveBoxMap, new XCoordinate(e.X, e.Y)) || IsPointWithinResizeHorizontalyRight(moveBoxMap, new XCoordinate(e.X, e.Y)))
							SetCursor(Cursors.SizeWE);
						else if (IsPointWithinResizeLB(moveBoxMap, new XCoordinate(e.X, e.Y)) || IsPointWithinResizeRT(moveBoxMap, new XCoordinate(e.X, e.Y)))
							SetCursor(Cursors.SizeNWSE);
						else if (IsPointWithinResizeLT(moveBoxMap, new XCoordinate(e.X, e.Y)) || IsPointWithinResizeRB(moveBoxMap, new XCoordinate(e.X, e.Y)))
							SetCursor(Cursors.SizeNESW);
						else
							SetCursor(Cursors.SizeAll);
					}
					else if (IsPointWithinRotateBox(moveBoxMap, new XCoordinate(e.X, e.Y)))
						SetCursor(CustomCursor.CursorRotate);
					else if (IsPointWithinMoveBox(moveBoxMap, new XCoordinate(e.X, e.Y)))
						SetCursor(Cursors.SizeAll);
					else
						SetCursor(Cursors.Default);
				}
				else
					SetCursor(Cursors.Default);
			}

			// Every left-button move event ends by storing the current pixel position in
			// LastMovePoint, even with no mode, so each step below uses the change since the
			// previous event, not since the press.
			if (e.Button == MouseButtons.Left && Canvas.MouseState.IsActive)
			{
				if (this.EditionMode != Mode.None)
				{
					// World position of the previous event in the selected layer's coordinates;
					// e.WorldPoint is the current one.
					XCoordinate canvasPoint = Canvas.GetWorldPoint(Canvas.MouseState.LastMovePoint.X, Canvas.MouseState.LastMovePoint.Y, Canvas.Map.SelectedLayer);
					XBox moveBoxMap = GetMoveBoxMap();
					XBox moveBoxWorld = Canvas.Selection.MoveBox;
					XCoordinate moveBoxCenterWorld = moveBoxWorld.GetCentroid();

					// The signs cancel out, so geometry moves by current minus previous world
					// point: previous (10, 5) and current (12, 8) give dx = -2, dy = 3 and
					// MoveBy(2, 3).
					if (EditionMode == Mode.Move)
					{
						double dx = canvasPoint.X - e.WorldPoint.X;
						double dy = e.WorldPoint.Y - canvasPoint.Y;
						foreach (var feature in Canvas.Selection.DataProvider.GetFeatures())
						{
							AbstractGeometry geom = feature.Geometry;
							geom.MoveBy(-dx, dy, 0.0);
						}
					}
					else if (EditionMode == Mode.ResizeVerticalyTop || EditionMode == Mode.ResizeVerticalyBottom ||
						EditionMode == Mode.ResizeHorizontalyLeft || EditionMode == Mode.ResizeHorizontalyRight ||
						EditionMode == Mode.ResizeCornerLB || EditionMode == Mode.ResizeCornerRB || EditionMode == Mode.ResizeCornerLT || EditionMode == Mode.ResizeCornerRT)
					{
						double scaleX = 1.0;
						double scaleY = 1.0;
						// The scale factor is taken from the change in pixels since the last move
						// event and is doubled, because scaling is about the box centre and both
						// opposite edges move. For example, a height of 100 px and a 10 px drag
						// give (100 + 20) / 100 = 1.2. A zero height or width leaves that scale at 1.
						if (moveBoxMap.Height != 0 && (EditionMode == Mode.ResizeVerticalyTop || EditionMode == Mode.ResizeCornerLT || EditionMode == Mode.ResizeCornerRT))
							scaleY = (moveBoxMap.Height + 2 * (e.Y - Canvas.MouseState.LastMovePoint.Y)) / moveBoxMap.Height;
						// The Min.Y handle uses the opposite sign to the Max.Y handle, so dragging
						// away from the box grows it on either side; corner modes set both axes.
						// The box is read afresh on each event, so the factors compound across
						// events.
						if (moveBoxMap.Height != 0 && (EditionMode == Mode.ResizeVerticalyBottom || EditionMode == Mode.ResizeCornerLB || EditionMode == Mode.ResizeCornerRB))
							scaleY = (moveBoxMap.Height + 2 * (Canvas.MouseState.LastMovePoint.Y - e.Y)) / moveBoxMap.Height;
						if (moveBoxMap.Width != 0 && (EditionMode == Mode.ResizeHorizontalyLeft || EditionMode == Mode.ResizeCornerLT || EditionMode == Mode.ResizeCornerLB))
							scaleX = (moveBoxMap.Width + 2 * (Canvas.MouseState.LastMovePoint.X - e.X)) / moveBoxMap.Width;
						if (moveBoxMap.Width != 0 && (EditionMode == Mode.ResizeHorizontalyRight || EditionMode == Mode.ResizeCornerRT || EditionMode == Mode.ResizeCornerRB))
							scaleX = (moveBoxMap.Width + 2 * (e.X - Canvas.MouseState.LastMovePoint.X)) / moveBoxMap.Width;
						foreach (var feature in Canvas.Selection.DataProvider.GetFeatures())
						{
							AbstractGeometry geom = feature.Geometry;
							geom.Scale(moveBoxCenterWorld, scaleX, scaleY, 0.0);
						}
					}
					else if (EditionMode == Mode.Rotate)
					{
						// Angles are taken in pixel space around the box centre, with the x offset
						// passed first to Atan2. For a centre at (100, 100), a mouse at (100, 50)
						// gives 180 and one at (150, 100) gives 90.
						XCoordinate boxCenter = moveBoxMap.GetCentroid();

						m_rotation = 180.0f + (float)(Math.Atan2(boxCenter.X - e.X, boxCenter.Y - e.Y) * 360 / (Math.PI * 2));
						// Same angle for the previous mouse position; only the difference is
						// applied, so each event rotates by one step.
						double rotateAngleOld = 180.0f + (float)(Math.Atan2(boxCenter.X - Canvas.MouseState.LastMovePoint.X,
							boxCenter.Y - Canvas.MouseState.LastMovePoint.Y) * 360 / (Math.PI * 2));

						foreach (var feature in Canvas.Selection.DataProvider.GetFeatures())
						{
							AbstractGeometry geom = feature.Geometry;

							// First match wins: a theme in special adding mode stores the angle
							// through the theme, a point style with a rotation column and a symbol
							// stores it in that column, and otherwise the vertices rotate about
							// the world box centre. Stored angles subtract the step, and C# %
							// keeps the sign of the left operand, so they lie between -360 and
							// 360.
							var pointStyle = Canvas.Map.SelectedLayer.GetStyleForObject(AbstractGeometry.EGeometryType.XPoint) as PointStyle;
							if (Canvas.Map.SelectedLayer.Theme != null && Canvas.Map.SelectedLayer.Theme.UseSpecialAddingMode)
							{
								double angle = Canvas.Map.SelectedLayer.Theme.GetRotation(feature);
								Canvas.Map.SelectedLayer.Theme.SetRotation(feature, (angle - (m_rotation - rotateAngleOld)) % 360.0);
							}
							else if (!string.IsNullOrEmpty(pointStyle.UseSymbolRotationFromColumn) && pointStyle.PointSymbol != null)
							{
								double angle = feature.ColumnSafeValueDouble(pointStyle.UseSymbolRotationFromColumn, 0.0);
								feature.SetColumnValue(pointStyle.UseSymbolRotationFromColumn, ((angle - (m_rotation - rotateAngleOld)) % 360.0));
							}
							else
								geom.Rotate(moveBoxCenterWorld, Convert.ToSingle(m_rotation - rotateAngleOld));
						}
					}
					Canvas.RefreshSelectedLayerMapAndWait();
				}

				Canvas.MouseState.LastMovePoint = new System.Drawing.Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// Draws only when the selection holds at least one feature. A box with area gets a dotted
		/// outline and eight filled, outlined squares at corners and edge midpoints; a zero-area
		/// box gets one unfilled square starting 2 pixels before its corner.
		/// </summary>
		protected override void DrawInner(System.Drawing.Graphics graphics)
		{
			if (Canvas.Selection.DataProvider != null && Canvas.Selection.DataProvider.Count > 0)
			{
				XBox moveBoxMap = GetMoveBoxMap();

				if (moveBoxMap.Area > 0)
				{
					graphics.DrawRectangle(this.MoveBoxBorderPen, (float)moveBoxMap.Min.X, (float)moveBoxMap.Min.Y, (float)moveBoxMap.Width, (float)moveBoxMap.Height);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Min.X, (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Max.X - RECT_SIZE, (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Min.X, (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Max.X - RECT_SIZE, (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Min.X, (float)(moveBoxMap.Min.Y + moveBoxMap.Height / 2 - 2), RECT_SIZE, RECT_SIZE);
					graphics.FillRectangle(MoveBoxBrush, (float)moveBoxMap.Max.X - RECT_SIZE, (float)(moveBoxMap.Min.Y + moveBoxMap.Height / 2 - 2), RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Min.X, (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Max.X - RECT_SIZE, (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Min.X, (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Max.X - RECT_SIZE, (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Max.Y - RECT_SIZE, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Min.Y, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Min.X, (float)(moveBoxMap.Min.Y + moveBoxMap.Height / 2 - 2), RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Max.X - RECT_SIZE, (float)(moveBoxMap.Min.Y + moveBoxMap.Height / 2 - 2), RECT_SIZE, RECT_SIZE);
				}
				else
					graphics.DrawRectangle(this.MoveBoxPen, (float)moveBoxMap.Min.X - 2, (float)moveBoxMap.Min.Y - 2, RECT_SIZE, RECT_SIZE);

				// During an active rotate drag the anchor follows the mouse, joined to the box
				// centre by a dotted line; otherwise it sits ROTATE_ANCHOR_LENGTH pixels beyond
				// the Min.Y edge midpoint with a line back to that edge.
				if (EditionMode == Mode.Rotate && Canvas.MouseState.IsActive)
				{
					XCoordinate boxCenter = moveBoxMap.GetCentroid();
					graphics.FillRectangle(this.MoveBoxRotationBrush, Canvas.MouseState.LastMovePoint.X - 2, Canvas.MouseState.LastMovePoint.Y - 2, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, Canvas.MouseState.LastMovePoint.X - 2, Canvas.MouseState.LastMovePoint.Y - 2, RECT_SIZE, RECT_SIZE);
					graphics.DrawLine(this.MoveBoxBorderPen, (float)(Canvas.MouseState.LastMovePoint.X - 2), (float)(Canvas.MouseState.LastMovePoint.Y - 2), (float)boxCenter.X, (float)boxCenter.Y);
				}
				else
				{
					graphics.FillRectangle(this.MoveBoxRotationBrush, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Min.Y - ROTATE_ANCHOR_LENGTH, RECT_SIZE, RECT_SIZE);
					graphics.DrawRectangle(this.MoveBoxPen, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2 - 2), (float)moveBoxMap.Min.Y - ROTATE_ANCHOR_LENGTH, RECT_SIZE, RECT_SIZE);
					graphics.DrawLine(this.MoveBoxBorderPen, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2), (float)moveBoxMap.Min.Y - ROTATE_ANCHOR_LENGTH + RECT_SIZE, (float)(moveBoxMap.Min.X + moveBoxMap.Width / 2),
						(float)moveBoxMap.Min.Y);
				}
			}
		}

		/// <summary>
		/// A box with area accepts any point inside it. A zero-area box uses a square from 2 pixels
		/// before its corner to RECT_SIZE after, so Min (50, 50) accepts 48 to 55 on each axis.
		/// </summary>
		protected bool IsPointWithinMoveBox(XBox box, XCoordinate wPoint)
		{
			if (box.Area > 0)
				return box.IsPointWithin(wPoint);
			XBox boxMoveRect = new XBox(box.Min.X - 2, box.Min.Y - 2, box.Min.X + RECT_SIZE, box.Min.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		/// <summary>
		/// Matches the idle anchor square DrawInner paints: a box from (100, 200) to (300, 260)
		/// gives an anchor from (198, 160) to (203, 165).
		/// </summary>
		protected bool IsPointWithinRotateBox(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Min.X + box.Width / 2 - 2, box.Min.Y - ROTATE_ANCHOR_LENGTH);
			XBox boxRotateRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxRotateRect.IsPointWithin(wPoint);
		}

		/// <summary>
		/// Each resize test builds the RECT_SIZE square DrawInner paints at the matching spot; this
		/// one is the middle of the Max.Y edge, placed inside the box.
		/// </summary>
		protected bool IsPointWithinResizeVerticalyTop(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Min.X + box.Width / 2 - 2, box.Max.Y - RECT_SIZE);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeVerticalyBottom(XBox box, XCoordinate wPoint)
		{
			XPoint rect = new XPoint(box.Min.X + box.Width / 2 - 2, box.Min.Y);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeHorizontalyLeft(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Min.X, box.Min.Y + box.Height / 2 - 2);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeHorizontalyRight(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Max.X - RECT_SIZE, box.Min.Y + box.Height / 2 - 2);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		/// <summary>
		/// Corner squares lie inside the box: LB at (Min.X, Min.Y), LT at (Min.X, Max.Y), RB at
		/// (Max.X, Min.Y) and RT at (Max.X, Max.Y), the Max sides pulled in by RECT_SIZE.
		/// </summary>
		protected bool IsPointWithinResizeLB(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Min.X, box.Min.Y);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeLT(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Min.X, box.Max.Y - RECT_SIZE);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeRB(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Max.X - RECT_SIZE, box.Min.Y);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		protected bool IsPointWithinResizeRT(XBox box, XCoordinate wPoint)
		{
			XCoordinate rect = new XCoordinate(box.Max.X - RECT_SIZE, box.Max.Y - RECT_SIZE);
			XBox boxMoveRect = new XBox(rect.X, rect.Y, rect.X + RECT_SIZE, rect.Y + RECT_SIZE);
			return boxMoveRect.IsPointWithin(wPoint);
		}

		/// <summary>
		/// Leaves EditionMode and the stored angle untouched; within this class, OnMouseUp is what
		/// returns the mode to None.
		/// </summary>
		protected override void Reset()
		{
		}

		protected override Cursor DefaultCursor
		{
			get { return Cursors.Arrow; }
		}

		public ObjectsWorker()
		{
			MoveBoxPen = new System.Drawing.Pen(System.Drawing.Color.Black);
			MoveBoxBorderPen = new System.Drawing.Pen(System.Drawing.Color.Gray);
			MoveBoxBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			MoveBoxBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(53, 222, 52));
			MoveBoxRotationBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
		}

		/// <summary>
		/// Base disposal runs first, then the two pens and two brushes are released.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			MoveBoxPen.Dispose();
			MoveBoxBorderPen.Dispose();
			MoveBoxBrush.Dispose();
			MoveBoxRotationBrush.Dispose();
		}
	}
}
