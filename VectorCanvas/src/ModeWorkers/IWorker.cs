using System.Windows.Forms;

namespace VectorCanvas.ModeWorkers
{
    /// <summary>
    /// A mode worker attaches itself to one canvas through Register, then receives that canvas's
    /// mouse move, press and release events.
    /// </summary>
    interface IWorker
    {
        /// <summary>
        /// Регистрация обработчиков (event'ов) мыши и клавиатуры в объекте VectorCanvas
        /// </summary>
        /// <param name="canvas">Объект, который обслуживает данный воркер</param>
        void Register(VectorCanvas canvas);

        void canvas_MouseMove(object sender, MouseEventArgs e);
        void canvas_MouseUp(object sender, MouseEventArgs e);
        void canvas_MouseDown(object sender, MouseEventArgs e);
    }
}
