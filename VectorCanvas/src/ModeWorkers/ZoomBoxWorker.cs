using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorData.Geometry;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует увеличение области: the user drags a box with the left button and the view is
    /// zoomed to it on release.
    /// </summary>
    public class ZoomBoxWorker : AbstractWorker
    {
        /// <summary>
        /// Raised with the dragged box in world coordinates before the zoom. A handler that sets
        /// Cancel keeps this canvas's view as it is (the overview map zooms the main map instead).
        /// </summary>
        public event EventHandler<ZoomToBoxEventArgs> ZoomToBoxAction;

        private Point? m_startPoint;
        private Point m_endPoint;
        private Pen m_pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };

        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                List<Mode> mode = new List<Mode>();
                mode.Add(Mode.ModeZoomToBox);
                return mode;
            }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            return IsAcceptableModeInner();
        }

        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_startPoint = new Point(e.X, e.Y);
                m_endPoint = m_startPoint.Value;
            }

            if (e.Button == MouseButtons.Right)
            {
                Canvas.CallbackContextMenu(e);
            }
        }

        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_startPoint != null)
            {
                m_endPoint = new Point(e.X, e.Y);
                Canvas.Refresh();
            }
        }

        /// <summary>
        /// The box is taken in untransformed world coordinates, like the viewport itself. A click
        /// without a drag gives a box with no width or height and is ignored.
        /// </summary>
        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_startPoint == null)
            {
                return;
            }
            m_endPoint = new Point(e.X, e.Y);
            Point start = m_startPoint.Value;
            m_startPoint = null;

            if (start.X == m_endPoint.X || start.Y == m_endPoint.Y)
            {
                Canvas.Refresh();
                return;
            }

            XBox box = new XBox(Canvas.GetWorldPointNoTransform(start), Canvas.GetWorldPointNoTransform(m_endPoint));
            ZoomToBoxEventArgs args = new ZoomToBoxEventArgs(box);
            if (ZoomToBoxAction != null)
            {
                ZoomToBoxAction(this, args);
            }
            if (!args.Cancel)
            {
                Canvas.Map.Spatial.ZoomToBox(box);
                Canvas.RefreshMap();
            }
            else
            {
                Canvas.Refresh();
            }
        }

        protected override void DrawInner(Graphics graphics)
        {
            if (m_startPoint != null)
            {
                Point start = m_startPoint.Value;
                graphics.DrawRectangle(m_pen, Math.Min(start.X, m_endPoint.X), Math.Min(start.Y, m_endPoint.Y),
                    Math.Abs(m_endPoint.X - start.X), Math.Abs(m_endPoint.Y - start.Y));
            }
        }

        protected override void Reset()
        {
            m_startPoint = null;
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            get { return Cursors.Cross; }
        }

        public override void Dispose()
        {
            base.Dispose();
            m_pen.Dispose();
        }
    }
}
