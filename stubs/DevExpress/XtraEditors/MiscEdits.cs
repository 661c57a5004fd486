// Replacement for the DevExpress WinForms library, written from the project's callers.
// Editors over plain WinForms controls: MemoEdit (multi-line text box), MemoExEdit (text edited in
// a popup window), ColorEdit (colour picked with the colour dialog), HyperLinkEdit (link label
// raising OpenLink), PictureEdit (picture box), ProgressBarControl (progress bar) and
// RadioGroup (a column of radio buttons; EditValue is the value of the checked one).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class MemoEdit : TextEdit
	{
		public MemoEdit() : this(new RepositoryItemMemoEdit()) { }

		internal MemoEdit(RepositoryItemMemoEdit properties) : base(properties) { }

		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

		protected override TextBox CreateTextBox()
		{
			TextBox box = new TextBox();
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Vertical;
			return box;
		}
	}

	public partial class MemoExEdit : ButtonEdit
	{
		public MemoExEdit() : this(new RepositoryItemMemoExEdit()) { }

		internal MemoExEdit(RepositoryItemMemoExEdit properties) : base(properties) { }

		public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }

		/// <summary>Any button opens the whole text in a window; OK takes the edited text.</summary>
		protected override void OnButtonClick(EditorButton button)
		{
			base.OnButtonClick(button);
			// A modal window stands in here, where DevExpress drops the memo down below the editor
			// as a popup.
			using (Form f = new Form())
			{
				TextBox box = new TextBox();
				box.Multiline = true;
				box.AcceptsReturn = true;
				box.ScrollBars = ScrollBars.Both;
				box.Dock = DockStyle.Fill;
				box.Text = Convert.ToString(EditValue);
				box.ReadOnly = Properties.ReadOnly;
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				f.Controls.Add(box);
				f.Controls.Add(ok);
				f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				f.StartPosition = FormStartPosition.Manual;
				f.Location = PointToScreen(new Point(0, Height));
				f.Size = new Size(Math.Max(Width, 250), 200);
				f.ShowInTaskbar = false;
				if (f.ShowDialog(this) == DialogResult.OK && !Properties.ReadOnly) EditValue = box.Text;
			}
		}
	}

	public partial class ColorEdit : ButtonEdit
	{
		private readonly Panel m_swatch;

		public ColorEdit() : this(new RepositoryItemColorEdit()) { }

		internal ColorEdit(RepositoryItemColorEdit properties) : base(properties)
		{
			m_swatch = new Panel();
			m_swatch.Width = 20;
			m_swatch.Dock = DockStyle.Left;
			m_swatch.BorderStyle = BorderStyle.FixedSingle;
			m_swatch.Click += delegate { PickColor(); };
			Controls.Add(m_swatch);
			TextBox.BringToFront();
			base.EditValue = Color.Black;
		}

		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

		/// <summary>The chosen colour.</summary>
		public Color Color
		{
			get { return RepositoryItemColorEdit.ToColor(EditValue); }
			set { EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
		}

		protected override void ShowEditValue()
		{
			base.ShowEditValue();
			if (m_swatch != null) m_swatch.BackColor = Color.IsEmpty ? SystemColors.Control : Color.FromArgb(255, Color);
		}

		protected override void OnButtonClick(EditorButton button)
		{
			base.OnButtonClick(button);
			if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Ellipsis) PickColor();
		}

		/// <summary>Lets the user choose the colour in the colour dialog.</summary>
		private void PickColor()
		{
			if (Properties.ReadOnly) return;
			// The Windows colour dialog is shown here, where DevExpress opens its own colour
			// drop-down below the editor.
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = Color;
				dlg.FullOpen = true;
				if (dlg.ShowDialog(this) == DialogResult.OK) Color = dlg.Color;
			}
		}
	}

	public partial class HyperLinkEdit : BaseEdit
	{
		private readonly LinkLabel m_link;

		/// <summary>Raised when the user clicks the link.</summary>
		public event OpenLinkEventHandler OpenLink;

		public HyperLinkEdit() : this(new RepositoryItemHyperLinkEdit()) { }

		internal HyperLinkEdit(RepositoryItemHyperLinkEdit properties) : base(properties)
		{
			m_link = new LinkLabel();
			m_link.TextAlign = ContentAlignment.MiddleLeft;
			m_link.LinkClicked += delegate
			{
				// Only raises OpenLink, with arguments that carry nothing; in DevExpress the
				// arguments hold the link value and a Handled flag, and the editor opens the link
				// itself when no handler sets Handled.
				if (OpenLink != null) OpenLink(this, new OpenLinkEventArgs());
			};
			SetInner(m_link);
			OnPropertiesChanged();
		}

		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

		protected override void ShowEditValue()
		{
			string caption = Properties.Caption;
			m_link.Text = caption.Length > 0 ? caption : Properties.GetDisplayText(EditValue);
		}

		protected override void ApplyProperties()
		{
			m_link.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
			m_link.Enabled = Enabled;
		}

		protected override int AutoHeightValue { get { return m_link.PreferredHeight + 4; } }
	}

	public partial class PictureEdit : BaseEdit
	{
		private readonly PictureBox m_picture;

		public PictureEdit() : this(new RepositoryItemPictureEdit()) { }

		internal PictureEdit(RepositoryItemPictureEdit properties) : base(properties)
		{
			m_picture = new PictureBox();
			m_picture.SizeMode = PictureBoxSizeMode.Zoom;
			SetInner(m_picture);
			OnPropertiesChanged();
		}

		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

		/// <summary>The picture shown (EditValue as an Image).</summary>
		public Image Image
		{
			get { return EditValue as Image; }
			set { EditValue = value; }
		}

		protected override void ShowEditValue()
		{
			m_picture.Image = EditValue as Image;
		}

		protected override void ApplyProperties() { }
	}

	public partial class ProgressBarControl : BaseEdit
	{
		private readonly ProgressBar m_bar;

		public ProgressBarControl() : this(new RepositoryItemProgressBar()) { }

		internal ProgressBarControl(RepositoryItemProgressBar properties) : base(properties)
		{
			m_bar = new ProgressBar();
			m_bar.Minimum = 0;
			// The range stays fixed at 0 to 100 here, and ApplyProperties leaves it that way,
			// whereas DevExpress takes the range from the Minimum and Maximum of Properties.
			m_bar.Maximum = 100;
			SetInner(m_bar);
			base.EditValue = 0;
			OnPropertiesChanged();
		}

		public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

		/// <summary>Progress from 0 to 100.</summary>
		public int Position
		{
			get { return m_bar.Value; }
			set { EditValue = value; }
		}

		protected override void ShowEditValue()
		{
			int v = EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue);
			m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, v));
		}

		protected override void ApplyProperties() { }

		protected override int AutoHeightValue { get { return 18; } }
	}

	public partial class RadioGroup : BaseEdit
	{
		private readonly TableLayoutPanel m_panel;
		private int m_lastIndex = -1;

		public event EventHandler SelectedIndexChanged;

		public RadioGroup() : this(new RepositoryItemRadioGroup()) { }

		internal RadioGroup(RepositoryItemRadioGroup properties) : base(properties)
		{
			m_panel = new TableLayoutPanel();
			// The choices always stand in one column here; DevExpress lays them out by the Columns
			// setting of Properties.
			m_panel.ColumnCount = 1;
			SetInner(m_panel);
			OnPropertiesChanged();
		}

		public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

		/// <summary>Index of the checked choice; -1 when none is.</summary>
		public int SelectedIndex
		{
			get { return Properties.IndexOf(EditValue); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			int i = SelectedIndex;
			if (i == m_lastIndex) return;
			m_lastIndex = i;
			if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
		}

		protected override void ShowEditValue()
		{
			int sel = SelectedIndex;
			for (int i = 0; i < m_panel.Controls.Count; i++)
				((RadioButton)m_panel.Controls[i]).Checked = i == sel;
		}

		protected override void ApplyProperties()
		{
			m_panel.SuspendLayout();
			m_panel.Controls.Clear();
			m_panel.RowStyles.Clear();
			int n = Properties.Items.Count;
			m_panel.RowCount = Math.Max(1, n);
			for (int i = 0; i < n; i++)
			{
				RadioGroupItem item = Properties.Items[i];
				RadioButton rb = new RadioButton();
				rb.AutoCheck = false;
				rb.Text = item.Description;
				rb.Dock = DockStyle.Fill;
				rb.Enabled = !Properties.ReadOnly;
				object value = item.Value;
				rb.Click += delegate { if (!Properties.ReadOnly) SetValueFromUser(value); ShowValue(); };
				m_panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / n));
				m_panel.Controls.Add(rb, 0, i);
			}
			m_panel.ResumeLayout(true);
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public partial class OpenLinkEventArgs : EventArgs
	{
	}

	public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

	public partial class QueryResultValueEventArgs : EventArgs
	{
	}

	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}
