/*
 * A dialog that asks which geometry to export: points, lines or polygons, shown as three
 * radio-style check editors in one radio group. Captions and layout come from the form's
 * resources. Callers read the choice through ExportPoints, ExportLines and ExportPolygons.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo;

namespace MelteDor.Forms.Dlgs
{
    public class FExportToShp : ValvaTo.Forms.FDlgOkCancel
    {
        private IContainer components;
        private GroupControl groupControl2;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckEdit rbTypePoint;
        private CheckEdit rbTypePolygon;
        private CheckEdit rbTypeLines;
        private LabelControl labelControl1;

        public FExportToShp()
        {
            InitializeComponent();
        }

        public void Init()
        {
        }

        protected override void BtnOkClicked()
        {
        }

        /// <summary>
        /// All three editors share RadioGroupIndex 1, so checking one clears the others and at most
        /// one of these properties is true.
        /// </summary>
        public bool ExportPoints { get { return rbTypePoint.Checked; } }
        public bool ExportLines { get { return rbTypeLines.Checked; } }
        public bool ExportPolygons { get { return rbTypePolygon.Checked; } }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, while base disposal runs in
            // every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FExportToShp));
            this.groupControl2 = new GroupControl();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.rbTypePolygon = new CheckEdit();
            this.labelControl1 = new LabelControl();
            this.rbTypeLines = new CheckEdit();
            this.rbTypePoint = new CheckEdit();
            ((ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)(this.rbTypePolygon.Properties)).BeginInit();
            ((ISupportInitialize)(this.rbTypeLines.Properties)).BeginInit();
            ((ISupportInitialize)(this.rbTypePoint.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.rbTypePolygon, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.rbTypeLines, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.rbTypePoint, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // rbTypePolygon
            // 
            resources.ApplyResources(this.rbTypePolygon, "rbTypePolygon");
            this.rbTypePolygon.Name = "rbTypePolygon";
            this.rbTypePolygon.Properties.Caption = resources.GetString("rbTypePolygon.Properties.Caption");
            this.rbTypePolygon.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTypePolygon.Properties.RadioGroupIndex = 1;
            this.rbTypePolygon.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // rbTypeLines
            // 
            resources.ApplyResources(this.rbTypeLines, "rbTypeLines");
            this.rbTypeLines.Name = "rbTypeLines";
            this.rbTypeLines.Properties.Caption = resources.GetString("rbTypeLines.Properties.Caption");
            this.rbTypeLines.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTypeLines.Properties.RadioGroupIndex = 1;
            this.rbTypeLines.TabStop = false;
            // 
            // rbTypePoint
            // 
            resources.ApplyResources(this.rbTypePoint, "rbTypePoint");
            this.rbTypePoint.Name = "rbTypePoint";
            this.rbTypePoint.Properties.Caption = resources.GetString("rbTypePoint.Properties.Caption");
            this.rbTypePoint.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbTypePoint.Properties.RadioGroupIndex = 1;
            // 
            // FExportToShp
            // 
            this.Appearance.BackColor = SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Name = "FExportToShp";
            this.Controls.SetChildIndex(this.groupControl2, 0);
            ((ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)(this.rbTypePolygon.Properties)).EndInit();
            ((ISupportInitialize)(this.rbTypeLines.Properties)).EndInit();
            ((ISupportInitialize)(this.rbTypePoint.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
