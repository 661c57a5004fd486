using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ValvaTo.Forms;
using ValvaTo.Tools;

namespace ValvaTo.Registration.Form
{
	/// <summary>
	/// Shown after the trial is chosen: offers the on-line request for a trial code. The link opens
	/// the given registration address with the program code in the default browser.
	/// </summary>
	public class FOnlineRegistration : FDlgBase
	{
		private string m_url;
		private string m_programCode;

		private LinkLabel lnkRegister;

		/// <param name="programName">Program name shown in the caption and text</param>
		/// <param name="url">Address of the on-line registration page</param>
		/// <param name="programCode">Edition code passed to the page</param>
		public FOnlineRegistration(string programName, string url, string programCode)
		{
			m_url = url;
			m_programCode = programCode;

			Label lblText = new Label();
			lnkRegister = new LinkLabel();
			Button btnClose = new Button();

			Text = String.Format(ResourceTexts.reg_caption, programName);
			ClientSize = new Size(360, 120);

			lblText.Text = String.Format("You are using the trial version of {0}. Register on-line to receive your trial code.", programName);
			lblText.Bounds = new Rectangle(12, 12, 336, 40);

			lnkRegister.Text = "Register on-line";
			lnkRegister.Bounds = new Rectangle(12, 56, 336, 20);
			lnkRegister.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkRegister_LinkClicked);

			btnClose.Text = "Close";
			btnClose.Bounds = new Rectangle(273, 86, 75, 23);
			btnClose.DialogResult = DialogResult.Cancel;

			AcceptButton = btnClose;
			CancelButton = btnClose;
			Controls.AddRange(new Control[] { lblText, lnkRegister, btnClose });
		}

		private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(m_url + "?code=" + m_programCode);
			}
			catch (Exception ex)
			{
				Messages.ShowError(this, Text, ex.Message);
			}
		}
	}
}
