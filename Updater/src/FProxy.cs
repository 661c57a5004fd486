/*
 * Modal dialog for editing the proxy settings held by the shared ConnectionInfo instance. The
 * constructor copies the current values into the controls. OK writes them back and calls Save,
 * while Cancel writes nothing, so edits are discarded. Both buttons carry a DialogResult, which
 * closes the dialog after their Click handlers finish.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Updater
{
    public class FProxy : Form
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox elUrl;
        private TextBox elLogin;
        private TextBox elPwd;
        private CheckBox chbUseProxy;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnCancel;
        private Button btnOk;

        public FProxy()
        {
            InitializeComponent();

            elLogin.Text = ConnectionInfo.This.LoginUserName;
            elPwd.Text = ConnectionInfo.This.LoginUserPass;
            elUrl.Text = ConnectionInfo.This.ProxyURL;
            chbUseProxy.Checked = ConnectionInfo.This.ProxyEnabled;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The URL and login are trimmed, but the password is stored exactly as typed. Save
            // runs before the dialog closes.
            ConnectionInfo.This.LoginUserName = elLogin.Text.Trim();
            ConnectionInfo.This.LoginUserPass = elPwd.Text;
            ConnectionInfo.This.ProxyURL = elUrl.Text.Trim();
            ConnectionInfo.This.ProxyEnabled = chbUseProxy.Checked;
            ConnectionInfo.This.Save();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProxy));
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            btnCancel = new Button();
            btnOk = new Button();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            elUrl = new TextBox();
            elLogin = new TextBox();
            elPwd = new TextBox();
            chbUseProxy = new CheckBox();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 4);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(label4, 0, 3);
            tableLayoutPanel1.Controls.Add(elUrl, 1, 1);
            tableLayoutPanel1.Controls.Add(elLogin, 1, 2);
            tableLayoutPanel1.Controls.Add(elPwd, 1, 3);
            tableLayoutPanel1.Controls.Add(chbUseProxy, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(btnCancel, 0, 0);
            tableLayoutPanel2.Controls.Add(btnOk, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Name = "btnOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // elUrl
            // 
            resources.ApplyResources(elUrl, "elUrl");
            elUrl.Name = "elUrl";
            // 
            // elLogin
            // 
            resources.ApplyResources(elLogin, "elLogin");
            elLogin.Name = "elLogin";
            // 
            // elPwd
            // 
            resources.ApplyResources(elPwd, "elPwd");
            elPwd.Name = "elPwd";
            // 
            // chbUseProxy
            // 
            resources.ApplyResources(chbUseProxy, "chbUseProxy");
            chbUseProxy.Name = "chbUseProxy";
            chbUseProxy.UseVisualStyleBackColor = true;
            // 
            // FProxy
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FProxy";
            ShowInTaskbar = false;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
