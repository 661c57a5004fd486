/*
 * Shows an OK/Cancel dialog that collects a login and a password, optionally prefilled from a
 * NetworkCredential, and names the layer in its caption. Init runs after construction, once the
 * resource-loaded caption is in place. The OK handler stores nothing, so callers read Login and
 * Password afterwards.
 */
using System;
using System.Windows.Forms;
using System.Net;
using DevExpress.XtraEditors;
using GisRenderer.Layer;


namespace MelteDor.Forms.Dlgs
{
    public class FCredentials : ValvaTo.Forms.FDlgOkCancel
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private GroupControl groupControl1;
        private Label label3;
        private TextEdit elPwd;
        private TextEdit elLogin;

        public FCredentials()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leading and trailing spaces are removed, so "  admin " becomes "admin".
        /// </summary>
        public string Login { get { return elLogin.Text.Trim(); } }
        /// <summary>
        /// The password is returned as typed, unlike the login, so leading or trailing spaces
        /// are kept.
        /// </summary>
        public string Password { get { return elPwd.Text; } }

        public void Init(NetworkCredential credentials, ILayer layer)
        {
            // The caption carries two variants separated by '|': part 0 is used when the layer has
            // no name, and part 1 is a format string taking the layer name as {0}. For example,
            // "A|B {0}" with a layer named Roads becomes "B Roads".
            string[] names = Text.Split('|');
            // With no '|' the caption is left as is. Because the caption is overwritten below, a
            // later call finds it already replaced and changes nothing unless the new caption
            // itself contains '|'.
            if (names.Length >= 2)
            {
                // The layer is dereferenced only on this path, so a null layer fails only when the
                // caption contains a separator.
                if (string.IsNullOrEmpty(layer.Name))
                {
                    Text = names[0];
                }
                else
                {
                    Text = string.Format(names[1], layer.Name);
                }
            }
            // With null credentials both fields keep their empty designer values.
            if (credentials != null)
            {
                elLogin.Text = credentials.UserName;
                elPwd.Text = credentials.Password;
            }
        }

        /// <summary>
        /// Intentionally empty: the typed values are read through Login and Password.
        /// </summary>
        protected override void BtnOkClicked()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCredentials));
            tableLayoutPanel1 = new TableLayoutPanel();
            label3 = new Label();
            label2 = new Label();
            elPwd = new TextEdit();
            elLogin = new TextEdit();
            groupControl1 = new GroupControl();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)elPwd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)elLogin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(elPwd, 1, 1);
            tableLayoutPanel1.Controls.Add(elLogin, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // elPwd
            // 
            resources.ApplyResources(elPwd, "elPwd");
            elPwd.Name = "elPwd";
            elPwd.Properties.PasswordChar = '*';
            // 
            // elLogin
            // 
            resources.ApplyResources(elLogin, "elLogin");
            elLogin.Name = "elLogin";
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            // 
            // FCredentials
            // 
            Appearance.BackColor = System.Drawing.SystemColors.Control;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Name = "FCredentials";
            Controls.SetChildIndex(groupControl1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)elPwd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)elLogin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
