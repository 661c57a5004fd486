/*
 * Edits a component library's name and description in an OK/Cancel dialog. Init stores the given
 * library and shows its fields, and ValidateInputs requires a non-blank name. On OK, BtnOkClicked
 * writes the fields back, first creating an editable library if none was given, and marks the
 * library dirty.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using VectorData.Libraries;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Name and description of a component library; a null library passed to Init is created
    /// on OK (editable, not yet saved to a file).
    /// </summary>
    public class FLibrary : FDlgOkCancel
    {
        private TextEdit elName;
        private TextEdit elDescription;

        public FLibrary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null leaves both fields empty, and the library is then created only when OK is
        /// clicked.
        /// </summary>
        public void Init(Library library)
        {
            Library = library;
            if (Library != null)
            {
                elName.Text = Library.Name;
                elDescription.Text = Library.Description;
            }
        }

        /// <summary>
        /// The edited library, or the new one after OK.
        /// </summary>
        public Library Library { get; private set; }

        protected override bool ValidateInputs()
        {
            // Only the name is checked, and it is judged after trimming, so a name of spaces alone
            // fails.
            if (string.IsNullOrEmpty(elName.Text.Trim()))
            {
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            if (Library == null)
            {
                // A library created here is made editable at once, unlike a library passed to
                // Init, whose Editable flag is left as it was.
                Library = new Library();
                Library.Editable = true;
            }
            Library.Name = elName.Text.Trim();
            // Unlike the name, the description is stored untrimmed.
            Library.Description = elDescription.Text;
            // The library is to be saved again, e.g. by "save all".
            Library.Dirty = true;
        }

        #region Layout

        private void InitializeComponent()
        {
            elName = new TextEdit();
            elDescription = new TextEdit();
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            elName.Dock = DockStyle.Fill;
            elDescription.Dock = DockStyle.Fill;
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Název:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(elName, 1, 0);
            table.Controls.Add(new Label { Text = "Popis:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(elDescription, 1, 1);

            AutoSize = false;
            ClientSize = new Size(360, 120);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FLibrary";
            Text = "Knihovna";
            ResumeLayout(false);
        }

        #endregion
    }
}
