/*
 * Runs a dialog where the user either starts a trial or activates with an owner name and serial
 * number, and lists add-on modules that have their own registration. Init must be called before
 * the dialog is shown: it keeps the values the dialog opened with, fills the fields, loads the
 * trial mode from settings and builds the module rows. The activation and trial buttons decide
 * which inputs are enabled. On OK, BtnOkClicked either validates and registers through the
 * RegistrationCore or stores the chosen evaluation mode, and sets DialogResult to None on failure
 * so the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using ValvaTo.Modules;
using ValvaTo.Tools;
using VeldaZa.Settings;


namespace ValvaTo.Registration.Form
{
	public class FRegistration : FDlgOkCancel
	{
		public enum ERegistrationType
		{
			Trial,
			Activate
		}

		#region Fields
		private RegistrationCore m_reg;
		private ICollection<IModuleFactory> m_factories;
		private ISetting m_settings;
		private bool m_trialAsEditor;
		private bool m_firstRun;

		/// <summary>
		/// These keep the values from when Init ran. BtnOkClicked compares against them to skip
		/// registering again when nothing changed.
		/// </summary>
		private bool m_lastRegistered;
		private String m_lastOwnerName;
		private String m_lastSn;
		#endregion

		#region Public Methods
		public FRegistration()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The mode buttons are set before RegistrationTypeChanged runs, so their enabled state
		/// matches the selected type. DisableTrial runs last, so it overrides the earlier choices.
		/// </summary>
		public void Init(String ownerName, String sn, ISetting settings, string name, 
            ICollection<IModuleFactory> factories, RegistrationCore reg, bool firstRun, bool disableTrial)
		{
			m_lastOwnerName = ownerName;
			m_lastSn = sn;
			m_lastRegistered = reg.IsRegistred();
			OwnerName = ownerName;
			SerialNumber = sn;
			m_firstRun = firstRun;
			m_settings = settings;
			m_reg = reg;
			m_factories = factories;
			
			Text = String.Format(ResourceTexts.reg_caption, name);

			// Trial mode choice applies only to RegistrationEvsanex; other registrations hide both
			// mode buttons.
			rbModeEditor.Visible = m_reg is RegistrationEvsanex;
			rbModeViewer.Visible = m_reg is RegistrationEvsanex;

			if (m_reg is RegistrationEvsanex && m_settings != null)
			{
				// A missing setting defaults to "ed", which selects editor. Any other stored value
				// selects viewer. m_trialAsEditor keeps this starting mode so BtnOkClicked can
				// tell whether the user changed it.
				rbModeEditor.Checked = m_settings.GetString("", "EvaluationMode", "ed").Equals("ed");
				m_trialAsEditor = rbModeEditor.Checked;
				rbModeViewer.Checked = !rbModeEditor.Checked;
			}
			RegistrationTypeChanged();
			InitModules();
			if (disableTrial)
			{
				DisableTrial();
			}

		}

		/// <summary>
		/// Row 0 reuses the controls placed by the designer, and each further module gets a new
		/// row. The removal loop first disposes every row after the first, so calling this again
		/// after a module registers rebuilds the list without duplicates. For example, with three
		/// registrable modules, the second gets row 1 (RowStyles count 2) and the third gets row 2.
		/// </summary>
		private void InitModules()
		{
			bool hasModConReg = false;
			if (m_factories != null)
			{
				int i = 0;
				tblModules.SuspendLayout();
				while (tblModules.RowStyles.Count > 1)
				{
					for (int j = 0; j < tblModules.ColumnStyles.Count; j++)
					{
						Control control = tblModules.GetControlFromPosition(j, tblModules.RowStyles.Count - 1);
						if (control != null)
						{
							tblModules.Controls.Remove(control);
							control.Dispose();
						}
					}
					tblModules.RowStyles.RemoveAt(tblModules.RowStyles.Count - 1);
				}
				foreach (IModuleFactory module in m_factories)
				{
					// Factories without a Registration get no row and do not advance i.
					if (module.Registration != null)
					{
						LabelControl lblName = lblModuleName;
						LabelControl lblStatus = lblModuleStatus;
						SimpleButton btnReg = btnRegModule;
						tblModules.RowCount = 0;
						if (i > 0)
						{
							tblModules.RowStyles.Add(new RowStyle(SizeType.AutoSize));
							tblModules.RowCount = tblModules.RowStyles.Count - 1;

							lblName = new LabelControl();
							lblName.Anchor = lblModuleName.Anchor;
							tblModules.Controls.Add(lblName, 0, tblModules.RowCount);

							lblStatus = new LabelControl();
							lblStatus.Anchor = lblModuleStatus.Anchor;
							lblStatus.Font = lblModuleStatus.Font;
							tblModules.Controls.Add(lblStatus, 1, tblModules.RowCount);

							btnReg = new SimpleButton();
							btnReg.Text = btnRegModule.Text;
							btnReg.Size = new Size(btnRegModule.Width, btnRegModule.Height);
							// Every added button shares the designer button's handler, and its Tag
							// tells the handler which module it belongs to.
							btnReg.Click += new EventHandler(btnRegModule_Click);
							tblModules.Controls.Add(btnReg, 2, tblModules.RowCount);
						}

						hasModConReg = true;

						lblName.Text = module.Name + ":";
						btnReg.Tag = module;
						lblStatus.Text = module.Registration.UIStatusDescription;

						i++;
					}
				}
				tblModules.ResumeLayout();
			}

			// The module group stays hidden when no factory has a Registration, and also when
			// m_factories is null.
			grpModules.Visible = hasModConReg;
		}

		/// <summary>
		/// Only modules whose Registration is a RegistrationModuleCore open a dialog. The rows are
		/// rebuilt only when that dialog returns true, which refreshes the status texts.
		/// </summary>
		private void btnRegModule_Click(object sender, EventArgs e)
		{
            IModuleFactory mf = (sender as Control).Tag as IModuleFactory;

            if (mf != null && mf.Registration is RegistrationModuleCore 
                && ((RegistrationModuleCore)mf.Registration).ShowRegistrationDialog(this, mf))
			{
				InitModules();
			}
		}

		/// <summary>
		/// When checking activation changes its state, CheckedChanged fires and
		/// RegistrationTypeChanged re-enables the name and serial fields.
		/// </summary>
		private void DisableTrial()
		{
			rbReg30.Enabled = false;
			rbRegAtivation.Checked = true;
		}

		#endregion

		#region Public Properties

		public ERegistrationType RegistrationType
		{
			get { return rbRegAtivation.Checked ? ERegistrationType.Activate : ERegistrationType.Trial; }
		}

		/// <summary>
		/// Both getters trim the text, so the comparisons and registration calls in BtnOkClicked
		/// ignore surrounding spaces.
		/// </summary>
		public String OwnerName
		{
			get { return elName2.Text.Trim(); }
			private set { elName2.Text = value; }
		}
		public String SerialNumber
		{
			get { return elSN2.Text.Trim(); }
			private set { elSN2.Text = value; }

		}

		#endregion

		protected override void BtnOkClicked()
		{
			// if not changed don't to anything
			if (m_lastRegistered && m_lastOwnerName.Equals(OwnerName)
					&& m_lastSn.Equals(SerialNumber))
			{
				return;
			}

			if (rbRegAtivation.Checked)
			{
                // A failed check shows an error and sets DialogResult to None, so the user can
                // correct the input without reopening the dialog.
                if (!m_reg.IsValid(OwnerName, SerialNumber))
                {
                    Messages.ShowError(this, Text, ResourceTexts.reg_error_1);
                    DialogResult = DialogResult.None;
                    return;
                }

                try
                {
                    m_reg.Register(OwnerName, SerialNumber);
                }
                catch (RegistrationException)
                {
                    Messages.ShowInfo(this, Text, ResourceTexts.reg_error_3);
                    DialogResult = DialogResult.None;
                    return;
                }

                Messages.ShowInfo(this, Text, ResourceTexts.reg_msg_5);				
			}
			else
			{
				// The trial mode is only stored for RegistrationEvsanex when settings were
				// supplied. It is written as "ed" or "vw", which is the pair Init reads back.
				if (m_reg is RegistrationEvsanex && m_settings != null)
				{
					// The notice appears only when the mode differs from the one the dialog opened
					// with, and never on first run.
					if (m_trialAsEditor != rbModeEditor.Checked && !m_firstRun)
					{
						MessageBox.Show(this, Properties.ResourceText.msg_1, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					m_settings.SetValue("", "EvaluationMode", rbModeEditor.Checked ? "ed" : "vw");
				}
			}
		}

		private void rbtnRegAtivation_CheckedChanged(object sender, EventArgs e)
		{
			RegistrationTypeChanged();
		}

		/// <summary>
		/// Both the activation and trial buttons are wired to this through the same handler. The
		/// name and serial fields are enabled only for activation, and the mode buttons only for
		/// trial.
		/// </summary>
		private void RegistrationTypeChanged()
		{
			elName2.Enabled = rbRegAtivation.Checked;
			elSN2.Enabled = rbRegAtivation.Checked;
			rbModeEditor.Enabled = rbReg30.Checked;
			rbModeViewer.Enabled = rbReg30.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRegistration));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpModules = new DevExpress.XtraEditors.GroupControl();
			this.tblModules = new System.Windows.Forms.TableLayoutPanel();
			this.lblModuleStatus = new DevExpress.XtraEditors.LabelControl();
			this.lblModuleName = new DevExpress.XtraEditors.LabelControl();
			this.btnRegModule = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.elName2 = new DevExpress.XtraEditors.TextEdit();
			this.elSN2 = new DevExpress.XtraEditors.TextEdit();
			this.rbRegAtivation = new DevExpress.XtraEditors.CheckEdit();
			this.rbReg30 = new DevExpress.XtraEditors.CheckEdit();
			this.rbModeEditor = new DevExpress.XtraEditors.CheckEdit();
			this.rbModeViewer = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.grpModules)).BeginInit();
			this.grpModules.SuspendLayout();
			this.tblModules.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elName2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elSN2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbRegAtivation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReg30.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbModeEditor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbModeViewer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// grpModules
			// 
			resources.ApplyResources(this.grpModules, "grpModules");
			this.grpModules.Controls.Add(this.tblModules);
			this.grpModules.Name = "grpModules";
			// 
			// tblModules
			// 
			resources.ApplyResources(this.tblModules, "tblModules");
			this.tblModules.Controls.Add(this.lblModuleStatus, 0, 0);
			this.tblModules.Controls.Add(this.lblModuleName, 0, 0);
			this.tblModules.Controls.Add(this.btnRegModule, 2, 0);
			this.tblModules.Name = "tblModules";
			// 
			// lblModuleStatus
			// 
			resources.ApplyResources(this.lblModuleStatus, "lblModuleStatus");
			this.lblModuleStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblModuleStatus.Appearance.Options.UseFont = true;
			this.lblModuleStatus.Name = "lblModuleStatus";
			// 
			// lblModuleName
			// 
			resources.ApplyResources(this.lblModuleName, "lblModuleName");
			this.lblModuleName.Name = "lblModuleName";
			// 
			// btnRegModule
			// 
			resources.ApplyResources(this.btnRegModule, "btnRegModule");
			this.btnRegModule.Name = "btnRegModule";
			this.btnRegModule.Click += new System.EventHandler(this.btnRegModule_Click);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.pictureBox2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelControl2, 2, 4);
			this.tableLayoutPanel3.Controls.Add(this.labelControl3, 2, 5);
			this.tableLayoutPanel3.Controls.Add(this.elName2, 3, 4);
			this.tableLayoutPanel3.Controls.Add(this.elSN2, 3, 5);
			this.tableLayoutPanel3.Controls.Add(this.rbRegAtivation, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.rbReg30, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.rbModeEditor, 3, 1);
			this.tableLayoutPanel3.Controls.Add(this.rbModeViewer, 3, 2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::ValvaTo.Properties.Resources.keys;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.tableLayoutPanel3.SetRowSpan(this.pictureBox2, 4);
			this.pictureBox2.TabStop = false;
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// elName2
			// 
			resources.ApplyResources(this.elName2, "elName2");
			this.elName2.Name = "elName2";
			// 
			// elSN2
			// 
			resources.ApplyResources(this.elSN2, "elSN2");
			this.elSN2.Name = "elSN2";
			// 
			// rbRegAtivation
			// 
			resources.ApplyResources(this.rbRegAtivation, "rbRegAtivation");
			this.tableLayoutPanel3.SetColumnSpan(this.rbRegAtivation, 3);
			this.rbRegAtivation.Name = "rbRegAtivation";
			this.rbRegAtivation.Properties.AutoWidth = true;
			this.rbRegAtivation.Properties.Caption = resources.GetString("rbRegAtivation.Properties.Caption");
			this.rbRegAtivation.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.rbRegAtivation.Properties.RadioGroupIndex = 1;
			this.rbRegAtivation.TabStop = false;
			this.rbRegAtivation.CheckedChanged += new System.EventHandler(this.rbtnRegAtivation_CheckedChanged);
			// 
			// rbReg30
			// 
			resources.ApplyResources(this.rbReg30, "rbReg30");
			this.tableLayoutPanel3.SetColumnSpan(this.rbReg30, 3);
			this.rbReg30.Name = "rbReg30";
			this.rbReg30.Properties.AutoWidth = true;
			this.rbReg30.Properties.Caption = resources.GetString("rbReg30.Properties.Caption");
			this.rbReg30.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.rbReg30.Properties.RadioGroupIndex = 1;
			this.rbReg30.CheckedChanged += new System.EventHandler(this.rbtnRegAtivation_CheckedChanged);
			// 
			// rbModeEditor
			// 
			resources.ApplyResources(this.rbModeEditor, "rbModeEditor");
			this.tableLayoutPanel3.SetColumnSpan(this.rbModeEditor, 3);
			this.rbModeEditor.Name = "rbModeEditor";
			this.rbModeEditor.Properties.AutoWidth = true;
			this.rbModeEditor.Properties.Caption = resources.GetString("rbModeEditor.Properties.Caption");
			this.rbModeEditor.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.rbModeEditor.Properties.RadioGroupIndex = 2;
			// 
			// rbModeViewer
			// 
			resources.ApplyResources(this.rbModeViewer, "rbModeViewer");
			this.tableLayoutPanel3.SetColumnSpan(this.rbModeViewer, 3);
			this.rbModeViewer.Name = "rbModeViewer";
			this.rbModeViewer.Properties.AutoWidth = true;
			this.rbModeViewer.Properties.Caption = resources.GetString("rbModeViewer.Properties.Caption");
			this.rbModeViewer.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.rbModeViewer.Properties.RadioGroupIndex = 2;
			this.rbModeViewer.TabStop = false;
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Controls.Add(this.tableLayoutPanel3);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.ShowCaption = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.grpModules, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// $this
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "FRegistration";
			this.TopMost = true;
			this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
			((System.ComponentModel.ISupportInitialize)(this.grpModules)).EndInit();
			this.grpModules.ResumeLayout(false);
			this.grpModules.PerformLayout();
			this.tblModules.ResumeLayout(false);
			this.tblModules.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elName2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elSN2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbRegAtivation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbReg30.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbModeEditor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbModeViewer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private DevExpress.XtraEditors.GroupControl grpModules;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private LabelControl labelControl2;
		private LabelControl labelControl3;
		private TextEdit elName2;
		private TextEdit elSN2;
		/// <summary>
		/// These two share radio group 1, so exactly one registration type is checked. rbModeEditor
		/// and rbModeViewer share group 2.
		/// </summary>
		private CheckEdit rbRegAtivation;
		private CheckEdit rbReg30;
		private System.Windows.Forms.TableLayoutPanel tblModules;
		private LabelControl lblModuleName;
		private SimpleButton btnRegModule;
		private LabelControl lblModuleStatus;
		private CheckEdit rbModeEditor;
		private CheckEdit rbModeViewer;

		
	}
}
