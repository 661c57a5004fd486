/*
 * Shows the program title, version and licence owner, either as a framed dialog with an OK button
 * or as a frameless splash window that closes on a click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// About the program: edition, version and licence owner.
    /// </summary>
    public class FAbout : XtraForm
    {
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblTitle;
        private LabelControl lblVersion;
        private LabelControl lblOwner;
        /// <summary>
        /// Set as both accept and cancel button, so Enter and Escape both close the dialog with OK.
        /// </summary>
        private SimpleButton btnOk;

        /// <summary>
        /// With splash the window has no frame and no button and closes on a click; the Help menu
        /// opens it with false, as an ordinary dialog.
        /// </summary>
        public FAbout(bool splash)
        {
            InitializeComponent();

            lblTitle.Text = ProgramCore.This.ProgramTitle;
            lblVersion.Text = string.Format("Verze {0}", Application.ProductVersion);
            lblOwner.Text = string.Format("Licence: {0}", ProgramCore.This.LicenseOwner);

            if (splash)
            {
                FormBorderStyle = FormBorderStyle.None;
                btnOk.Visible = false;
                // Every child and the table itself close the window, because a click on a label is
                // not passed on to the table.
                foreach (Control c in tableLayoutPanel1.Controls)
                {
                    c.Click += delegate { Close(); };
                }
                tableLayoutPanel1.Click += delegate { Close(); };
            }
        }

        #region Layout

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblTitle = new LabelControl();
            lblVersion = new LabelControl();
            lblOwner = new LabelControl();
            btnOk = new SimpleButton();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(lblTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(lblVersion, 0, 1);
            tableLayoutPanel1.Controls.Add(lblOwner, 0, 2);
            tableLayoutPanel1.Controls.Add(btnOk, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Padding = new Padding(12);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            lblTitle.Margin = new Padding(3, 3, 3, 9);
            lblTitle.Name = "lblTitle";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Name = "lblVersion";
            // 
            // lblOwner
            // 
            lblOwner.AutoSize = true;
            lblOwner.Name = "lblOwner";
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Size = new Size(90, 25);
            btnOk.Text = "OK";
            btnOk.Name = "btnOk";
            // 
            // FAbout
            // 
            AcceptButton = btnOk;
            CancelButton = btnOk;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 170);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FAbout";
            Text = "O programu";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion // Layout
    }
}
