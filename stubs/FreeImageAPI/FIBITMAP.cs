// Replacement for FreeImageAPI written from the project's callers: handle of a native FreeImage bitmap.
using System;

namespace FreeImageAPI
{
    /// <summary>
    /// Handle of a bitmap held by the native library; null when a load failed.
    /// </summary>
    public struct FIBITMAP
    {
        internal IntPtr m_handle;

        public bool IsNull
        {
            get { return m_handle == IntPtr.Zero; }
        }
    }
}
