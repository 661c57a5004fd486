namespace GeomStyles.Enums
{
    /// <summary>
    /// Text alignment codes offered by TextAlignTools and stored in TEXT_ALIGN columns, styles and
    /// GDF text data. The renderer reads them with GisRenderer.Renderer.TextAlign.Parse, so the
    /// numbers are its ETextAlign codes (row 0, 8 or 4 plus column 0, 1 or 2) and must not change.
    /// </summary>
    public enum ETextAlignment
    {
        TopLeft = 0,
        TopRight = 1,
        TopCenter = 2,

        MiddleLeft = 8,
        MiddleRight = 9,
        MiddleCenter = 10,

        BottomLeft = 4,
        BottomRight = 5,
        BottomCenter = 6
    }
}
