using System.IO;
using VectorData.Geometry;
using System.Xml.XPath;


namespace MrSidReader
{
    /// <summary>
    /// Only the file path and reader are kept here.
    /// </summary>
    public class Loader
    {
		/// <summary>
		/// Path to Mrsid file
		/// </summary>
		private string m_file;

		/// <summary>
		/// Reader object
		/// </summary>
	    private unsafe LizardTech.LTIImageStage* m_reader;

		/// <summary>
		/// Nothing shown assigns the envelope or the two resolutions, so until something sets them
		/// they hold default values: a default XBox and zero.
		/// </summary>
		private VectorData.Geometry.XBox m_envelope;
		private double m_resX;
		private double m_resY;

		public Loader()
		{
		}

		/// <summary>
		/// Opens the MrSID file; the SDK stand-in throws when it cannot read it.
		/// </summary>
		public unsafe void Open(string file)
		{
			m_file = file;
			m_reader = LizardTech.LTIImageStage.Open(file);
		}

		/// <summary>
		/// The part of the image inside box at the given ground size of one pixel, or null when no
		/// file is open.
		/// </summary>
		public unsafe System.Drawing.Bitmap GetBitmap(VectorData.Geometry.XBox box, double pixelSize)
		{
			if (m_reader == null)
				return null;
			throw new System.NotSupportedException("The LizardTech MrSID SDK is not available in this build.");
		}

		public double XResolution
		{
			get
			{
				return m_resX;
			}
		}
		public double YResolution
		{
			get
			{
				return m_resY;
			}
		}
		public VectorData.Geometry.XBox Envelope
		{
			get
			{
				return m_envelope;
			}
		}
	}
}
