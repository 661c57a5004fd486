/*
 * Serves as the base for canvas mode workers, routing canvas input to overridable hooks. Register
 * stores the canvas and subscribes only to mode-change and key events; it does not attach the
 * public canvas_Mouse* methods. Every input and Draw call passes through IsAcceptableMode first.
 * Mouse events are converted to CanvasMouseEventArgs carrying a world point computed for
 * ActiveLayer. By default a change of mode calls Reset on every registered worker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataProvider;
using DataProvider.Features;
using VectorData.Geometry;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    public abstract class AbstractWorker : IWorker, IDisposable
    {

        #region members

        private VectorCanvas m_canvas;
        
        #endregion

        #region internal properties

        protected internal VectorCanvas Canvas
        {
            get { return m_canvas; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Canvas is null until this runs, so every handler and property that reads Canvas depends
        /// on it.
        /// </summary>
        public virtual void Register(VectorCanvas canvas)
        {
            this.m_canvas = canvas;
            
            canvas.ActiveModeChanged += new EventHandler<ActiveModeEventArgs>(canvas_ActiveModeChanged);
            canvas.ActiveModeAddChanged += new EventHandler<EventArgs>(canvas_ActiveModeAddChanged);

            canvas.KeyDown += new EventHandler<KeyEventArgs>(canvas_KeyDown);
            canvas.KeyUp += new EventHandler<KeyEventArgs>(canvas_KeyUp);

        }


        #endregion

        #region handlers

        /// <summary>
        /// Forwards the canvas's current ModeAddingEx rather than anything carried in the event
        /// args.
        /// </summary>
        private void canvas_ActiveModeAddChanged(object sender, EventArgs e)
        {
            ActiveModeAddChanged(Canvas.ModeAddingEx);
        }

        /// <summary>
        /// Key events reach OnKeyUp/OnKeyDown only while this worker accepts the current mode.
        /// </summary>
        private void canvas_KeyUp(object sender, KeyEventArgs e)
        {
            if (IsAcceptableMode())
                OnKeyUp(sender, e);
        }

        private void canvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (IsAcceptableMode())
                OnKeyDown(sender, e);
        }

        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
        }
        protected virtual void OnKeyUp(object sender, KeyEventArgs e)
        {
        }

        

        protected abstract Cursor DefaultCursor { get; }

        private void canvas_ActiveModeChanged(object sender, ActiveModeEventArgs e)
        {
            // Workers that accept the new mode reset the cursor before the subclass reacts, so a
            // subclass can still override it in ActiveModeChanged.
            if (IsAcceptableMode())
                SetCursor(DefaultCursor);
            // Called whether or not the mode is acceptable, so every registered worker resets on
            // each mode change unless it overrides this.
            ActiveModeChanged(e);
        }
        protected void SetCursor(Cursor cursor)
        {
            this.Canvas.Cursor = cursor;
        }
        
        /// <summary>
        /// Null means the worker accepts every mode.
        /// </summary>
        protected virtual IList<Mode> AcceptableModes
        {
            get { return null; }
        }
        /// <summary>
        /// Example: AddPolygonHoleWorker returns a list holding only ModeAddPolygonHole, so this is
        /// true only in that selection mode.
        /// </summary>
        protected virtual bool IsAcceptableModeInner()
        {
            if (AcceptableModes == null)
                return true;
            return AcceptableModes.Contains(Canvas.SelectionMode);
        }
        /// <summary>
        /// The world point is computed relative to ActiveLayer, which subclasses may redirect to
        /// another layer.
        /// </summary>
        public void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsAcceptableMode())
                OnMouseMove(sender, new CanvasMouseEventArgs(e, Canvas.GetWorldPoint(e, this.ActiveLayer)));
        }

        public void canvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsAcceptableMode())
                OnMouseUp(sender, new CanvasMouseEventArgs(e, Canvas.GetWorldPoint(e, this.ActiveLayer)));
        }

        public void canvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsAcceptableMode())
                OnMouseDown(sender, new CanvasMouseEventArgs(e, Canvas.GetWorldPoint(e, this.ActiveLayer)));

        }

        #endregion

        #region protected methods

        /// <summary>
        /// Subclasses decide acceptance, typically by combining IsAcceptableModeInner with further
        /// checks.
        /// </summary>
        protected abstract bool IsAcceptableMode();

        
        /// <summary>
        /// The default is the map's selected layer, which may be null.
        /// </summary>
        protected virtual GisRenderer.Layer.ILayer ActiveLayer
        {
            get
            {
                return Canvas.Map.SelectedLayer;
            }
        }



        protected virtual void Reset()
        {

        }
        protected virtual void ActiveModeChanged(ActiveModeEventArgs data)
        {
            Reset();
        }
        protected virtual void ActiveModeAddChanged(ModeAdding newMode)
        {

        }

        protected virtual void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {

        }

        protected virtual void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {

        }

        protected virtual void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {

        }

        protected virtual void OnMouseWheel()
        {

        }

        #endregion
        #region internal methods

        /// <summary>
        /// Drawing is skipped entirely when the mode is not accepted.
        /// </summary>
        internal void Draw(Graphics graphics)
        {
            if (IsAcceptableMode())
                DrawInner(graphics);
        }
        protected virtual void DrawInner(Graphics graphics)
        {
        }
        /// <summary>
        /// The default follows the canvas snapping setting, but subclasses may override it.
        /// </summary>
        protected virtual bool SnapToPoint
        {
            get
            {
                return Canvas.Snapping.SnapToPoint;
            }
        }
        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {

        }

        #endregion
    }
}
