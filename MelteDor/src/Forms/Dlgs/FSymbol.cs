/*
 * Dialog that loads an image file for preview, offers its name as a description and refuses OK
 * while the trimmed description is empty. It owns the preview bitmap and frees it when disposed.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Shows an imported symbol image and asks for the description the symbol lists show for it.
    /// </summary>
    public class FSymbol : FDlgOkCancel
    {
        private PictureEdit peSymbol;
        private TextEdit elDescription;

        public FSymbol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The description starts as the file name without its extension.
        /// </summary>
        public void Init(string fileName)
        {
            // A copy is shown, so the file is not kept locked while the dialog is open.
            using (Image img = Image.FromFile(fileName))
            {
                peSymbol.Image = new Bitmap(img);
            }
            elDescription.Text = Path.GetFileNameWithoutExtension(fileName);
        }

        public string Description
        {
            // The text is trimmed, so a description of only spaces counts as empty in
            // ValidateInputs.
            get { return elDescription.Text.Trim(); }
        }

        protected override bool ValidateInputs()
        {
            // The error is shown on the description box and base validation is skipped.
            if (string.IsNullOrEmpty(Description))
            {
                elDescription.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void Dispose(bool disposing)
        {
            // The preview holds the bitmap copy made in Init, which this form created and
            // therefore frees before base disposal.
            if (disposing && peSymbol.Image != null)
            {
                peSymbol.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Layout

        private void InitializeComponent()
        {
            peSymbol = new PictureEdit();
            elDescription = new TextEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            peSymbol.Properties.ReadOnly = true;
            peSymbol.Size = new Size(64, 64);
            peSymbol.Anchor = AnchorStyles.None;
            elDescription.Dock = DockStyle.Fill;

            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(peSymbol, 0, 0);
            table.SetColumnSpan(peSymbol, 2);
            table.Controls.Add(new Label { Text = "Popis:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(elDescription, 1, 1);

            AutoSize = false;
            ClientSize = new Size(320, 160);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FSymbol";
            Text = "Symbol";
            ResumeLayout(false);
        }

        #endregion
    }
}
