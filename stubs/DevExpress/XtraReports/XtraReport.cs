// Replacement for the DevExpress WinForms library, written from the project's callers.
// A report as the designer builds it: bands (page header, detail, page footer) holding report
// controls such as a picture box, over a data source. The project declares its report but never
// prints it, so these types only keep what the designer sets.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public class XtraReport : Component, ISupportInitialize
	{
		private readonly BandCollection m_bands = new BandCollection();
		private object m_dataSource;
		private string m_version = "";

		public BandCollection Bands { get { return m_bands; } }

		public object DataSource
		{
			get { return m_dataSource; }
			set { m_dataSource = value; }
		}

		/// <summary>Version of the designer that wrote the report.</summary>
		public string Version
		{
			get { return m_version; }
			set { m_version = value ?? ""; }
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}

	public class BandCollection : Collection<Band>
	{
		public void AddRange(Band[] bands)
		{
			foreach (Band b in bands) Add(b);
		}
	}

	/// <summary>A horizontal strip of a report page.</summary>
	public abstract class Band : Component
	{
		private readonly XRControlCollection m_controls = new XRControlCollection();
		private string m_name = "";
		private int m_height = 100;
		private PaddingInfo m_padding;
		private TextAlignment m_textAlignment = TextAlignment.TopLeft;

		public XRControlCollection Controls { get { return m_controls; } }

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		public PaddingInfo Padding
		{
			get { return m_padding; }
			set { m_padding = value; }
		}

		public TextAlignment TextAlignment
		{
			get { return m_textAlignment; }
			set { m_textAlignment = value; }
		}
	}

	/// <summary>The band printed once for each data row.</summary>
	public class DetailBand : Band
	{
	}

	/// <summary>The band at the top of every page.</summary>
	public class PageHeaderBand : Band
	{
	}

	/// <summary>The band at the bottom of every page.</summary>
	public class PageFooterBand : Band
	{
	}

	public class XRControlCollection : Collection<XRControl>
	{
		public void AddRange(XRControl[] controls)
		{
			foreach (XRControl c in controls) Add(c);
		}
	}

	/// <summary>A control placed in a band.</summary>
	public abstract class XRControl : Component
	{
		private string m_name = "";
		private Point m_location;
		private Size m_size = new Size(100, 25);

		public string Name
		{
			get { return m_name; }
			set { m_name = value ?? ""; }
		}

		public Point Location
		{
			get { return m_location; }
			set { m_location = value; }
		}

		public Size Size
		{
			get { return m_size; }
			set { m_size = value; }
		}
	}

	public class XRPictureBox : XRControl
	{
		private ImageSizeMode m_sizing = ImageSizeMode.Normal;

		public ImageSizeMode Sizing
		{
			get { return m_sizing; }
			set { m_sizing = value; }
		}
	}
}
