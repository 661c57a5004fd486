// Replacement for the DevExpress WinForms library, written from the project's callers.
// A component holding a list of images of one nominal size; images come from the designer's
// resource stream (ImageStream) or are added in code, and are looked up by index or key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
	public partial class ImageCollection : Component, ISupportInitialize
	{
		private readonly ImageCollectionImages m_images = new ImageCollectionImages();
		private Size m_imageSize = new Size(16, 16);

		public ImageCollection() { }

		public ImageCollection(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		/// <summary>Nominal size of the images; a resource strip is cut in tiles this wide.</summary>
		public Size ImageSize
		{
			get { return m_imageSize; }
			set { m_imageSize = value; }
		}

		public ImageCollectionImages Images { get { return m_images; } }

		/// <summary>Replaces the images with those of a resource stream.</summary>
		public ImageCollectionStreamer ImageStream
		{
			set
			{
				m_images.Clear();
				if (value != null)
					foreach (Image img in value.GetImages(m_imageSize))
						m_images.Add(img);
			}
		}

		public void AddImage(Image image)
		{
			m_images.Add(image);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>The images of an ImageCollection, with optional keys.</summary>
	public partial class ImageCollectionImages : IEnumerable
	{
		private readonly List<Image> m_list = new List<Image>();
		private readonly List<string> m_keys = new List<string>();

		public int Count { get { return m_list.Count; } }

		/// <summary>The image at index, or null when the index is out of range (e.g. -1 for "no image").</summary>
		public Image this[int index]
		{
			get { return index >= 0 && index < m_list.Count ? m_list[index] : null; }
		}

		public int Add(Image image)
		{
			m_list.Add(image);
			m_keys.Add("");
			return m_list.Count - 1;
		}

		public void SetKeyName(int index, string name)
		{
			if (index >= 0 && index < m_keys.Count) m_keys[index] = name;
		}

		internal void Clear()
		{
			m_list.Clear();
			m_keys.Clear();
		}

		public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
	}

	/// <summary>
	/// The images of an ImageCollection as kept in a .resx file. In a resource it is a byte array
	/// (mimetype application/x-microsoft.net.object.bytearray.base64) holding one image file (PNG, BMP,
	/// ...) with the images side by side in a row; ImageCollection cuts it in tiles of its ImageSize
	/// width.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ImageCollectionStreamerConverter))]
	public sealed partial class ImageCollectionStreamer : ISerializable
	{
		private readonly byte[] m_data;

		internal ImageCollectionStreamer(byte[] data) { m_data = data; }

		private ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
		{
			m_data = (byte[])info.GetValue("Data", typeof(byte[]));
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Data", m_data);
		}

		/// <summary>Cuts the strip in tiles of size.Width (a strip narrower than that is one image).</summary>
		internal List<Image> GetImages(Size size)
		{
			List<Image> list = new List<Image>();
			if (m_data == null || m_data.Length == 0) return list;
			using (MemoryStream ms = new MemoryStream(m_data))
			using (Bitmap strip = new Bitmap(ms))
			{
				int w = size.Width > 0 && size.Width <= strip.Width ? size.Width : strip.Width;
				for (int x = 0; x + w <= strip.Width; x += w)
				{
					Bitmap tile = new Bitmap(w, strip.Height);
					using (Graphics g = Graphics.FromImage(tile))
						g.DrawImage(strip, new Rectangle(0, 0, w, strip.Height), new Rectangle(x, 0, w, strip.Height), GraphicsUnit.Pixel);
					list.Add(tile);
				}
			}
			return list;
		}
	}

	/// <summary>Reads an ImageCollectionStreamer from the bytes of its image strip.</summary>
	public class ImageCollectionStreamerConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			byte[] data = value as byte[];
			if (data != null) return new ImageCollectionStreamer(data);
			return base.ConvertFrom(context, culture, value);
		}
	}
}
