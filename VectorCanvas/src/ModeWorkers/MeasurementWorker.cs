using System.Collections.Generic;
using System.Drawing;
using VectorData;
using VectorData.Geometry;
using DataProvider.Features;
using DataProvider;
using GisRenderer.Style;
using GisRenderer.Layer;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует рисовалку
    /// </summary>
    public class MeasurementWorker : AbstractCreateObjectWorker
    {
        /// <summary>
        /// Возможные режимы, в которых может работать компонент
        /// </summary>
        protected override IList<Mode> AcceptableModes
        {
            get
            {
                // A new single-item list is built on every read.
                List<Mode> mode = new List<Mode>();
                mode.Add(Mode.ModeMeasurement);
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

        /// <summary>
        /// Обработчик события, вызываемый в конце построения объекта на карте
        /// </summary>
        protected override void CreationFinished()
        { }

        /// <summary>
        /// Propagate MouseMove events to main canvas only in adding mode
		/// </summary>
		protected override bool PropageMouseMoveOnlyInAddingMode
		{
			// Outside adding mode, mouse moves are not passed on to the main canvas.
			get { return true; }
		}

        /// <summary>
        /// Изменить цвет и толщину объекта рисования
        /// </summary>
        public void SetDrawingColor(Color bgColor, Color outlineColor, float outlineWidth)
        {
            (DrawingLayer.DefaultStyle as PolygonStyle).FillBrushColor = bgColor;
            (DrawingLayer.DefaultStyle as PolygonStyle).ForePenColor = outlineColor;
            (DrawingLayer.DefaultStyle as PolygonStyle).ForePenWidth = outlineWidth;
        }

        /// <summary>
        /// Отрисовка и передача текущих длины и площади
        /// </summary>
        protected override void DrawInner(Graphics graphics)
        {
            base.DrawInner(graphics);
            // The length and area are reported on every redraw, so listeners get live values while
            // the figure is being drawn.
            Canvas.CallbackMeasureChanged(ObjectDataHolder.GetLength(), ObjectDataHolder.GetArea());
        }

        /// <summary>
        /// Обработка события изменения активного режима
        /// </summary>
        protected override void ActiveModeChanged(ActiveModeEventArgs newMode)
        {
            base.ActiveModeChanged(newMode);
            
            // The current mode is read from the canvas, so the end callback also fires on mode
            // changes unrelated to measuring.
            if (Canvas.SelectionMode == Mode.ModeMeasurement)
            {
                Canvas.CallbackMeasureStart();
            }
            else
            {
                Canvas.CallbackMeasureEnd();
            }
        }
    }
}
