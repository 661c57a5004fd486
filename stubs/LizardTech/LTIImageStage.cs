// Replacement for the LizardTech MrSID SDK, written from the project's callers (MrSidReader/src/Loader.cs).
// The SDK can't be had here, so this is a plain stand-in: it cannot read MrSID images, and opening one
// throws a NotSupportedException that says so.
using System;

namespace LizardTech
{
    /// <summary>
    /// The image stage the reader keeps for an open MrSID file.
    /// </summary>
    public struct LTIImageStage
    {
        /// <summary>
        /// Would open the MrSID file; the stand-in has no decoder and reports that plainly.
        /// </summary>
        public static unsafe LTIImageStage* Open(string file)
        {
            throw new NotSupportedException(string.Format(
                "MrSID file {0} can't be read: the LizardTech MrSID SDK is not available in this build.", file));
        }
    }
}
