// Replacement for the DevExpress WinForms library, written from the project's callers.
// An appearance holds colours, font and text alignment; the Use* options say which of them apply.
// The owner control listens to Changed and copies the used values onto itself.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
	public partial class AppearanceOptions
	{
		private readonly AppearanceObject m_owner;
		private bool m_useBackColor, m_useForeColor, m_useFont, m_useTextOptions;

		internal AppearanceOptions(AppearanceObject owner) { m_owner = owner; }

		public bool UseBackColor { get { return m_useBackColor; } set { m_useBackColor = value; m_owner.OnChanged(); } }
		public bool UseForeColor { get { return m_useForeColor; } set { m_useForeColor = value; m_owner.OnChanged(); } }
		public bool UseFont { get { return m_useFont; } set { m_useFont = value; m_owner.OnChanged(); } }
		public bool UseTextOptions { get { return m_useTextOptions; } set { m_useTextOptions = value; m_owner.OnChanged(); } }
	}

	public partial class TextOptions
	{
		private readonly AppearanceObject m_owner;
		private HorzAlignment m_hAlignment = HorzAlignment.Default;
		private VertAlignment m_vAlignment = VertAlignment.Default;

		internal TextOptions(AppearanceObject owner) { m_owner = owner; }

		public HorzAlignment HAlignment
		{
			get { return m_hAlignment; }
			set { m_hAlignment = value; m_owner.Options.UseTextOptions = true; }
		}

		public VertAlignment VAlignment
		{
			get { return m_vAlignment; }
			set { m_vAlignment = value; m_owner.Options.UseTextOptions = true; }
		}

		/// <summary>The alignment as a WinForms ContentAlignment (Default counts as near/top, or centre vertically).</summary>
		internal ContentAlignment ToContentAlignment()
		{
			int col = m_hAlignment == HorzAlignment.Center ? 1 : (m_hAlignment == HorzAlignment.Far ? 2 : 0);
			int row = m_vAlignment == VertAlignment.Top ? 0 : (m_vAlignment == VertAlignment.Bottom ? 2 : 1);
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		internal System.Windows.Forms.HorizontalAlignment ToHorizontalAlignment()
		{
			if (m_hAlignment == HorzAlignment.Center) return System.Windows.Forms.HorizontalAlignment.Center;
			if (m_hAlignment == HorzAlignment.Far) return System.Windows.Forms.HorizontalAlignment.Right;
			return System.Windows.Forms.HorizontalAlignment.Left;
		}
	}

	public partial class AppearanceObject
	{
		private Color m_backColor = Color.Empty, m_foreColor = Color.Empty;
		private Font m_font;
		private readonly AppearanceOptions m_options;
		private readonly TextOptions m_textOptions;

		/// <summary>Raised when a value or a Use* flag changes.</summary>
		internal event EventHandler Changed;

		public AppearanceObject()
		{
			m_options = new AppearanceOptions(this);
			m_textOptions = new TextOptions(this);
		}

		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; m_options.UseBackColor = !value.IsEmpty; }
		}

		public Color ForeColor
		{
			get { return m_foreColor; }
			set { m_foreColor = value; m_options.UseForeColor = !value.IsEmpty; }
		}

		public Font Font
		{
			get { return m_font; }
			set { m_font = value; m_options.UseFont = value != null; }
		}

		public AppearanceOptions Options { get { return m_options; } }

		public TextOptions TextOptions { get { return m_textOptions; } }

		internal void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>Copies the used colours and font onto a control.</summary>
		internal void ApplyTo(System.Windows.Forms.Control control)
		{
			if (m_options.UseBackColor && !m_backColor.IsEmpty) control.BackColor = m_backColor;
			if (m_options.UseForeColor && !m_foreColor.IsEmpty) control.ForeColor = m_foreColor;
			if (m_options.UseFont && m_font != null) control.Font = m_font;
		}
	}

	/// <summary>An appearance that can be stored by the designer (used for editor buttons).</summary>
	public partial class SerializableAppearanceObject : AppearanceObject
	{
		public SerializableAppearanceObject() { }
	}
}
