// Replacement for FreeImageAPI written from the project's callers: a native FreeImage bitmap
// owned by a .NET object.
using System;
using System.Drawing;
using System.IO;

namespace FreeImageAPI
{
    /// <summary>
    /// An image loaded by (or handed to) the native library, convertible to a Bitmap.
    /// </summary>
    public class FreeImageBitmap : IDisposable
    {
        private FIBITMAP m_dib;
        private FREE_IMAGE_FORMAT m_format = FREE_IMAGE_FORMAT.FIF_UNKNOWN;

        /// <summary>
        /// Loads the file; its format is found from the contents.
        /// </summary>
        public FreeImageBitmap(string filename)
        {
            m_dib = FreeImage.LoadEx(filename, ref m_format);
            if (m_dib.IsNull)
            {
                throw new IOException(string.Format("Unable to load image {0}.", filename));
            }
        }

        /// <summary>
        /// Copies the bitmap's pixels.
        /// </summary>
        public FreeImageBitmap(Bitmap bitmap)
        {
            m_dib = FreeImage.CreateFromBitmap(bitmap);
        }

        /// <summary>
        /// Format the file was loaded as.
        /// </summary>
        public FREE_IMAGE_FORMAT ImageFormat
        {
            get { return m_format; }
        }

        public void Save(string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            if (!FreeImage.Save(format, m_dib, filename, flags))
            {
                throw new IOException(string.Format("Unable to save image {0}.", filename));
            }
        }

        public static explicit operator Bitmap(FreeImageBitmap value)
        {
            return FreeImage.GetBitmap(value.m_dib);
        }

        public void Dispose()
        {
            FreeImage.Unload(m_dib);
            m_dib = new FIBITMAP();
        }
    }
}
