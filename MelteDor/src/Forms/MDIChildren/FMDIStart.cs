using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelteDor.Tools;

namespace MelteDor.Forms.MDIChildren
{
    /// <summary>
    /// The start tab of the main window: program title, licence owner, days left of a trial and
    /// the recently opened projects, each of which opens with a click.
    /// </summary>
    public class FMDIStart : FMDIBase
    {
        private TableLayoutPanel tableLayoutPanel1;
        private LabelControl lblTitle;
        private LabelControl lblOwner;
        private LabelControl lblTrial;
        private GroupControl grpRecent;
        private FlowLayoutPanel pnlRecent;

        public FMDIStart(FMain mainForm)
            : base(mainForm)
        {
            InitializeComponent();
            Init();
        }

        #region Public methods

        /// <summary>
        /// Refreshes the whole tab; FMain calls it each time the tab is selected, so projects
        /// opened or saved meanwhile show up in the list.
        /// </summary>
        public void Init()
        {
            InitRegistrationData();
            InitRecentProjects();
        }

        /// <summary>
        /// Shows the title of the edition, the licence owner and, for a trial, the days left.
        /// FMain calls it again after a new registration.
        /// </summary>
        public void InitRegistrationData()
        {
            lblTitle.Text = ProgramCore.This.ProgramTitle;
            lblOwner.Text = string.Format("Licence: {0}", ProgramCore.This.LicenseOwner);

            bool trial = ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.TrialCz
                || ProgramCore.This.ProgramMode == ProgramCore.EProgramMode.TrialEn;
            // The days are known only when the start found a valid trial registration.
            lblTrial.Visible = trial && ProgramCore.This.TrialDaysLeft > 0;
            lblTrial.Text = string.Format("Zkušební verze, zbývá dní: {0}", ProgramCore.This.TrialDaysLeft);
        }

        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// One link per recent project, the last opened first, as MRUProjects keeps them.
        /// </summary>
        private void InitRecentProjects()
        {
            while (pnlRecent.Controls.Count > 0)
            {
                Control c = pnlRecent.Controls[0];
                pnlRecent.Controls.Remove(c);
                c.Dispose();
            }

            foreach (Project.Project project in MRUProjects.GetThis.Projects)
            {
                LinkLabel link = new LinkLabel();
                link.AutoSize = true;
                link.Margin = new Padding(3, 3, 3, 9);
                link.Text = string.Format("{0}\n{1}", project.Name, project.DataSource);
                link.Tag = project.DataSource.ToString();
                link.LinkClicked += link_LinkClicked;
                pnlRecent.Controls.Add(link);
            }

            if (pnlRecent.Controls.Count == 0)
            {
                Label empty = new Label();
                empty.AutoSize = true;
                empty.Text = "Žádný projekt zatím nebyl otevřen.";
                pnlRecent.Controls.Add(empty);
            }
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // OpenProject reports a project file that no longer exists.
            MainForm.OpenProject((sender as Control).Tag.ToString());
        }

        #endregion // Private methods

        #region Layout

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblTitle = new LabelControl();
            lblOwner = new LabelControl();
            lblTrial = new LabelControl();
            grpRecent = new GroupControl();
            pnlRecent = new FlowLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            grpRecent.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblTitle, 0, 0);
            tableLayoutPanel1.Controls.Add(lblOwner, 0, 1);
            tableLayoutPanel1.Controls.Add(lblTrial, 0, 2);
            tableLayoutPanel1.Controls.Add(grpRecent, 0, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Padding = new Padding(20);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(Font.FontFamily, 18F, FontStyle.Bold);
            lblTitle.Margin = new Padding(3, 3, 3, 12);
            lblTitle.Name = "lblTitle";
            // 
            // lblOwner
            // 
            lblOwner.AutoSize = true;
            lblOwner.Name = "lblOwner";
            // 
            // lblTrial
            // 
            lblTrial.AutoSize = true;
            lblTrial.ForeColor = Color.DarkRed;
            lblTrial.Name = "lblTrial";
            // 
            // grpRecent
            // 
            grpRecent.Controls.Add(pnlRecent);
            grpRecent.Dock = DockStyle.Fill;
            grpRecent.Margin = new Padding(3, 12, 3, 3);
            grpRecent.Name = "grpRecent";
            grpRecent.Text = "Naposledy otevřené projekty";
            // 
            // pnlRecent
            // 
            pnlRecent.AutoScroll = true;
            pnlRecent.Dock = DockStyle.Fill;
            pnlRecent.FlowDirection = FlowDirection.TopDown;
            pnlRecent.WrapContents = false;
            pnlRecent.Padding = new Padding(6);
            pnlRecent.Name = "pnlRecent";
            // 
            // FMDIStart
            // 
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 480);
            Controls.Add(tableLayoutPanel1);
            Name = "FMDIStart";
            Text = "Úvod";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grpRecent.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion // Layout
    }
}
