using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GisRenderer.Layer;
using ValvaTo.Forms;

namespace MelteDor.Forms.Dlgs
{
    /// <summary>
    /// Name of a group layer, and for a group saved as a file the file it is saved in. A null
    /// layer passed to Init is created on OK as a new group.
    /// </summary>
    public class FLayerGroup : FDlgOkCancel
    {
        private TextEdit elName;
        private TextEdit elPath;
        private Label lblPath;

        public FLayerGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file is shown (read only) for a group saved as a file.
        /// </summary>
        public void ShowPath(bool show)
        {
            lblPath.Visible = show;
            elPath.Visible = show;
        }

        public void Init(ILayer layer)
        {
            Layer = layer;
            if (Layer != null)
            {
                elName.Text = Layer.Name;
                elPath.Text = Layer.Path;
            }
        }

        /// <summary>
        /// The edited group, or the new one after OK.
        /// </summary>
        public ILayer Layer { get; private set; }

        protected override bool ValidateInputs()
        {
            if (string.IsNullOrEmpty(elName.Text.Trim()))
            {
                elName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                return false;
            }
            return base.ValidateInputs();
        }

        protected override void BtnOkClicked()
        {
            if (Layer == null)
            {
                Layer = new LayerGroup();
            }
            Layer.Name = elName.Text.Trim();
        }

        #region Layout

        private void InitializeComponent()
        {
            elName = new TextEdit();
            elPath = new TextEdit();
            lblPath = new Label { Text = "Soubor:", AutoSize = true, Anchor = AnchorStyles.Left };
            TableLayoutPanel table = new TableLayoutPanel();
            SuspendLayout();

            elName.Dock = DockStyle.Fill;
            elPath.Dock = DockStyle.Fill;
            elPath.Properties.ReadOnly = true;
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(8);
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Controls.Add(new Label { Text = "Název:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(elName, 1, 0);
            table.Controls.Add(lblPath, 0, 1);
            table.Controls.Add(elPath, 1, 1);

            AutoSize = false;
            ClientSize = new Size(400, 120);
            Controls.Add(table);
            Controls.SetChildIndex(table, 0);
            Name = "FLayerGroup";
            Text = "Skupina vrstev";
            ResumeLayout(false);
        }

        #endregion
    }
}
