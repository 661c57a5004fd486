/*
 * Edits the name of an existing ServerGroup, or creates a new group when Init got null or was not
 * called. On OK the trimmed name is stored and the ServerGroup property returns the edited or new
 * group.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.ServerList;

namespace MelteDor.Forms.Dlgs
{
    internal class FServerGroup : ValvaTo.Forms.FDlgOkCancel
    {
        private ServerGroup m_group;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private TextEdit elName;
        private GroupControl groupControl1;

        public FServerGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The given group is kept by reference, so OK renames the caller's object directly.
        /// </summary>
        internal void Init(ServerGroup group)
        {
            m_group = group;
            if (m_group != null)
            {
                elName.Text = m_group.Name;
            }
        }

        /// <summary>
        /// A group is created only when none was given. Before OK runs, ServerGroup returns
        /// whatever Init received, which is null for a new group.
        /// </summary>
        protected override void BtnOkClicked()
        {
            if (m_group == null)
            {
                m_group = new ServerGroup();
            }
            m_group.Name = elName.Text.Trim();
        }

        public ServerGroup ServerGroup
        {
            get { return m_group; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FServerGroup));
            tableLayoutPanel1 = new TableLayoutPanel();
            label1 = new Label();
            elName = new TextEdit();
            groupControl1 = new GroupControl();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)elName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AccessibleDescription = null;
            tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackgroundImage = null;
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(elName, 1, 0);
            tableLayoutPanel1.Font = null;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // elName
            // 
            resources.ApplyResources(elName, "elName");
            elName.BackgroundImage = null;
            elName.EditValue = null;
            elName.Name = "elName";
            elName.Properties.AccessibleDescription = null;
            elName.Properties.AccessibleName = null;
            elName.Properties.AutoHeight = (bool)resources.GetObject("elName.Properties.AutoHeight");
            elName.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("elName.Properties.Mask.AutoComplete");
            elName.Properties.Mask.BeepOnError = (bool)resources.GetObject("elName.Properties.Mask.BeepOnError");
            elName.Properties.Mask.EditMask = resources.GetString("elName.Properties.Mask.EditMask");
            elName.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("elName.Properties.Mask.IgnoreMaskBlank");
            elName.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("elName.Properties.Mask.MaskType");
            elName.Properties.Mask.PlaceHolder = (char)resources.GetObject("elName.Properties.Mask.PlaceHolder");
            elName.Properties.Mask.SaveLiteral = (bool)resources.GetObject("elName.Properties.Mask.SaveLiteral");
            elName.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("elName.Properties.Mask.ShowPlaceHolders");
            elName.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("elName.Properties.Mask.UseMaskAsDisplayFormat");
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
            // FServerGroup
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Icon = null;
            Name = "FWmsServerGroup";
            Controls.SetChildIndex(groupControl1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)elName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
