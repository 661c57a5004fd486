#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace MelteDor.Forms.Dlgs {
    partial class FOpenFileSetting {
        private IContainer components;
        private GroupControl groupControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private RadioGroup rbGroup;
        private Label label2;
        private ComboBoxEdit cbUnit;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FOpenFileSetting));
            groupControl1 = new GroupControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            label2 = new Label();
            label1 = new Label();
            rbGroup = new RadioGroup();
            cbUnit = new ComboBoxEdit();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)rbGroup.Properties).BeginInit();
            ((ISupportInitialize)cbUnit.Properties).BeginInit();
            SuspendLayout();
            // 
            // groupControl1
            // 
            groupControl1.AccessibleDescription = null;
            groupControl1.AccessibleName = null;
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AccessibleDescription = null;
            tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackgroundImage = null;
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 1);
            tableLayoutPanel1.Controls.Add(rbGroup, 1, 1);
            tableLayoutPanel1.Controls.Add(cbUnit, 1, 0);
            tableLayoutPanel1.Font = null;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // rbGroup
            // 
            resources.ApplyResources(rbGroup, "rbGroup");
            rbGroup.BackgroundImage = null;
            rbGroup.Name = "rbGroup";
            rbGroup.Properties.AccessibleDescription = null;
            rbGroup.Properties.AccessibleName = null;
            rbGroup.Properties.Items.AddRange(new[] {
                new RadioGroupItem(resources.GetObject("rbGroup.Properties.Items"), resources.GetString("rbGroup.Properties.Items1")),
                new RadioGroupItem(resources.GetObject("rbGroup.Properties.Items2"), resources.GetString("rbGroup.Properties.Items3"))
            });
            // 
            // cbUnit
            // 
            resources.ApplyResources(cbUnit, "cbUnit");
            cbUnit.BackgroundImage = null;
            cbUnit.EditValue = null;
            cbUnit.Name = "cbUnit";
            cbUnit.Properties.AccessibleDescription = null;
            cbUnit.Properties.AccessibleName = null;
            cbUnit.Properties.AutoHeight = (bool)resources.GetObject("cbUnit.Properties.AutoHeight");
            cbUnit.Properties.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)resources.GetObject("cbUnit.Properties.Buttons"))
            });
            cbUnit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // FOpenFileSetting
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            Appearance.BackColor = SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Icon = null;
            Name = "FOpenFileSetting";
            Controls.SetChildIndex(groupControl1, 0);
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)rbGroup.Properties).EndInit();
            ((ISupportInitialize)cbUnit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
