// Replacement for FreeImageAPI written from the project's callers; the values are FreeImage's own
// (FreeImage.h), as they are passed on to the native library.
namespace FreeImageAPI
{
    /// <summary>
    /// Image file format; the native library returns other values for the formats not named here.
    /// </summary>
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1,
        FIF_TIFF = 18,
    }

    /// <summary>
    /// Flags for loading a file.
    /// </summary>
    public enum FREE_IMAGE_LOAD_FLAGS
    {
        DEFAULT = 0,
    }

    /// <summary>
    /// Flags for saving a file.
    /// </summary>
    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        /// <summary>TIFF with JPEG compression.</summary>
        TIFF_JPEG = 0x8000,
    }

    /// <summary>
    /// Filter used when rescaling.
    /// </summary>
    public enum FREE_IMAGE_FILTER
    {
        FILTER_BICUBIC = 1,
    }
}
