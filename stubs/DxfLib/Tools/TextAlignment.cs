// Replacement for the DXF library (DataLoader) written from the project's callers.
namespace DataLoader.Tools
{
    /// <summary>
    /// Text alignment: the vertical (DXF group 73) and horizontal (group 72) justification.
    /// </summary>
    public enum TextAlignment
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        BaselineLeft,
        BaselineCenter,
        BaselineRight,
    }
}
