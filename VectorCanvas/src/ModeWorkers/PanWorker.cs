/*
 * Pans the map view by dragging, either with the left button in pan mode or with the middle button
 * in any mode when Canvas.IsEnabledMousePan() allows it. Each mouse move shifts the viewport
 * centre by the pixel offset since the previous move, kept in the shared
 * Canvas.MouseState.LastMovePoint. Releasing that button resets the mouse state and redraws the
 * map, and a right press in pan mode opens the context menu.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует режим панорамирования
    /// </summary>
    public class PanWorker : AbstractWorker
    {
        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            // No mode list is given here; each handler below tests Canvas.SelectionMode or the
            // middle button itself.
            get { return null; }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            return IsAcceptableModeInner();
        }

        /// <summary>
        /// Обработка события нажатия кнопки мышки
        /// </summary>
        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (Canvas.SelectionMode == Mode.ModePan)
            {
                if (e.Button == MouseButtons.Right)
                {
                    Canvas.CallbackContextMenu(e);
                }
            }
        }

        /// <summary>
        /// Обработка события отпускания кнопки мышки
        /// </summary>
        protected override void OnMouseUp(object sender, CanvasMouseEventArgs e)
        {
            // Ends a drag in the same two cases OnMouseMove handles: the left button in pan mode,
            // or the middle button in any mode.
            if ((Canvas.SelectionMode == Mode.ModePan && e.Button == MouseButtons.Left)
                || e.Button == MouseButtons.Middle)
            {
                Canvas.MouseState.Reset();
                Canvas.RefreshMap();
            }
        }

        /// <summary>
        /// Обработка события перемещения мышки
        /// </summary>
        protected override void OnMouseMove(object sender, CanvasMouseEventArgs e)
        {
            // && binds tighter than ||, so this reads as (pan mode, left button, active) or
            // (middle button, mouse pan enabled, active).
            if (Canvas.SelectionMode == Mode.ModePan && e.Button == MouseButtons.Left && Canvas.MouseState.IsActive
                || (e.Button == MouseButtons.Middle && Canvas.IsEnabledMousePan() && Canvas.MouseState.IsActive))
            {
                Canvas.MouseState.IsDragging = true;
                // The screen offset times PixelSize gives world units, and the map follows the
                // cursor: centre X 1000, PixelSize 2, last X 100, e.X 110 gives 1000 + (100 - 110)
                // * 2 = 980. Y is subtracted because screen Y grows downward, so last Y 50 and e.Y
                // 60 raise the centre Y by 20.
                double x = Canvas.Map.Spatial.Center.X 
                            + (Canvas.MouseState.LastMovePoint.X - e.X) * Canvas.Map.Spatial.PixelSize;
                double y = Canvas.Map.Spatial.Center.Y 
                            - (Canvas.MouseState.LastMovePoint.Y - e.Y) * Canvas.Map.Spatial.PixelSize;
                Canvas.Map.Spatial.SetViewPort(x, y, Canvas.Map.Spatial.PixelSize);
                // Stored so the next move applies only its own offset; without it, every move
                // would reapply the whole distance from the first point.
                Canvas.MouseState.LastMovePoint = new Point(e.X, e.Y);
                Canvas.Refresh();
            }
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            // Outside pan mode, for example while dragging with the middle button, the cross
            // cursor is kept.
            get { return Canvas.SelectionMode == Mode.ModePan ? Cursors.Hand : Cursors.Cross; }
        }
    }
}
