namespace VectorData.Enums
{
    /// <summary>
    /// Unit of a line width, text height or symbol size. Files spell the same meaning in several
    /// ways, so every spelling of one meaning has the same value. The value is stored as an int
    /// (GDF records, project files, the pen's LineWidthType), so the numbers must not change.
    /// </summary>
    public enum WidthTypes
    {
        /// <summary>
        /// Size in screen pixels, independent of the map scale. The default.
        /// </summary>
        Pixel = 0,
        Pixels = Pixel,
        pixels = Pixel,
        Px = Pixel,
        PixelWidth = Pixel,
        Screen = Pixel,
        ScreenPixelBased = Pixel,
        WidthInPixels = Pixel,
        Main = Pixel,

        /// <summary>
        /// Size in world metres; the pixel size follows the map scale (divided by PixelSize).
        /// Project files write it as "m".
        /// </summary>
        Meter = 1,
        Meters = Meter,
        WorldDistanceWorldBased = Meter,
        WidthInMeterAbs = Meter,
        absolut_m = Meter,

        /// <summary>
        /// World distance given on a screen basis (the "m" radio button of the style dialogs,
        /// edited in the pixel-size box).
        /// </summary>
        Absolute = 2,
        WorldDistanceScreenBased = Absolute,
        WidthInMeter = Absolute,
        meters = Absolute,
    }
}
