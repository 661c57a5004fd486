/*
 * A dialog showing a sign picture with a name box and a read-only code box. Init fills all three
 * from a PNG path, and the caller reads the results back through TsName and TsCode.
 */
namespace ThemeTS.Forms
{
    using System.IO;
    using System.Windows.Forms;
    using ValvaTo.Forms;
    using VeldaZa.Settings;

    /// <summary>
    /// Import of a custom sign: shows the chosen picture and lets the user enter its name. The code
    /// is the file name, because the picture is looked up by it in the czn/ folder (upper case, as
    /// the keys of the list).
    /// </summary>
    internal class FTrafficSignImport : FDlgOkCancel
    {
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PictureEdit picSign;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit elCode;

        public FTrafficSignImport(ISetting setting)
        {
            this.InitializeComponent();
        }

        public void Init(string pngPath)
        {
            picSign.Image = FTrafficSign.SignItem.GetImage(pngPath);
            // For example, a path ending in "stop.png" gives the code "STOP" and the default name
            // "stop".
            elCode.Text = Path.GetFileNameWithoutExtension(pngPath).ToUpper();
            elName.Text = Path.GetFileNameWithoutExtension(pngPath);
        }

        public string TsName
        {
            // The name is trimmed; the code is returned as set, and the user cannot edit it.
            get { return elName.Text.Trim(); }
        }

        public string TsCode
        {
            get { return elCode.Text; }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picSign = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.elName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.elCode = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.picSign, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.elName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.elCode, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            // 
            // picSign
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.picSign, 2);
            this.picSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSign.Name = "picSign";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Název:";
            // 
            // elName
            // 
            this.elName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elName.Name = "elName";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Kód:";
            // 
            // elCode
            // 
            this.elCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elCode.Name = "elCode";
            this.elCode.Properties.ReadOnly = true;
            // 
            // FTrafficSignImport
            // 
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(320, 220);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FTrafficSignImport";
            this.ShowIcon = false;
            this.Text = "Vlastní značka";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
