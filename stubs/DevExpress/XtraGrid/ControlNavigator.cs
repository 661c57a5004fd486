// Replacement for the DevExpress WinForms library, written from the project's callers.
// The record navigator of a grid control: buttons moving the focus to the first, previous, next
// and last row, buttons appending and removing a row and opening, posting and dropping the cell
// editor (each of those can be hidden), and the "record i of n" text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class ControlNavigator : Control
	{
		private readonly GridControl m_grid;
		private readonly NavigatorButtons m_buttons;
		private readonly FlowLayoutPanel m_panel = new FlowLayoutPanel();
		private readonly Label m_text = new Label();
		private DefaultBoolean m_allowHtmlTextInToolTip = DefaultBoolean.Default;
		private NavigatorButtonsTextLocation m_textLocation;
		private string m_toolTip = "", m_toolTipTitle = "";
		private ToolTipIconType m_toolTipIconType;

		internal ControlNavigator(GridControl grid)
		{
			m_grid = grid;
			Height = 24;
			m_panel.Dock = DockStyle.Fill;
			m_panel.WrapContents = false;
			m_panel.Margin = Padding.Empty;
			m_buttons = new NavigatorButtons();
			AddButton("|<", delegate { Move(int.MinValue); });
			AddButton("<", delegate { Move(-1); });
			AddButton(">", delegate { Move(1); });
			AddButton(">|", delegate { Move(int.MaxValue); });
			m_buttons.Append.Button = AddButton("+", delegate { Append(); });
			m_buttons.Remove.Button = AddButton("-", delegate { RemoveRow(); });
			m_buttons.Edit.Button = AddButton("Edit", delegate { if (View != null) View.ShowEditor(); });
			m_buttons.EndEdit.Button = AddButton("OK", delegate { if (View != null) View.CloseEditor(true); });
			m_buttons.CancelEdit.Button = AddButton("X", delegate { if (View != null) View.CloseEditor(false); });
			m_text.AutoSize = true;
			m_text.Margin = new Padding(6, 5, 0, 0);
			m_panel.Controls.Add(m_text);
			Controls.Add(m_panel);
		}

		private GridView View { get { return m_grid.View; } }

		public NavigatorButtons Buttons { get { return m_buttons; } }

		public DefaultBoolean AllowHtmlTextInToolTip
		{
			get { return m_allowHtmlTextInToolTip; }
			set { m_allowHtmlTextInToolTip = value; }
		}

		/// <summary>
		/// Only stored: the position text always follows the buttons, whereas in DevExpress this
		/// property moves the text to the start, the centre or the end, or hides it.
		/// </summary>
		public NavigatorButtonsTextLocation TextLocation
		{
			get { return m_textLocation; }
			set { m_textLocation = value; }
		}

		/// <summary>
		/// The tooltip text, title and icon type are only stored and no tooltip is ever shown,
		/// unlike the DevExpress navigator.
		/// </summary>
		public string ToolTip
		{
			get { return m_toolTip; }
			set { m_toolTip = value ?? ""; }
		}

		public string ToolTipTitle
		{
			get { return m_toolTipTitle; }
			set { m_toolTipTitle = value ?? ""; }
		}

		public ToolTipIconType ToolTipIconType
		{
			get { return m_toolTipIconType; }
			set { m_toolTipIconType = value; }
		}

		private Button AddButton(string text, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.AutoSize = true;
			b.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			b.MinimumSize = new Size(24, 20);
			b.Margin = new Padding(1);
			b.FlatStyle = FlatStyle.Flat;
			b.Click += click;
			m_panel.Controls.Add(b);
			return b;
		}

		private void Move(int delta)
		{
			GridView view = View;
			if (view == null || view.RowCount == 0) return;
			long target = delta == int.MinValue ? 0 : delta == int.MaxValue ? view.RowCount - 1 : (long)Math.Max(0, view.FocusedRowHandle) + delta;
			view.FocusedRowHandle = (int)Math.Max(0, Math.Min(view.RowCount - 1, target));
			view.MakeRowVisible(view.FocusedRowHandle, false);
		}

		private void Append()
		{
			if (View != null && View.AppendRow()) View.MakeRowVisible(View.FocusedRowHandle, false);
		}

		private void RemoveRow()
		{
			if (View != null) View.RemoveFocusedRow();
		}

		/// <summary>Shows the position of the focused row.</summary>
		internal void UpdateState()
		{
			GridView view = View;
			int count = view != null ? view.RowCount : 0;
			int pos = view != null && view.FocusedRowHandle >= 0 ? view.FocusedRowHandle + 1 : 0;
			m_text.Text = string.Format("{0} / {1}", pos, count);
		}
	}

	/// <summary>The buttons of a navigator that can be hidden.</summary>
	public class NavigatorButtons
	{
		/// <summary>
		/// Only these five buttons can be hidden; first, previous, next and last are always shown,
		/// and the DevExpress page buttons are absent.
		/// </summary>
		private readonly NavigatorButton m_append = new NavigatorButton();
		private readonly NavigatorButton m_remove = new NavigatorButton();
		private readonly NavigatorButton m_edit = new NavigatorButton();
		private readonly NavigatorButton m_endEdit = new NavigatorButton();
		private readonly NavigatorButton m_cancelEdit = new NavigatorButton();

		public NavigatorButton Append { get { return m_append; } }

		public NavigatorButton Remove { get { return m_remove; } }

		public NavigatorButton Edit { get { return m_edit; } }

		public NavigatorButton EndEdit { get { return m_endEdit; } }

		public NavigatorButton CancelEdit { get { return m_cancelEdit; } }
	}

	public class NavigatorButton
	{
		private Button m_button;
		private bool m_visible = true;

		/// <summary>The WinForms button showing this navigator button.</summary>
		internal Button Button
		{
			get { return m_button; }
			set { m_button = value; m_button.Visible = m_visible; }
		}

		public bool Visible
		{
			get { return m_visible; }
			set
			{
				m_visible = value;
				if (m_button != null) m_button.Visible = value;
			}
		}
	}
}
