// Replacement for the DevExpress WinForms library, written from the project's callers.
// Plain controls: LabelControl (label with appearance, vertical auto-size and an optional line),
// SimpleButton, PanelControl and GroupControl (panel with a border; the group adds a caption bar),
// SplitContainerControl, XtraScrollableControl, XtraForm (form with an appearance) and XtraMessageBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class LabelControl : Label
	{
		private readonly AppearanceObject m_appearance = new AppearanceObject();
		private LabelAutoSizeMode m_autoSizeMode = LabelAutoSizeMode.Default;
		private bool m_lineVisible;
		private LineLocation m_lineLocation = LineLocation.Default;

		public LabelControl()
		{
			AutoSize = true;
			m_appearance.Changed += delegate { ApplyAppearance(); };
		}

		/// <summary>Font, colours and alignment of the text.</summary>
		public AppearanceObject Appearance { get { return m_appearance; } }

		/// <summary>Vertical: the width stays and the height follows the wrapped text.</summary>
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_autoSizeMode; }
			set
			{
				m_autoSizeMode = value;
				AutoSize = value != LabelAutoSizeMode.Vertical;
				FitHeight();
			}
		}

		/// <summary>A line is drawn along the label (at LineLocation).</summary>
		public bool LineVisible
		{
			get { return m_lineVisible; }
			set { m_lineVisible = value; Invalidate(); }
		}

		public LineLocation LineLocation
		{
			get { return m_lineLocation; }
			set { m_lineLocation = value; Invalidate(); }
		}

		private void ApplyAppearance()
		{
			m_appearance.ApplyTo(this);
			if (m_appearance.Options.UseTextOptions) TextAlign = m_appearance.TextOptions.ToContentAlignment();
			FitHeight();
		}

		private void FitHeight()
		{
			if (m_autoSizeMode != LabelAutoSizeMode.Vertical) return;
			Size s = TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak);
			Height = s.Height + Padding.Vertical;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			FitHeight();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			FitHeight();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!m_lineVisible) return;
			int y = m_lineLocation == LineLocation.Bottom ? Height - 1 : Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
		}
	}

	public partial class SimpleButton : Button
	{
		private ImageLocation m_imageLocation = ImageLocation.Default;

		/// <summary>Where the image sits: centred over the text, left of it, or above it.</summary>
		public ImageLocation ImageLocation
		{
			get { return m_imageLocation; }
			set
			{
				m_imageLocation = value;
				switch (value)
				{
					case ImageLocation.MiddleCenter:
						ImageAlign = ContentAlignment.MiddleCenter;
						TextImageRelation = TextImageRelation.Overlay;
						break;
					case ImageLocation.TopCenter:
						ImageAlign = ContentAlignment.TopCenter;
						TextImageRelation = TextImageRelation.ImageAboveText;
						break;
					default:
						ImageAlign = ContentAlignment.MiddleLeft;
						TextImageRelation = TextImageRelation.ImageBeforeText;
						break;
				}
			}
		}
	}

	public partial class PanelControl : Panel, ISupportInitialize
	{
		private BorderStyles m_borderStyle = BorderStyles.Default;

		public PanelControl()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		/// <summary>NoBorder hides the panel's border.</summary>
		public new BorderStyles BorderStyle
		{
			get { return m_borderStyle; }
			set { m_borderStyle = value; PerformLayout(); Invalidate(); }
		}

		protected int BorderWidth { get { return m_borderStyle == BorderStyles.NoBorder ? 0 : 1; } }

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = base.DisplayRectangle;
				int b = BorderWidth;
				r.Inflate(-b, -b);
				return r;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (BorderWidth > 0) e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public partial class GroupControl : PanelControl
	{
		private bool m_showCaption = true;

		/// <summary>False hides the caption bar.</summary>
		public bool ShowCaption
		{
			get { return m_showCaption; }
			set { m_showCaption = value; PerformLayout(); Invalidate(); }
		}

		private int CaptionHeight { get { return m_showCaption ? Font.Height + 6 : 0; } }

		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = base.DisplayRectangle;
				int h = CaptionHeight;
				return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!m_showCaption) return;
			int b = BorderWidth;
			Rectangle bar = new Rectangle(b, b, Width - 2 * b, CaptionHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlLight, bar);
			bar.Inflate(-4, 0);
			using (Font bold = new Font(Font, FontStyle.Bold))
				TextRenderer.DrawText(e.Graphics, Text, bold, bar, ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}

	public partial class SplitContainerControl : SplitContainer, ISupportInitialize
	{
		private int m_position = -1;

		/// <summary>True: Panel1 left of Panel2; false: Panel1 above Panel2.</summary>
		public bool Horizontal
		{
			get { return Orientation == Orientation.Vertical; }
			set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
		}

		/// <summary>Size of Panel1 in pixels.</summary>
		public int SplitterPosition
		{
			get { return SplitterDistance; }
			set { m_position = value; ApplyPosition(); }
		}

		/// <summary>Moves the splitter to the wanted position once the control is large enough.</summary>
		private void ApplyPosition()
		{
			int max = (Horizontal ? Width : Height) - SplitterWidth - Panel2MinSize;
			if (m_position >= Panel1MinSize && m_position <= max && SplitterDistance != m_position) SplitterDistance = m_position;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (m_position >= 0) ApplyPosition();
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public partial class XtraScrollableControl : ScrollableControl
	{
		public XtraScrollableControl()
		{
			AutoScroll = true;
		}
	}

	public partial class XtraForm : Form
	{
		private readonly AppearanceObject m_appearance = new AppearanceObject();

		public XtraForm()
		{
			m_appearance.Changed += delegate { m_appearance.ApplyTo(this); };
		}

		/// <summary>Back colour and font of the form.</summary>
		public AppearanceObject Appearance { get { return m_appearance; } }

		/// <summary>Mono's Form lays out no child (docking included) while AutoSize leaves its size as it is: they are laid out here.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (AutoSize) LayoutEngine.Layout(this, e);
		}
	}

	public static partial class XtraMessageBox
	{
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
