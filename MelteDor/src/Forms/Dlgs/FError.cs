/*
 * Error dialog that shows the first non-empty line of a message next to an error icon. The full
 * text is kept in a hidden, read-only box that the Details button toggles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Shows an error the program did not expect (ExceptionHandler's dialog): the first line of the
    /// message, and the whole text under Details.
    /// </summary>
    public class FError : XtraForm
    {
        private const int DETAILS_HEIGHT = 220;

        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox picIcon;
        private LabelControl lblMessage;
        private MemoEdit elDetails;
        private FlowLayoutPanel pnlButtons;
        private SimpleButton btnOk;
        private SimpleButton btnDetails;

        public FError()
        {
            InitializeComponent();
        }

        public void Init(string message)
        {
            message = message ?? "";
            // Example: "\r\nDisk full\nat X" gives the label "Disk full". A message made only of
            // line breaks leaves lines empty, so the label gets the raw message.
            string[] lines = message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            lblMessage.Text = lines.Length > 0 ? lines[0] : message;
            // "\r\n" is reduced to "\n" first, so the second Replace turns every break into
            // exactly one Environment.NewLine.
            elDetails.Text = message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// Shows or hides the whole message; the window grows or shrinks by the height of the box.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            elDetails.Visible = !elDetails.Visible;
            // The box starts hidden, so the first click adds 220 and the next one takes it off
            // again.
            Height += elDetails.Visible ? DETAILS_HEIGHT : -DETAILS_HEIGHT;
            btnDetails.Text = elDetails.Visible ? "Podrobnosti <<" : "Podrobnosti >>";
        }

        #region Layout

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            picIcon = new PictureBox();
            lblMessage = new LabelControl();
            elDetails = new MemoEdit();
            pnlButtons = new FlowLayoutPanel();
            btnOk = new SimpleButton();
            btnDetails = new SimpleButton();
            tableLayoutPanel1.SuspendLayout();
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)elDetails.Properties).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(picIcon, 0, 0);
            tableLayoutPanel1.Controls.Add(lblMessage, 1, 0);
            tableLayoutPanel1.Controls.Add(elDetails, 0, 1);
            tableLayoutPanel1.SetColumnSpan(elDetails, 2);
            tableLayoutPanel1.Controls.Add(pnlButtons, 0, 2);
            tableLayoutPanel1.SetColumnSpan(pnlButtons, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Padding = new Padding(6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // picIcon
            // 
            picIcon.Image = SystemIcons.Error.ToBitmap();
            picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            picIcon.Size = new Size(48, 48);
            picIcon.Name = "picIcon";
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = false;
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            lblMessage.Name = "lblMessage";
            // 
            // elDetails
            // 
            elDetails.Dock = DockStyle.Fill;
            elDetails.Properties.ReadOnly = true;
            elDetails.Visible = false;
            elDetails.Name = "elDetails";
            // 
            // pnlButtons
            // 
            pnlButtons.AutoSize = true;
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Controls.Add(btnDetails);
            pnlButtons.Name = "pnlButtons";
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Size = new Size(90, 25);
            btnOk.Text = "OK";
            btnOk.Name = "btnOk";
            // 
            // btnDetails
            // 
            btnDetails.Size = new Size(110, 25);
            btnDetails.Text = "Podrobnosti >>";
            btnDetails.Name = "btnDetails";
            btnDetails.Click += new EventHandler(btnDetails_Click);
            // 
            // FError
            // 
            AcceptButton = btnOk;
            CancelButton = btnOk;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 110);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FError";
            Text = "Chyba";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)elDetails.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion // Layout
    }
}
