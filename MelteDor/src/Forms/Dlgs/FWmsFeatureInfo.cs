/*
 * Shows the outcome of a WMS feature-info request in a read-only memo inside a dialog built on
 * FDlgOkCancel. The caller constructs the form, then calls Init with a WmsFeatureInfo to fill the
 * memo; layout and texts come from the designer method and its resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvaTo.Forms;
using WmsClient.WMS.Responses;

namespace MelteDor.Forms.Dlgs
{
    public class FWmsFeatureInfo : FDlgOkCancel
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.MemoEdit elData;

        public FWmsFeatureInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A non-empty Error wins over Data, so Data is never shown when an error is present; e.g.
        /// Error "timeout" yields the fixed message quoting timeout. A null info throws
        /// NullReferenceException.
        /// </summary>
        public void Init(WmsFeatureInfo info)
        {
            if (!string.IsNullOrEmpty(info.Error))
            {
                elData.Text = string.Format("Nelze získat data ze serveru. Originální chybová zpráva: \"{0}\"", info.Error);
            }
            else
            {
                elData.Text = info.Data;
            }           
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWmsFeatureInfo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.elData = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.elData, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // elData
            // 
            resources.ApplyResources(this.elData, "elData");
            this.elData.BackgroundImage = null;
            this.elData.EditValue = null;
            this.elData.Name = "elData";
            // 
            // 
            // 
            this.elData.Properties.AccessibleDescription = null;
            this.elData.Properties.AccessibleName = null;
            this.elData.Properties.ReadOnly = true;
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FWmsFeatureInfo
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FWmsFeatureInfo";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
