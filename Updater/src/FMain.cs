/*
 * Runs a single-window update wizard. A timer started by the form fires once after load and runs
 * the version check, which loads an update description from Config.ConfigUrl into
 * AutoUpdateConfig. Based on that description, the form either shows a server message and closes,
 * offers the newer version, or reports that there is none and closes after a pause. Installing
 * downloads the file through HttpDownloader, whose progress events drive the progress bar. It then
 * stops the main application and either runs the downloaded executable or unpacks the archive into
 * the application folder. Any exception along the way reaches ErrorHandler, which switches to the
 * error panel and logs it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Updater.Properties;
using System.Drawing;
using System.Diagnostics;
using log4net;
using System.IO;
using System.Threading;

namespace Updater
{
    public class FMain : Form
    {
        private enum ESteps
        {
            CheckVersion = 1,
            NewVersionFound = 2,
            Download = 3,
            NewVersionNotFound = 4,
            Error = 5
        };

        /// <summary>
        /// Set by the constructor, so This returns the most recently created form and is null until
        /// one exists.
        /// </summary>
        public static FMain m_main;
        public static FMain This { get { return m_main; } }

        private IContainer components;
        private Panel lnkProxy;
        private Label lblText;
        private Button btnCancel;
        private Label lblStep1;
        private Label lblStep2;
        private Panel panStep1;
        private Panel panStep2;
        private Label lblStep2Desc;
        private Button btnInstall;
        private System.Windows.Forms.Timer tmrStart;
        private Panel panStep3;
        private ProgressBar progressBar;
        private Label label1;
        private Panel panStep4;
        private Label label2;
        private Panel panStep5;
        private Label lblErrorMsg;
        private Label label3;
        private PictureBox pictureBox1;
        private LinkLabel linkLabel1;

        public FMain()
        {
            InitializeComponent();

            m_main = this;
            m_downloader = new HttpDownloader();
            m_downloader.FileDownloadedProgress += m_downloader_FileDownloadedProgress;
        }

        private AutoUpdateConfig m_config = new AutoUpdateConfig();
        private AutoUpdateConfig UpdateConfig { get { return m_config; } }

        private HttpDownloader m_downloader;

        private void FMain_Load(object sender, EventArgs e)
        {
            ShowStep(ESteps.CheckVersion);
        }
        
        // выполняется процесс запросов
        private void StartProcess()
        {
            try
            {
                // This version is sent in the query string. ExtraParams is appended directly after
                // the p value, with no separator added here.
                var version = Tools.CurrentAppVersion;

                // загружаем конфигурацию
                UpdateConfig.LoadConfig(Config.ConfigUrl + string.Format("?version={0}&code={1}&lang={2}&p={4}{3}", version.ToString(), Program.ParentAppCode, Program.Language, Config.ExtraParams, Program.LicenseOwner));

                // A non-empty server message takes priority over any version data: it is shown and
                // the form closes without offering an update.
                if (!string.IsNullOrEmpty(UpdateConfig.Message))
                {
                    TopMost = true; this.Focus();
                    MessageBox.Show(this, UpdateConfig.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                    return;
                }

                // A null TargetVersion counts as no update. For example, current 1.2 with target
                // 1.3 goes to the offer step, while an equal or older target shows the no-update
                // panel and closes.
                if (UpdateConfig.TargetVersion != null && UpdateConfig.TargetVersion > version)
                {
                    TopMost = true; this.Focus();   
                    ShowStep(ESteps.NewVersionFound);
                }
                else
                {
                    ShowStep(ESteps.NewVersionNotFound);
                    CloseAfterWhile();
                }
            }
            catch(Exception e)
            {
                ErrorHandler(e);
            }
        }

        /// <summary>
        /// Waits about ten seconds (100 × 100 ms) while pumping messages, so the window keeps
        /// repainting and Cancel stays clickable, then closes.
        /// </summary>
        private void CloseAfterWhile()
        {
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Close();
        }
        private void StartProcessDownload()
        {
            try
            {
                ShowStep(ESteps.Download);

                // скачиваем файл

                string _filePath = m_downloader.Start(UpdateConfig.FileURL, UpdateConfig.FileSizeKb, 
                                    string.IsNullOrEmpty(UpdateConfig.FileName) ? "setup.exe" : UpdateConfig.FileName);

                // если ничего не выбрано то выходим
                if (string.IsNullOrEmpty(_filePath))
                    return;

                // Reached only when the download returned a path, so an empty result leaves the
                // main application running and the download panel showing.
                Tools.StopApplication();

                // если тип файла  .exe то просто запускам его
                if (_filePath.ToLower().EndsWith(".exe"))
                {
                    Process.Start(_filePath);
                    this.Close();
                }
                else
                {
                    // если файл с расширением .zip
                    Unzipper.Unzip(_filePath, Tools.ApplicationFolder);
                    // Any file not ending in .exe (compared in lower case) takes this branch. The
                    // archive is deleted only after extraction returns without throwing.
                    File.Delete(_filePath);
                    MessageBox.Show(this, ResourceText.msg_1, this.Text);
                    this.Close();
                }
            }
            catch(Exception e)
            {
                ErrorHandler(e);
            }
        }

        private void ErrorHandler(Exception e)
        {
            lblErrorMsg.Text = string.Format(ResourceText.msg_2, e.Message);
            ShowStep(ESteps.Error);

            ILog _log = LogManager.GetLogger(GetType());
            _log.Fatal(e);
        }

        // отображает панели наждого шага
        private void ShowStep(ESteps step)
        {
            // Each panel compares against a single step, so exactly one panel is visible after
            // every call.
            panStep1.Visible = (step == ESteps.CheckVersion);
            panStep2.Visible = (step == ESteps.NewVersionFound);
            panStep3.Visible = (step == ESteps.Download);
            panStep4.Visible = (step == ESteps.NewVersionNotFound);
            panStep5.Visible = (step == ESteps.Error);

            if (step == ESteps.NewVersionFound)
            {
                // Fills the placeholder in the label's current text with TargetVersion, then shows
                // the server's description beneath it.
                lblStep2.Text = string.Format(lblStep2.Text, UpdateConfig.TargetVersion);
                lblStep2Desc.Text = UpdateConfig.Description;
            }
        }

        #region Обработчики событий

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_downloader.Cancel(); // прерываем скачивание, если начали
            Close();
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            StartProcessDownload();
        }

        private void m_downloader_FileDownloadedProgress(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Sets the bar directly to the percentage reported by the downloader.
            progressBar.Value = e.ProgressPercentage;
        }

        private void tmrStart_Tick(object sender, EventArgs e)
        {
            // при старте запуска формы не было перерисовано. задержка, чтобы пользователь увидел.
            tmrStart.Stop();
            // The timer is stopped before this call because CloseAfterWhile pumps messages with
            // DoEvents, and a still-enabled timer could tick again and re-enter StartProcess.
            StartProcess();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog reads and saves its settings through ConnectionInfo itself, so nothing is
            // read back here after it closes.
            using(var frm = new FProxy())
                frm.ShowDialog(this);
        }
        #endregion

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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FMain));
            lnkProxy = new Panel();
            linkLabel1 = new LinkLabel();
            pictureBox1 = new PictureBox();
            lblText = new Label();
            btnCancel = new Button();
            lblStep1 = new Label();
            lblStep2 = new Label();
            panStep1 = new Panel();
            panStep2 = new Panel();
            lblStep2Desc = new Label();
            btnInstall = new Button();
            tmrStart = new System.Windows.Forms.Timer(components);
            panStep3 = new Panel();
            progressBar = new ProgressBar();
            label1 = new Label();
            panStep4 = new Panel();
            label2 = new Label();
            panStep5 = new Panel();
            lblErrorMsg = new Label();
            label3 = new Label();
            lnkProxy.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panStep1.SuspendLayout();
            panStep2.SuspendLayout();
            panStep3.SuspendLayout();
            panStep4.SuspendLayout();
            panStep5.SuspendLayout();
            SuspendLayout();
            // 
            // lnkProxy
            // 
            lnkProxy.BackColor = Color.WhiteSmoke;
            lnkProxy.Controls.Add(linkLabel1);
            lnkProxy.Controls.Add(pictureBox1);
            lnkProxy.Controls.Add(lblText);
            resources.ApplyResources(lnkProxy, "lnkProxy");
            lnkProxy.Name = "lnkProxy";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(linkLabel1, "linkLabel1");
            linkLabel1.Name = "linkLabel1";
            linkLabel1.TabStop = true;
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.FillDownHS;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // lblText
            // 
            resources.ApplyResources(lblText, "lblText");
            lblText.Name = "lblText";
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // lblStep1
            // 
            resources.ApplyResources(lblStep1, "lblStep1");
            lblStep1.Name = "lblStep1";
            // 
            // lblStep2
            // 
            resources.ApplyResources(lblStep2, "lblStep2");
            lblStep2.Name = "lblStep2";
            // 
            // panStep1
            // 
            panStep1.Controls.Add(lblStep1);
            resources.ApplyResources(panStep1, "panStep1");
            panStep1.Name = "panStep1";
            // 
            // panStep2
            // 
            panStep2.Controls.Add(lblStep2Desc);
            panStep2.Controls.Add(btnInstall);
            panStep2.Controls.Add(lblStep2);
            resources.ApplyResources(panStep2, "panStep2");
            panStep2.Name = "panStep2";
            // 
            // lblStep2Desc
            // 
            resources.ApplyResources(lblStep2Desc, "lblStep2Desc");
            lblStep2Desc.Name = "lblStep2Desc";
            // 
            // btnInstall
            // 
            resources.ApplyResources(btnInstall, "btnInstall");
            btnInstall.Name = "btnInstall";
            btnInstall.UseVisualStyleBackColor = true;
            btnInstall.Click += new EventHandler(btnInstall_Click);
            // 
            // tmrStart
            // 
            tmrStart.Enabled = true;
            tmrStart.Interval = 1000;
            tmrStart.Tick += new EventHandler(tmrStart_Tick);
            // 
            // panStep3
            // 
            panStep3.Controls.Add(progressBar);
            panStep3.Controls.Add(label1);
            resources.ApplyResources(panStep3, "panStep3");
            panStep3.Name = "panStep3";
            // 
            // progressBar
            // 
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // panStep4
            // 
            panStep4.Controls.Add(label2);
            resources.ApplyResources(panStep4, "panStep4");
            panStep4.Name = "panStep4";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // panStep5
            // 
            panStep5.Controls.Add(lblErrorMsg);
            panStep5.Controls.Add(label3);
            resources.ApplyResources(panStep5, "panStep5");
            panStep5.Name = "panStep5";
            // 
            // lblErrorMsg
            // 
            resources.ApplyResources(lblErrorMsg, "lblErrorMsg");
            lblErrorMsg.Name = "lblErrorMsg";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // FMain
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(panStep5);
            Controls.Add(panStep4);
            Controls.Add(panStep3);
            Controls.Add(panStep2);
            Controls.Add(panStep1);
            Controls.Add(btnCancel);
            Controls.Add(lnkProxy);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FMain";
            Load += new EventHandler(FMain_Load);
            lnkProxy.ResumeLayout(false);
            lnkProxy.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            panStep1.ResumeLayout(false);
            panStep1.PerformLayout();
            panStep2.ResumeLayout(false);
            panStep2.PerformLayout();
            panStep3.ResumeLayout(false);
            panStep3.PerformLayout();
            panStep4.ResumeLayout(false);
            panStep4.PerformLayout();
            panStep5.ResumeLayout(false);
            panStep5.PerformLayout();
            ResumeLayout(false);
        }
    }
}
