/*
 * Base for drawing tools that build one shape from mouse and key input in a single adding mode.
 * Each public handler first checks that the canvas's current adding mode equals the subclass's
 * AcceptableModes, and only then calls the matching virtual hook that subclasses override.
 * Register must be called before any handler, because the parent worker supplies the canvas and
 * the shared ObjectCreationHolder. Holding Shift can open a modeless helper dialog of numeric
 * fields on a separate thread; ObjectCreationFinished and Reset close it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorCanvas.Forms;
using VectorData.Geometry;
using GisRenderer.Layer;
using VectorCanvas.Properties;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	/// <summary>
	/// Базовый класс для работы с инструментами создания объекта
	/// </summary>
	abstract class AbstractCreator : ICreator
	{
		/// <summary>
		/// Set by Register; every access to the canvas or the data holder goes through it.
		/// </summary>
		private AbstractCreateObjectWorker m_parentWorker;
		/// <summary>
		/// The helper dialog, or null when none is open; it is created on the helper thread and
		/// disposed in CloseDialog.
		/// </summary>
		private FCreatorParameters m_dlgCircle;
		protected System.Threading.Thread m_showHelperDialogWorker;
		/// <summary>
		/// The time the helper dialog last lost focus; IsDlgHelperLostFocusClick reads and clears
		/// it.
		/// </summary>
		private DateTime? m_dlgHelperLostFocusTime = null;
		
		#region Constructor

		/// <summary>
		/// Привязка инструмента добавления фигур к обработчику создания фигур
		/// </summary>
		/// <param name="worker"></param>
		public void Register(AbstractCreateObjectWorker worker)
		{
			m_parentWorker = worker;
		}

		internal AbstractCreateObjectWorker ParentWorker { get { return m_parentWorker; } }
		protected ObjectCreationHolder ObjectDataHolder { get { return this.ParentWorker.ObjectDataHolder; } }
		protected FCreatorParameters HelperDialog { get { return this.m_dlgCircle; } }

		#endregion

		#region Abstract

		protected abstract VectorCanvas.ModeAdding AcceptableModes { get; }

		#endregion

		#region ShowDialog
		/// <summary>
		/// Runs on the thread started by ShowDialog, which is why the canvas is reached through its
		/// thread-safe helpers. Nothing happens if the subclass offers no helper columns.
		/// </summary>
		protected void ShowHelperDialog(object parameter)
		{
			Point point = (Point)parameter;
			var columns = GetHelperFormColumns();
			if (columns != null)
			{
				m_dlgCircle = new FCreatorParameters(this);

				if (m_dlgCircle != null)
				{
					m_dlgCircle.IsMultipoint = IsMultipoint;
					m_dlgCircle.Deactivate += new EventHandler(m_dlgCircle_LostFocus);

					// Places the dialog above and to the left of the click, offset by its own size
					// plus 20 and kept at least 5 from the canvas edge. For example, a click at
					// (100,300) with a 200x150 dialog gives (max(5,-120), max(5,130)) = (5,130).
					Point presentPoint = new Point(Math.Max(5, point.X - m_dlgCircle.Width - 20), Math.Max(5, point.Y - m_dlgCircle.Height - 20));
					Point screenStart = ParentWorker.Canvas.PointToScreenThreadSafe(new Point(0, 0));
					Point screenEnd = ParentWorker.Canvas.PointToScreenThreadSafe(new Point(ParentWorker.Canvas.Width, ParentWorker.Canvas.Height));

					// The screen position is then clamped to the canvas's screen rectangle: first
					// against the top-left corner, then moved back if it would overflow the
					// bottom-right corner.
					Point newPoint = ParentWorker.Canvas.PointToScreenThreadSafe(presentPoint);

					int x = Math.Max(screenStart.X, newPoint.X);
					int y = Math.Max(screenStart.Y, newPoint.Y);

					if (x + m_dlgCircle.Width > screenEnd.X) { x = screenEnd.X - m_dlgCircle.Width; }
					if (y + m_dlgCircle.Height > screenEnd.Y) { y = screenEnd.Y - m_dlgCircle.Height; }

					m_dlgCircle.Location = new Point(x, y);
					m_dlgCircle.Init(columns);
					ParentWorker.Canvas.ShowModelessDialog(m_dlgCircle);

					// Focus goes back to the canvas so that further clicks and keys keep reaching
					// the creator while the dialog stays open.
					ParentWorker.Canvas.FocusThreadSafe();

					Application.DoEvents();
				}
			}
		}

		protected virtual bool IsMultipoint
		{
			get { return false; }
		}

		protected void ShowDialog(Point localLocation)
		{
			// The helper dialog opens only if Shift is held at the moment of the call.
			if (Control.ModifierKeys == Keys.Shift)
			{
				m_showHelperDialogWorker = new System.Threading.Thread(ShowHelperDialog);
				m_showHelperDialogWorker.Start(localLocation);
			}
		}

		protected virtual IEnumerable<FCreatorParameters.ColumnValue> GetHelperFormColumns()
		{
			return null;
		}

		private void m_dlgCircle_LostFocus(object sender, EventArgs e)
		{
			m_dlgHelperLostFocusTime = DateTime.Now;
		}

		/// <summary>
		/// Reports whether this mouse-down came within 1000 ms of the helper dialog losing focus,
		/// that is, the click that took focus away from it, so OnMouseDownHandler can swallow it.
		/// The stored time is cleared in either case, so at most one click is swallowed per focus
		/// loss.
		/// </summary>
		protected bool IsDlgHelperLostFocusClick()
		{
			DateTime checkTime = DateTime.Now;
			if (m_dlgHelperLostFocusTime != null)
			{
				if (checkTime.Subtract(m_dlgHelperLostFocusTime.Value).TotalMilliseconds < 1000)
				{
					m_dlgHelperLostFocusTime = null;
					return true;
				}
			}
			m_dlgHelperLostFocusTime = null;
			return false;
		}

		protected void CloseDialog()
		{
			// Disposing the dialog also stops its helper thread if it is still running. The
			// canvas's embedded parameters control is hidden whether or not a dialog existed.
			if (m_dlgCircle != null)
			{
				m_dlgCircle.Dispose();
				m_dlgCircle = null;
				if (m_showHelperDialogWorker.IsAlive)
				{
					m_showHelperDialogWorker.Abort();
				}
				m_showHelperDialogWorker = null;
			}
			ParentWorker.Canvas.ctrlCreatorParameters.Visible = false;
		}

		/// <summary>
		/// True only while the dialog exists, is not disposed and has focus; IsHelperDialogVisible
		/// drops the focus condition.
		/// </summary>
		public bool IsHelperDialogActive
		{
			get
			{
				return m_dlgCircle != null &&
					   !m_dlgCircle.IsDisposed &&
					   m_dlgCircle.Focused;
			}
		}

		public bool IsHelperDialogVisible
		{
			get
			{
				return m_dlgCircle != null &&
					   !m_dlgCircle.IsDisposed;
			}
		}

		#endregion

		protected bool IsAcceptableMode()
		{
			return this.AcceptableModes == this.ParentWorker.Canvas.ModeAddingEx;
		}

		#region Event handler MouseDown

		/// <summary>
		/// Mouse-downs are ignored in other adding modes, and also when they are the click that
		/// pulled focus from the helper dialog.
		/// </summary>
		public void OnMouseDownHandler(Object sender, CreatorMouseEventArgs e)
		{
			if (IsAcceptableMode())
			{
				if (IsDlgHelperLostFocusClick()) { return; }

				OnMouseDown(sender, e);
			}
		}

		protected virtual void OnMouseDown(Object sender, CreatorMouseEventArgs e)
		{
		}

		#endregion

		#region Event handler MouseUp

		public void OnMouseUpHandler(Object sender, CanvasMouseEventArgs e)
		{
			if (IsAcceptableMode())
			{
				OnMouseUp(sender, e);
			}
		}

		protected virtual void OnMouseUp(Object sender, CanvasMouseEventArgs e)
		{
		}

		#endregion

		#region Event handler MouseMove

		public void OnMouseMoveHandler(Object sender, CreatorMouseEventArgs e)
		{
			if (IsAcceptableMode())
			{
				OnMouseMove(sender, e);
			}
		}

		protected virtual void OnMouseMove(Object sender, CreatorMouseEventArgs e)
		{
		}

		#endregion

		#region Event handler OnKeyDown

		/// <summary>
		/// While the helper dialog is open, keys are forwarded to it as hot keys; otherwise,
		/// pressing Shift during an ongoing addition opens the dialog at the current mouse
		/// position.
		/// </summary>
		public virtual void OnKeyDownHandler(Object sender, KeyEventArgs e)
		{
			if (IsAcceptableMode())
			{
				if (IsHelperDialogVisible)
				{
					m_dlgCircle.HotKeyPres(e);
				}
				else if (ObjectDataHolder != null &&
						ObjectDataHolder.Adding &&
						e.Shift &&
						e.KeyCode == Keys.ShiftKey)
				{
					ShowDialog(Control.MousePosition);
				}
			}
		}

		#endregion

		#region Окончание добавления фигуры

		/// <summary>
		/// Hands the finished shape to the parent worker before Reset closes the helper dialog.
		/// </summary>
		internal virtual void ObjectCreationFinished()
		{
			this.ParentWorker.CreationFinishedInner();
			Reset();
		}

		internal virtual void ObjectCreationFinishedPoint()
		{
		}

		#endregion

		#region Шифт

		public virtual void FinishCreationHandler()
		{
			if (IsAcceptableMode())
			{
				FinishCreation();
			}
		}

		protected virtual void FinishCreation()
		{
		}

		#endregion

		public virtual void Reset()
		{
			CloseDialog();
		}

		#region Utils

		/// <summary>
		/// Returns the direction from center to point in degrees, from 0 to 360, measured from the
		/// positive X axis toward positive Y, using the arctangent of the absolute slope in each
		/// quadrant. For example, center (0,0) and point (-1,1) take the second branch: PI -
		/// atan(1) = 3PI/4, which gives 135. Points directly above or below give 90 or 270, and
		/// points on the positive X axis fall through to 0.
		/// </summary>
		protected double GetAngleDeg(XCoordinate center, XCoordinate point)
		{
			double sx = point.X - center.X;
			double sy = point.Y - center.Y;
			if (point.X == center.X)
			{
				return point.Y > center.Y ? 90 : 270;
			}
			if (sx > 0 && sy > 0)
			{
				return RadToDegrees(Math.Atan(sy / sx));
			}
			else if (sx < 0 && sy >= 0)
			{
				return RadToDegrees(Math.PI - Math.Atan(Math.Abs(sy) / Math.Abs(sx)));
			}
			else if (sx > 0 && sy < 0)
			{
				return RadToDegrees(2 * Math.PI - Math.Atan(Math.Abs(sy) / Math.Abs(sx)));
			}
			else if (sx < 0 && sy < 0)
			{
				return RadToDegrees(Math.PI + Math.Atan(Math.Abs(sy) / Math.Abs(sx)));
			}

			return 0;
		}

		protected double RadToDegrees(double rad)
		{
			return rad * 180 / Math.PI;
		}

		#endregion
	}
}
