/*
 * Declares what a creator must provide: it is attached to an AbstractCreateObjectWorker through
 * Register, handles mouse and key events, and supports finishing and resetting creation.
 */
using System.Windows.Forms;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
    interface ICreator
    {
        void OnMouseDownHandler(object sender, CreatorMouseEventArgs e);
        void OnMouseMoveHandler(object sender, CreatorMouseEventArgs e);
        void OnMouseUpHandler(object sender, CanvasMouseEventArgs e);
        void OnKeyDownHandler(object sender, KeyEventArgs e);
        void Register(AbstractCreateObjectWorker worker);
        void FinishCreationHandler();
        void Reset();
    }
}
