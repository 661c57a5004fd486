/*
 * A dialog for entering an owner name and serial number for one module. Init stores the
 * registration object along with the state and values it had at that moment. The OK handler
 * compares the entries with those values, checks the serial, registers and reports the result. On
 * failure it sets DialogResult to None, so the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using ValvaTo.Modules;
using ValvaTo.Tools;

namespace ValvaTo.Registration.Form
{
	/// <summary>
	/// Activation of a module licence with the owner's name and serial number (opened from the
	/// module row of FRegistration). OK registers the module; an invalid serial keeps the dialog open.
	/// </summary>
	public class FModuleRegistration : FDlgOkCancel
	{
		#region Fields
		private RegistrationCore m_reg;

		/// <summary>
		/// These values are captured by Init and read by BtnOkClicked to tell whether anything was
		/// changed, so Init must run before OK is pressed.
		/// </summary>
		private bool m_lastRegistered;
		private String m_lastOwnerName;
		private String m_lastSn;

		private LabelControl lblStatus;
		private TextEdit elName;
		private TextEdit elSN;
		#endregion

		#region Public Methods
		public FModuleRegistration()
		{
			InitializeComponent();
		}

		public void Init(IModuleFactory moduleFactory, RegistrationCore reg)
		{
			m_reg = reg;
			m_lastRegistered = reg.IsRegistred();
			// Null values become empty strings, so the Equals calls in BtnOkClicked always have a
			// string to call on.
			m_lastOwnerName = reg.Nazev ?? "";
			m_lastSn = reg.Sn ?? "";
			Text = String.Format(ResourceTexts.reg_caption, moduleFactory.Name);
			lblStatus.Text = moduleFactory.Name + ": " + reg.UIStatusDescription;
		}
		#endregion

		#region Public Properties
		public String OwnerName
		{
			// The text is trimmed, so surrounding spaces never count as a change or reach
			// validation.
			get { return elName.Text.Trim(); }
			set { elName.Text = value; }
		}

		public String SerialNumber
		{
			get { return elSN.Text.Trim(); }
			set { elSN.Text = value; }
		}
		#endregion

		protected override void BtnOkClicked()
		{
			// The registration stays as it is when nothing was changed.
			if (m_lastRegistered && m_lastOwnerName.Equals(OwnerName) && m_lastSn.Equals(SerialNumber))
			{
				return;
			}

			if (!m_reg.IsValidNewSN(OwnerName, SerialNumber))
			{
				Messages.ShowError(this, Text, ResourceTexts.reg_error_1);
				// Setting None cancels the closing triggered by OK, so the user can correct the
				// serial.
				DialogResult = DialogResult.None;
				return;
			}

			try
			{
				m_reg.Register(OwnerName, SerialNumber);
			}
			catch (RegistrationException)
			{
				// A failure inside Register also keeps the dialog open, but it is reported as an
				// info message.
				Messages.ShowInfo(this, Text, ResourceTexts.reg_error_3);
				DialogResult = DialogResult.None;
				return;
			}

			Messages.ShowInfo(this, Text, ResourceTexts.reg_msg_5);
		}

		private void InitializeComponent()
		{
			TableLayoutPanel tbl = new TableLayoutPanel();
			Label lblName = new Label();
			Label lblSN = new Label();
			lblStatus = new LabelControl();
			elName = new TextEdit();
			elSN = new TextEdit();
			tbl.SuspendLayout();
			SuspendLayout();

			lblStatus.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			lblStatus.Appearance.Options.UseFont = true;
			lblStatus.Anchor = AnchorStyles.Left;
			lblName.Text = "Name:";
			lblName.AutoSize = true;
			lblName.Anchor = AnchorStyles.Left;
			lblSN.Text = "Serial number:";
			lblSN.AutoSize = true;
			lblSN.Anchor = AnchorStyles.Left;
			elName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			elSN.Anchor = AnchorStyles.Left | AnchorStyles.Right;

			tbl.Dock = DockStyle.Fill;
			tbl.Padding = new Padding(6);
			tbl.ColumnCount = 2;
			tbl.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tbl.RowCount = 3;
			tbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			tbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
			tbl.Controls.Add(lblStatus, 0, 0);
			tbl.SetColumnSpan(lblStatus, 2);
			tbl.Controls.Add(lblName, 0, 1);
			tbl.Controls.Add(elName, 1, 1);
			tbl.Controls.Add(lblSN, 0, 2);
			tbl.Controls.Add(elSN, 1, 2);

			ClientSize = new Size(380, 146);
			Controls.Add(tbl);
			Controls.SetChildIndex(tbl, 0);
			Name = "FModuleRegistration";
			tbl.ResumeLayout(false);
			tbl.PerformLayout();
			ResumeLayout(false);
		}
	}
}
