/*
 * Shows a progress dialog that runs a worker's Run method on a BackgroundWorker thread as soon as
 * the form loads. Init must be called before the form is shown, because it hands the form's
 * BackgroundWorker and the form itself to the worker. ProgressChanged events move the bar and set
 * the label text. When Run returns, the completion handler picks the dialog result from the Storno
 * flag and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ValvaTo.Tools;

namespace ValvaTo.Forms
{
    /// <summary>
    /// Summary description for FProgress.
    /// </summary>
    public class FProgress : DevExpress.XtraEditors.XtraForm
    {
        public FProgress()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Private and protected variables
        private ValvaTo.Tools.AbstractWorker m_worker;
        /// <summary>
        /// Set only by the Storno click. The completion handler reads it, so a click during the run
        /// yields Cancel even if Run then finishes its work.
        /// </summary>
        bool m_canceled;
        #endregion // Private and protected variables

        #region Public method
        /// <summary>
        /// Initialization method.
        /// </summary>		
        public void Init(ValvaTo.Tools.AbstractWorker worker)
        {
            m_worker = worker;
            // The worker gets the same BackgroundWorker whose ProgressChanged events update pBar
            // and lblText.
            m_worker.Worker = bgWorker;
            m_worker.ParentForm = this;
        }
        #endregion // Public method


        #region Events
        private void btnStorno_Click(object sender, System.EventArgs e)
        {
            m_canceled = true;
            // CancelAsync only raises a cancellation request. The dialog stays open until Run
            // returns.
            bgWorker.CancelAsync();
	}

	private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{	
            // Runs on a thread-pool thread, so Run should not touch the form's controls directly.
            m_worker.Run();			            
	}

	private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
	{										
            pBar.Position = e.ProgressPercentage;
            // A null UserState clears the label instead of leaving the previous text.
            lblText.Text = e.UserState == null ? "" : e.UserState.ToString();
	}

	private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
            this.DialogResult = m_canceled ? DialogResult.Cancel : DialogResult.OK;            
            this.Close();		
	}

	#endregion // Events
        private void FProgress_Load(object sender, EventArgs e)
        {
            // Needs Init to have run first, otherwise m_worker is null in DoWork.
            bgWorker.RunWorkerAsync();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }
        #endregion // Dispose
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProgress));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblText = new DevExpress.XtraEditors.LabelControl();
            this.btnStorno = new DevExpress.XtraEditors.SimpleButton();
            this.pBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).BeginInit();
            this.SuspendLayout();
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnStorno, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pBar, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // lblText
            // 
            this.lblText.AccessibleDescription = null;
            this.lblText.AccessibleName = null;
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";
            // 
            // btnStorno
            // 
            this.btnStorno.AccessibleDescription = null;
            this.btnStorno.AccessibleName = null;
            resources.ApplyResources(this.btnStorno, "btnStorno");
            this.btnStorno.BackgroundImage = null;
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // pBar
            // 
            resources.ApplyResources(this.pBar, "pBar");
            this.pBar.BackgroundImage = null;
            this.pBar.Name = "pBar";
            this.pBar.Properties.AccessibleDescription = null;
            this.pBar.Properties.AccessibleName = null;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.pBar.Properties)).AutoHeight = ((bool)(resources.GetObject("pBar.Properties.AutoHeight")));
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // FProgress
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FProgress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Component Designer generated code
	
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblText;
        private DevExpress.XtraEditors.SimpleButton btnStorno;
        private DevExpress.XtraEditors.ProgressBarControl pBar;
        private System.ComponentModel.BackgroundWorker bgWorker;
	#endregion
    }
}
