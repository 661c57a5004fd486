using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VectorData.Geometry;
using GisRenderer.Layer;
using GisRenderer;
using VectorData;
using GisRenderer.Style;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// Реализует запрос о состоянии объектов на WMS-сервере. 
    /// </summary>
    public class WmsQueryWorker : AbstractWorker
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
                mode.Add(Mode.ModeWmsQuery);
                return mode;
            }
        }

        /// <summary>
        /// Проверить текущую ситуацию на допустимы ли режимы использования класса
        /// </summary>
        protected override bool IsAcceptableMode()
        {
            // The query is available only when the selected layer is a WMS layer.
            return IsAcceptableModeInner() && Canvas.Map.SelectedLayer is LayerWms;
        }

        /// <summary>
        /// Обработка события нажатия кнопки мышки
        /// </summary>
        protected override void OnMouseDown(object sender, CanvasMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // This repeats the acceptance check with the layer type and a null check before
                // casting.
                if (Canvas.Map.SelectedLayer != null && Canvas.Map.SelectedLayer.LayerType == LayerType.Wms)
                {
                    LayerWms wms = Canvas.Map.SelectedLayer as LayerWms;
                    // Screen pixel coordinates are sent together with the current world box, so
                    // the server can map the click back to its rendered image.
                    Object result = wms.Query(Canvas.Map, Canvas.Map.GetWorldBox(), e.X, e.Y);
                    // A null result means nothing is reported to listeners.
                    if (result != null)
                    {
                        Canvas.CallbackFeatureInfo(result);
                    }
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                Canvas.CallbackContextMenu(e);
            }
        }

        /// <summary>
        /// Курсор мыши по умолчанию
        /// </summary>
        protected override Cursor DefaultCursor
        {
            get { return Cursors.Cross; }
        }
    }
}
