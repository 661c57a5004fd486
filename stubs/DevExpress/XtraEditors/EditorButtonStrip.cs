// Replacement for the DevExpress WinForms library, written from the project's callers.
// Shows the EditorButtons of a button editor as WinForms buttons docked at the editor's sides
// and reports which one was clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	internal sealed class EditorButtonStrip
	{
		private readonly Control m_owner;
		private readonly Predicate<EditorButton> m_shownByInner;
		private readonly Action<EditorButton> m_click;
		private readonly List<Button> m_buttons = new List<Button>();
		private readonly ToolTip m_toolTip = new ToolTip();

		/// <param name="shownByInner">True for a button the inner control draws itself (combo arrow, spin arrows).</param>
		internal EditorButtonStrip(Control owner, Predicate<EditorButton> shownByInner, Action<EditorButton> click)
		{
			m_owner = owner;
			m_shownByInner = shownByInner;
			m_click = click;
		}

		/// <summary>Recreates the buttons; the inner control keeps the room that is left.</summary>
		internal void Rebuild(EditorButtonCollection buttons, Control inner, bool enabled)
		{
			m_owner.SuspendLayout();
			foreach (Button b in m_buttons) { m_owner.Controls.Remove(b); b.Dispose(); }
			m_buttons.Clear();
			for (int i = 0; i < buttons.Count; i++)
			{
				EditorButton eb = buttons[i];
				if (!eb.Visible || (m_shownByInner != null && m_shownByInner(eb))) continue;
				Button b = new Button();
				b.TabStop = false;
				b.FlatStyle = FlatStyle.System;
				b.Text = eb.DisplayText;
				b.Image = eb.Image;
				b.Enabled = enabled && eb.Enabled;
				b.Width = eb.Width > 0 ? eb.Width : Math.Max(18, TextRenderer.MeasureText(b.Text, m_owner.Font).Width + 8);
				b.Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right;
				b.Tag = eb;
				if (eb.ToolTip.Length > 0) m_toolTip.SetToolTip(b, eb.ToolTip);
				b.Click += delegate(object s, EventArgs e) { m_click((EditorButton)((Button)s).Tag); };
				m_buttons.Add(b);
				m_owner.Controls.Add(b);
			}
			if (inner != null) inner.BringToFront();
			m_owner.ResumeLayout(true);
		}
	}
}
