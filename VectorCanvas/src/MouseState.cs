using System.Drawing;
using System.Windows.Forms;

namespace VectorCanvas
{
    /// <summary>
    /// State of the mouse between a press on the canvas and its release: the button, where it went
    /// down, where the last handled move was, and whether the mouse has been dragged since.
    /// </summary>
    internal class MouseState
    {
        public MouseButtons Button { get; private set; }

        public bool IsActive { get; private set; }

        public bool IsDragging { get; set; }

        public Point MouseDownPoint { get; private set; }

        /// <summary>
        /// Starts at the press position; workers move it on after every step they handle, so each
        /// step works with the motion since the previous one.
        /// </summary>
        public Point LastMovePoint { get; set; }

        /// <summary>
        /// Called on mouse down, before the workers see the press.
        /// </summary>
        public void Activate(MouseEventArgs e)
        {
            Button = e.Button;
            MouseDownPoint = new Point(e.X, e.Y);
            LastMovePoint = MouseDownPoint;
            IsDragging = false;
            IsActive = true;
        }

        /// <summary>
        /// Called on mouse up, after every worker has handled the release.
        /// </summary>
        public void Reset()
        {
            Button = MouseButtons.None;
            IsDragging = false;
            IsActive = false;
        }
    }
}
