/*
 * Builds a fixed-size registration dialog in code. Two radio buttons choose between trial and
 * activation, and the name and serial boxes are enabled only for activation. DisableTrial forces
 * activation. The caller reads RegistrationType, OwnerName and SerialNumber after the dialog
 * closes. OK asks the owner's IsValid before closing an activation, while Cancel closes through
 * its button's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaZa.Registration.Form
{
    /// <summary>
    /// Registration dialog: a trial or an activation with the owner's name and serial number.
    /// OK on an activation closes the dialog only when the owner accepts the serial number.
    /// </summary>
    public class FRegistration : System.Windows.Forms.Form
    {
        public enum ERegistrationType
        {
            Activate,
            Trial
        }

        private Registration m_owner;

        private RadioButton rbTrial;
        private RadioButton rbActivate;
        private TextBox txtName;
        private TextBox txtSN;

        public FRegistration(string programName, Registration owner)
        {
            m_owner = owner;

            Text = string.Format(ResourceTexts.reg_msg_1, programName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(362, 160);

            rbTrial = new RadioButton();
            rbTrial.Text = "Zkušební verze";
            rbTrial.Bounds = new Rectangle(12, 12, 330, 22);
            // Trial is the default, so the name and serial boxes start disabled.
            rbTrial.Checked = true;
            // Only rbTrial has a handler. The two buttons share a container and exclude each
            // other, so any switch changes rbTrial and fires it.
            rbTrial.CheckedChanged += new EventHandler(rbTrial_CheckedChanged);

            rbActivate = new RadioButton();
            rbActivate.Text = "Aktivace";
            rbActivate.Bounds = new Rectangle(12, 36, 330, 22);

            Label lblName = new Label();
            lblName.Text = "Jméno:";
            lblName.Bounds = new Rectangle(30, 67, 100, 20);
            txtName = new TextBox();
            txtName.Bounds = new Rectangle(130, 64, 220, 20);

            Label lblSN = new Label();
            lblSN.Text = "Sériové číslo:";
            lblSN.Bounds = new Rectangle(30, 95, 100, 20);
            txtSN = new TextBox();
            txtSN.Bounds = new Rectangle(130, 92, 220, 20);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.Bounds = new Rectangle(194, 126, 75, 23);
            // The OK button has no DialogResult of its own, so it closes the dialog only when
            // btnOk_Click sets one.
            btnOk.Click += new EventHandler(btnOk_Click);

            Button btnCancel = new Button();
            btnCancel.Text = "Storno";
            btnCancel.Bounds = new Rectangle(275, 126, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;

            // Enter triggers btnOk's Click, so it goes through the same check as a mouse click,
            // and Escape acts as Storno.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { rbTrial, rbActivate, lblName, txtName, lblSN, txtSN, btnOk, btnCancel });
            // Run once here so the enabled state of the boxes matches the default choice before
            // the dialog is shown.
            RegistrationTypeChanged();
        }

        public string SerialNumber
        {
            // Trimmed, so the value passed to IsValid and read by the caller has no surrounding
            // spaces.
            get { return txtSN.Text.Trim(); }
            set { txtSN.Text = value; }
        }

        public string OwnerName
        {
            get { return txtName.Text.Trim(); }
            set { txtName.Text = value; }
        }

        public ERegistrationType RegistrationType
        {
            // Derived only from rbActivate, so any state where it is unchecked counts as a trial.
            get { return rbActivate.Checked ? ERegistrationType.Activate : ERegistrationType.Trial; }
        }

        /// <summary>
        /// Only the activation is left.
        /// </summary>
        public void DisableTrial()
        {
            rbTrial.Enabled = false;
            // Checking rbActivate unchecks rbTrial, which fires its handler and enables the name
            // and serial boxes.
            rbActivate.Checked = true;
        }

        private void rbTrial_CheckedChanged(object sender, EventArgs e)
        {
            RegistrationTypeChanged();
        }

        private void RegistrationTypeChanged()
        {
            // Name and serial are editable only for the activation.
            txtName.Enabled = rbActivate.Checked;
            txtSN.Enabled = rbActivate.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only an activation is checked; a trial closes with OK at once.
            if (RegistrationType == ERegistrationType.Activate && !m_owner.IsValid(OwnerName, SerialNumber))
            {
                MessageBox.Show(this, ResourceTexts.reg_error_1, ResourceTexts.reg_caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult leaves the dialog open for another try.
                return;
            }
            // Setting DialogResult on a modal form closes it with that result.
            DialogResult = DialogResult.OK;
        }
    }
}
