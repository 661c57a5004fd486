using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValvaTo.Forms
{
	/// <summary>
	/// Dialog with OK, Cancel and (hidden until ButtonApply is set) Apply buttons in a strip at the
	/// bottom. The subclass puts its controls above the strip (docked to fill, in front of it).
	/// OK closes the dialog only when ValidateInputs passes and BtnOkClicked leaves DialogResult
	/// other than None; Apply runs BtnApplyClicked and keeps the dialog open.
	/// </summary>
	public class FDlgOkCancel : FDlgBase
	{
		/// <summary> Data passed with ButtonApplyClicked </summary>
		public class EventDataArgs : EventArgs
		{
			public object Data;

			public EventDataArgs(object data)
			{
				Data = data;
			}
		}

		#region Fields
		private PanelControl m_pnlButtons;
		private SimpleButton m_btnOk;
		private SimpleButton m_btnCancel;
		private SimpleButton m_btnApply;
		private bool m_showOk = true;
		private bool m_showApply;
		#endregion

		/// <summary> Raised by FileBtnApplyClickedEvent, e.g. so the owner redraws the map while the dialog stays open </summary>
		public event EventHandler<EventDataArgs> ButtonApplyClicked;

		public FDlgOkCancel()
		{
			m_pnlButtons = new PanelControl();
			m_btnOk = new SimpleButton();
			m_btnCancel = new SimpleButton();
			m_btnApply = new SimpleButton();
			m_pnlButtons.SuspendLayout();
			SuspendLayout();

			m_btnApply.Text = "Apply";
			m_btnApply.Size = new Size(75, 23);
			m_btnApply.Visible = false;
			m_btnApply.Click += new EventHandler(m_btnApply_Click);

			m_btnOk.Text = "OK";
			m_btnOk.Size = new Size(75, 23);
			m_btnOk.Click += new EventHandler(m_btnOk_Click);

			m_btnCancel.Text = "Cancel";
			m_btnCancel.Size = new Size(75, 23);
			m_btnCancel.DialogResult = DialogResult.Cancel;

			m_pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			m_pnlButtons.Dock = DockStyle.Bottom;
			m_pnlButtons.Height = 44;
			m_pnlButtons.Controls.Add(m_btnApply);
			m_pnlButtons.Controls.Add(m_btnOk);
			m_pnlButtons.Controls.Add(m_btnCancel);
			m_pnlButtons.Layout += new LayoutEventHandler(m_pnlButtons_Layout);

			AcceptButton = m_btnOk;
			CancelButton = m_btnCancel;
			Controls.Add(m_pnlButtons);
			m_pnlButtons.ResumeLayout(false);
			ResumeLayout(false);
		}

		#region Public Properties
		/// <summary> Shows the Apply button </summary>
		public bool ButtonApply
		{
			set
			{
				m_showApply = value;
				m_btnApply.Visible = value;
				m_pnlButtons.PerformLayout();
			}
		}

		/// <summary> false hides the OK button (Cancel is left to close the dialog) </summary>
		public bool ButtonOk
		{
			set
			{
				m_showOk = value;
				m_btnOk.Visible = value;
				AcceptButton = value ? m_btnOk : null;
				m_pnlButtons.PerformLayout();
			}
		}
		#endregion

		#region Protected Methods
		/// <summary> Checks the inputs before OK or Apply; false keeps the dialog open and runs nothing </summary>
		protected virtual bool ValidateInputs()
		{
			return true;
		}

		/// <summary> Stores the inputs on OK; setting DialogResult to None keeps the dialog open </summary>
		protected virtual void BtnOkClicked()
		{
		}

		/// <summary> Applies the inputs without closing the dialog </summary>
		protected virtual void BtnApplyClicked()
		{
		}

		/// <summary> Raises ButtonApplyClicked with the given data </summary>
		protected void FileBtnApplyClickedEvent(object data)
		{
			if (ButtonApplyClicked != null)
				ButtonApplyClicked(this, new EventDataArgs(data));
		}
		#endregion

		#region Events
		private void m_btnOk_Click(object sender, EventArgs e)
		{
			if (!ValidateInputs())
			{
				DialogResult = DialogResult.None;
				return;
			}
			// OK is set before BtnOkClicked so that the subclass can take it back with None.
			DialogResult = DialogResult.OK;
			BtnOkClicked();
		}

		private void m_btnApply_Click(object sender, EventArgs e)
		{
			if (ValidateInputs())
				BtnApplyClicked();
		}

		/// <summary> Visible buttons from the right edge: Apply, Cancel, OK </summary>
		private void m_pnlButtons_Layout(object sender, LayoutEventArgs e)
		{
			int x = m_pnlButtons.ClientSize.Width - 8;
			int y = (m_pnlButtons.ClientSize.Height - m_btnOk.Height) / 2;
			foreach (SimpleButton btn in new SimpleButton[] { m_btnApply, m_btnCancel, m_btnOk })
			{
				if ((btn == m_btnApply && !m_showApply) || (btn == m_btnOk && !m_showOk))
					continue;
				x -= btn.Width;
				btn.Location = new Point(x, y);
				x -= 6;
			}
		}
		#endregion
	}
}
