/*
 * Caches FreeImage-decoded bitmaps by file path and evicts them oldest-first. GetImage decodes on
 * a miss, appends the path to the insertion order and adds an estimate of 4 bytes per pixel to the
 * running size. RemoveOld then trims from the front of that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FreeImageAPI;

namespace GisRenderer.Raster
{


public class ImageCache : IDisposable 
{
	protected IDictionary<string, Bitmap> m_cache = new Dictionary<string, Bitmap>();
	protected IList<string> m_fifo = new List<string>();
	private long m_capacity;
	public long Capacity { get { return m_capacity; } set { m_capacity = value; } }
	protected long m_cacheSize = 0;

	public ImageCache(long capacity) 
	{ 
		m_capacity = capacity;
	}

	~ImageCache() { Dispose(); }
	public void Dispose() 
	{ 
		foreach (Bitmap image in m_cache.Values) 
			image.Dispose();
		m_cache.Clear();
	}

	protected Image GetImageInner(string file)
	{
		if (!m_cache.Keys.Contains(file)) {
			return null;
		} else {
			return m_cache[file];
		}
	}

	public Bitmap GetImage(string file)
	{
		if (!m_cache.Keys.Contains(file)) {
			try {
				FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_UNKNOWN;
				FIBITMAP dib = FreeImage.LoadEx(file, FREE_IMAGE_LOAD_FLAGS.DEFAULT, ref format);
				Bitmap bitmap = (dib.IsNull) ? null : FreeImage.GetBitmap(dib);
				FreeImage.Unload(dib);
				if (bitmap != null) {
					m_cache.Add(file, bitmap);
					m_fifo.Add(file);
					// A 100x50 image adds 20,000 to the size.
					m_cacheSize += bitmap.Width * bitmap.Height * 4;
				} else {
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();					
				}
				RemoveOld(file);
				return bitmap;
			} catch (Exception e) {
				throw e;
			}
		} else {
			return m_cache[file];
		}
	}

	public void Remove(string xfile)
	{
		Image image = GetImageInner(xfile);
		if (image != null) {
			m_cacheSize -= image.Width * image.Height * 4;
			image.Dispose();
			image = null;
			m_fifo.Remove(xfile);
			m_cache.Remove(xfile);
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
		}
	}

	protected void RemoveOld(string xfile)
	{
		// A zero or negative capacity turns eviction off.
		if (m_capacity <= 0)
			return; // -1 == bez omezeni

		// With capacity 1,000,000, trimming starts only above 1,300,000.
		while (m_cacheSize > m_capacity * 1.3) {
			string rfile = m_fifo[0];
			// Stops before disposing the bitmap that GetImage is about to return.
			if (rfile == xfile)
				break;
			Image image = GetImageInner(rfile);
			// Subtracts the same per-pixel estimate that was added on load.
			m_cacheSize -= image.Width * image.Height * 4;
			image.Dispose();
			image = null;
			m_fifo.RemoveAt(0);
			m_cache.Remove(rfile);
		}
	}
} // konec ImageCache

} // konec namespace GisRenderer.Raster
