using System.Windows.Forms;

namespace VectorCanvas.Controls
{
    /// <summary>
    /// The parameters panel embedded in the canvas, the docked counterpart of the floating
    /// FCreatorParameters dialog. It sits hidden in the canvas's corner; the creators hide it again
    /// when a drawing tool is reset.
    /// </summary>
    public class CreatorParameters : UserControl
    {
        public CreatorParameters()
        {
            this.Visible = false;
        }
    }
}
