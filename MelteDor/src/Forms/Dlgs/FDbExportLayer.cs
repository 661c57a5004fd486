/*
 * Runs a three-page wizard that either exports a map layer's features into a database table or
 * prepares a table to be opened as a new layer. The caller constructs the dialog, optionally calls
 * ModeOpenLayer, then calls Init, shows the dialog and reads NewLayer. All database work happens
 * in the page-changing handler on forward steps. Leaving the database page builds and connects
 * m_dbManager. Leaving the table page checks the table name, sets the provider's table name, and
 * then exports, creates or prepares the table. The finish handler turns that same manager's
 * provider into the new layer, so every later step depends on the database page having been passed
 * forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataProvider;
using GisRenderer.Layer;

namespace MelteDor.Forms.Dlgs
{
	public class FDbExportLayer : ValvaTo.Forms.FDlgBase
	{
		#region Fields
		/// <summary>
		/// Assigned only when moving forward from the database page; until then it is null.
		/// ExistsTable, the details link and the finish handler all use it and rely on the wizard's
		/// page order.
		/// </summary>
		private IDbManager m_dbManager;
		/// <summary>
		/// Source layer given to Init; may be null, and both export and settings copying test for
		/// that.
		/// </summary>
		private ILayer m_layer;
		/// <summary>
		/// False unless ModeOpenLayer was called; switches the table step from exporting to
		/// creating or preparing the table.
		/// </summary>
		private bool m_modeOpenLayer;
		/// <summary>
		/// Result exposed through NewLayer; stays null unless the wizard finishes with the open
		/// option checked.
		/// </summary>
		private ILayer m_newLayer;
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraWizard.WizardControl wizCtrl;
		private DevExpress.XtraWizard.WelcomeWizardPage wizPgDatabase;
		private DevExpress.XtraWizard.WizardPage wizPgTable;
		private DevExpress.XtraWizard.CompletionWizardPage wizPgFinish;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.ComboBoxEdit cbDbType;
		private DevExpress.XtraEditors.TextEdit elServer;
		private DevExpress.XtraEditors.TextEdit elUser;
		private DevExpress.XtraEditors.TextEdit elPassword;
		private DevExpress.XtraEditors.TextEdit elExistingDb;
		private DevExpress.XtraEditors.TextEdit elNewDb;
		private DevExpress.XtraEditors.CheckEdit chbDbNew;
		private DevExpress.XtraEditors.CheckEdit chbDbExisting;
		private DevExpress.XtraEditors.CheckEdit chbTableNew;
		private DevExpress.XtraEditors.CheckEdit chbTableExisting;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.ComboBoxEdit cbTable;
		private DevExpress.XtraEditors.TextEdit elNewTable;
		private DevExpress.XtraEditors.CheckEdit chbOpenLayer;
		private DevExpress.XtraEditors.LabelControl lblFinishText;
		private DevExpress.XtraEditors.CheckEdit chbClearTable;
		private DevExpress.XtraEditors.TextEdit elLayerName;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.ComboBoxEdit cbLayerType;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TextEdit elParams;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TextEdit elPort;
		private DevExpress.XtraEditors.HyperLinkEdit lnDetails;
		#endregion

		public FDbExportLayer()
		{
			InitializeComponent();

			// Set after InitializeComponent so the wired CheckedChanged handlers run and enable
			// the editors that match these defaults. Each pair is a radio group, so checking one
			// unchecks the other.
			chbDbExisting.Checked = true;
			chbTableNew.Checked = true;

			// Items keep the factory's order, and the first one becomes the default database type.
			foreach (string code in DbDataProviderFactory.This.GetProviders())
			{
				cbDbType.Properties.Items.Add(code);
			}
			if (cbDbType.Properties.Items.Count > 0)
			{
				cbDbType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Must be called before Init, because Init reads m_modeOpenLayer to choose the title and
		/// whether the clear-table option is shown. It forces opening a layer and hides the choice.
		/// </summary>
		public void ModeOpenLayer()
		{
			m_modeOpenLayer = true;

			wizCtrl.Text = Properties.ResourceTexts.dbLayer_open_title;
			chbOpenLayer.Checked = true;
			chbOpenLayer.Visible = false;
			lblFinishText.Text = Properties.ResourceTexts.dbLayer_finish_text;
		}

		/// <summary>
		/// Stores the source layer and fills the layer type list; the layer may be null, in which
		/// case the first type is selected.
		/// </summary>
		public void Init(ILayer layer)
		{
			m_layer = layer;
			if (!m_modeOpenLayer)
			{
				// The resource text is used as a format string; a null layer fills its placeholder
				// with an empty string.
				wizCtrl.Text = string.Format(Properties.ResourceTexts.dbLayer_wiz_title, layer == null ? string.Empty : layer.Name);
			}
			// Clearing a target table only applies when exporting, so the option is hidden in open
			// mode.
			chbClearTable.Visible = !m_modeOpenLayer;

			// Runs after m_layer is stored because InitLayerType preselects the source layer's
			// type from it.
			InitLayerType();
		}

		private void chbDbExisting_CheckedChanged(object sender, EventArgs e)
		{
			SelectedDbTypeChanged();
		}

		private void chbDbNew_CheckedChanged(object sender, EventArgs e)
		{
			SelectedDbTypeChanged();
		}

		/// <summary>
		/// Both radio handlers call this, and it reads both check states, so the result is the same
		/// whichever handler fires first when the selection flips.
		/// </summary>
		private void SelectedDbTypeChanged()
		{
			elExistingDb.Enabled = chbDbExisting.Checked;
			elNewDb.Enabled = chbDbNew.Checked;
		}

		private void chbTableExisting_CheckedChanged(object sender, EventArgs e)
		{
			SelectedTableTypeChanged();
		}

		private void chbTableNew_CheckedChanged(object sender, EventArgs e)
		{
			SelectedTableTypeChanged();
		}

		/// <summary>
		/// The clear-table option follows the existing-table choice, since a new table has nothing
		/// to clear.
		/// </summary>
		private void SelectedTableTypeChanged()
		{
			cbTable.Enabled = chbTableExisting.Checked;
			elNewTable.Enabled = chbTableNew.Checked;
			chbClearTable.Enabled = chbTableExisting.Checked;
		}

		private string DatabaseCode
		{
			// Throws if no provider is registered, since SelectedItem is then null.
			get { return cbDbType.SelectedItem.ToString(); }
		}

		private string TableName
		{
			// Returns the raw text of whichever table choice is active, without trimming.
			get { return chbTableNew.Checked ? elNewTable.Text : cbTable.Text; }
		}

		/// <summary>
		/// Runs before the page switches; setting e.Cancel keeps the user on the current page.
		/// Moving backward skips every check and leaves earlier results, such as a created
		/// database, in place.
		/// </summary>
		private void wizCtrl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				#region wizPgDatabase
				if (e.PrevPage == wizPgDatabase)
				{
					// A fresh manager is fetched on every forward step from the database page, so
					// going back and changing the type or login never reuses the old connection
					// data.
					m_dbManager = DbDataProviderFactory.This.GetManager(DatabaseCode);

					// Decides which of the two database name fields is passed to the connection
					// data and whether a database is created.
					bool isNewDb = chbDbNew.Checked;
					int val;
					int port = 0;
					// An empty or non-numeric port becomes 0, which is passed on unchanged to
					// SetConnectionData.
					if (!string.IsNullOrEmpty(elPort.Text) && int.TryParse(elPort.Text, out val))
					{
						port = val;
					}
					try
					{
						// Argument order is server, port, database name, user, password and extra
						// parameters; for example a port text of "3306" arrives here as 3306.
						m_dbManager.SetConnectionData(
						    elServer.Text, port, isNewDb ? elNewDb.Text : elExistingDb.Text, elUser.Text, elPassword.Text, elParams.Text);
					}
					catch (Exception x)
					{
						// A missing file while connecting to MySql gets a dedicated message
						// instead of the raw exception text; every other failure shows the
						// exception message and keeps the user on the database page.
						if (x is System.IO.FileNotFoundException && DatabaseCode == "MySql")
						{
							Tools.Messages.ShowError(this, Properties.ResourceTexts.dbLayer_err_msg_7);
						}
						else
						{
							Tools.Messages.ShowError(this, x.Message);
						}
						e.Cancel = true;
						return;
					}

					// A new database is created right away on this step, so going back and forward
					// again attempts creation a second time.
					if (isNewDb)
					{
						if (!m_dbManager.CanCreateDb)
						{
							Tools.Messages.ShowError(this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_1));
							e.Cancel = true;
							return;
						}
						else
						{
							try
							{
								m_dbManager.CreateDatabase();
								// A database created in this step has no tables yet, so the
								// existing-table choice is turned off.
								chbTableExisting.Enabled = false;
							}
							catch (Exception x)
							{
								Tools.Messages.ShowError(
									this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_2, x.Message));
								e.Cancel = true;
							}
						}
					}
					else
					{
						// For an existing database the connection is tested first, and the table
						// list is read only if that test passes.
						try
						{
							if (m_dbManager.CheckConnection())
							{
								// Cleared first so tables from a previously visited database do
								// not stay in the list.
								cbTable.Properties.Items.Clear();
								foreach (string name in m_dbManager.GetTableList())
								{
									cbTable.Properties.Items.Add(name);
								}
								if (cbTable.Properties.Items.Count > 0)
								{
									cbTable.SelectedIndex = 0;
								}
								// The existing-table choice is enabled only when the connection
								// check succeeded and returned at least one table; if
								// CheckConnection returns false the list and the choice keep their
								// previous state.
								chbTableExisting.Enabled = cbTable.Properties.Items.Count > 0;
							}
						}
						catch (Exception x)
						{
							Tools.Messages.ShowError(this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_3, x.Message));
							e.Cancel = true;
						}
					}
				}
				#endregion

				#region wizPgTable
				// Leaving the table page is the step that writes to the database, either by
				// exporting or by creating or preparing the table.
				if (e.PrevPage == wizPgTable)
				{
					// A blank or whitespace-only name cancels the step; the existence check below
					// looks up the untrimmed text through TableName.
					if (chbTableNew.Checked && string.IsNullOrEmpty(elNewTable.Text.Trim()))
					{
						elNewTable.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
						e.Cancel = true;
						return;
					}

					// Uses the manager built on the database page, so this check queries the
					// database chosen there.
					if (chbTableNew.Checked && m_dbManager.ExistsTable(TableName))
					{
						elNewTable.ErrorText = Properties.ResourceTexts.dbLayer_err_msg_6;
						e.Cancel = true;
						return;
					}

					// The provider must carry the chosen table name before Export, CreateTable or
					// PrepareColumns run, and the finish step sets it again when a layer is
					// opened.
					m_dbManager.Provider.TableName = TableName;

					// Export mode copies the source layer's features; open mode only creates or
					// prepares the table so a layer can read it later.
					if (!m_modeOpenLayer)
					{
						try
						{
							// The wait dialog is shown before the export starts, because the
							// export may take a while on large layers.
							Tools.DlgWaitWrapper.Show(Properties.ResourceTexts.dbLayer_wait_text, Properties.ResourceTexts.please_wait);
							// A null source layer passes a null table to Export.
							m_dbManager.Export(
							    m_layer == null ? null : m_layer.DataProvider.GetFullFeatureDataTable(),
							    TableName, chbClearTable.Checked);
							// The wait dialog is closed on both the success and failure paths so
							// it never stays on screen after an error.
							Tools.DlgWaitWrapper.Close();
						}
						catch (Exception x)
						{
							Tools.DlgWaitWrapper.Close();
							Tools.Messages.ShowError(
								this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_4, x.Message));
							e.Cancel = true;
						}
					}
					else
					{
						if (chbTableNew.Checked)
						{
							try
							{
								// In open mode a new table is created empty, with no features
								// copied into it.
								m_dbManager.CreateTable(elNewTable.Text.Trim());
							}
							catch (Exception x)
							{
								Tools.DlgWaitWrapper.Close();
								Tools.Messages.ShowError(
									this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_5, x.Message));
								e.Cancel = true;
							}
						}
						else
						{
							try
							{
								// In open mode an existing table is prepared for use as a layer
								// source instead of being filled with data.
								m_dbManager.PrepareColumns(TableName);
							}
							catch (Exception x)
							{
								Tools.Messages.ShowError(
									this, string.Format(Properties.ResourceTexts.dbLayer_err_msg_5, x.Message));
								e.Cancel = true;
							}
						}
					}

					// The proposed layer name defaults to the table name, after the table step has
					// passed.
					elLayerName.Text = TableName;
				}
				#endregion
			}
		}

		/// <summary>
		/// Read by the caller after the dialog closes; null when opening was not requested.
		/// </summary>
		public ILayer NewLayer
		{
			get { return m_newLayer; }
		}

		/// <summary>
		/// Builds the new layer only when opening was requested; NewLayer stays null otherwise. An
		/// empty layer name cancels closing the wizard.
		/// </summary>
		private void wizCtrl_FinishClick(object sender, CancelEventArgs e)
		{
			// Setting e.Cancel here keeps the wizard open on the finish page.
			if (chbOpenLayer.Checked)
			{
				if (string.IsNullOrEmpty(elLayerName.Text.Trim()))
				{
					elLayerName.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
					e.Cancel = true;
					return;
				}
				m_newLayer = new VectorLayer();
				// The combo always holds CbLayerType items and one is always selected by
				// InitLayerType.
				m_newLayer.LayerType = (cbLayerType.SelectedItem as CbLayerType).Type;
				// The layer type must be set before this block, because GetGeometryType below
				// reads it; for example Line gives the provider 1002.
				m_newLayer.Name = elLayerName.Text.Trim();

				IDbDataProvider dataprovider = m_dbManager.Provider;
				dataprovider.GeometryType = GetGeometryType(m_newLayer.LayerType);
				dataprovider.TableName = TableName;

				// The same provider instance held by the manager becomes the layer's data source,
				// so settings made on it earlier carry over.
				m_newLayer.DataProvider = (IDataProvider)dataprovider;

				// Map and display settings are copied only when exporting from an existing layer.
				if (!m_modeOpenLayer && m_layer != null)
				{
					// Map is assigned before CopySettingsTo runs, so the copy happens on a layer
					// that already belongs to the source's map.
					m_newLayer.Map = m_layer.Map;
					m_layer.CopySettingsTo(m_newLayer);
				}
			}
		}

		/// <summary>
		/// Maps the three supported layer types to the geometry codes the provider expects; any
		/// other type yields 0.
		/// </summary>
		private static short GetGeometryType(LayerType type)
		{
			if (type == LayerType.Point)
			{
				return 1001;
			}
			else if (type == LayerType.Line)
			{
				return 1002;
			}
			else if (type == LayerType.Polygon)
			{
				return 1003;
			}
			return 0;
		}

		/// <summary>
		/// ModeOpenLayer sets this box to checked, which fires this handler, so the name and type
		/// editors stay enabled even though the box itself is hidden.
		/// </summary>
		private void chbOpenLayer_CheckedChanged(object sender, EventArgs e)
		{
			elLayerName.Enabled = chbOpenLayer.Checked;
			cbLayerType.Enabled = chbOpenLayer.Checked;
		}

		private void InitLayerType()
		{
			// Cleared so that calling Init more than once does not add duplicate entries.
			cbLayerType.Properties.Items.Clear();

			// The order Point, Line, Polygon means the fallback at index 0 is Point.
			cbLayerType.Properties.Items.Add(new CbLayerType(LayerType.Point, Properties.ResourceTexts.point));
			cbLayerType.Properties.Items.Add(new CbLayerType(LayerType.Line, Properties.ResourceTexts.line));
			cbLayerType.Properties.Items.Add(new CbLayerType(LayerType.Polygon, Properties.ResourceTexts.polygon));

			// Preselects the type of the source layer; if no item matches, the first entry is
			// used.
			if (m_layer != null)
			{
				foreach (CbLayerType item in cbLayerType.Properties.Items)
				{
					if (item.Type == m_layer.LayerType)
					{
						cbLayerType.SelectedItem = item;
						break;
					}
				}
			}
			if (cbLayerType.SelectedItem == null)
			{
				cbLayerType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Opens the column settings for the current table name with the shared manager. The link
		/// sits on the table page, so m_dbManager is already set whenever it can be clicked.
		/// </summary>
		private void lnDetails_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// For an existing table the columns are read first so the settings dialog can show
			// them.
			if (chbTableExisting.Checked)
			{
				m_dbManager.GetColumns(TableName);
			}
			// The using block disposes the settings dialog once its modal run ends.
			using (FDbSettings dlg = new FDbSettings())
			{
				dlg.Init(TableName, m_dbManager);
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Disposes the designer container together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the resource-stored editor settings shared by every text edit; each key is read
		/// as name + ".Properties." + setting, and a missing key fails on the cast.
		/// </summary>
		private static void ApplyTextEditResources(System.ComponentModel.ComponentResourceManager resources, DevExpress.XtraEditors.Repository.RepositoryItemTextEdit properties, string name)
		{
			// Keys are built from the control name, for example "elPort" leads to
			// "elPort.Properties.Mask.EditMask".
			string prefix = name + ".Properties.";
			properties.AutoHeight = (bool)resources.GetObject(prefix + "AutoHeight");
			properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject(prefix + "Mask.AutoComplete");
			properties.Mask.BeepOnError = (bool)resources.GetObject(prefix + "Mask.BeepOnError");
			properties.Mask.EditMask = resources.GetString(prefix + "Mask.EditMask");
			properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject(prefix + "Mask.IgnoreMaskBlank");
			properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject(prefix + "Mask.MaskType");
			properties.Mask.PlaceHolder = (char)resources.GetObject(prefix + "Mask.PlaceHolder");
			properties.Mask.SaveLiteral = (bool)resources.GetObject(prefix + "Mask.SaveLiteral");
			properties.Mask.ShowPlaceHolders = (bool)resources.GetObject(prefix + "Mask.ShowPlaceHolders");
			properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject(prefix + "Mask.UseMaskAsDisplayFormat");
			properties.NullValuePrompt = resources.GetString(prefix + "NullValuePrompt");
		}

		/// <summary>
		/// Uses the same key scheme as the text edits, but covers the check-edit caption and its
		/// display values.
		/// </summary>
		private static void ApplyCheckEditResources(System.ComponentModel.ComponentResourceManager resources, DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit properties, string name)
		{
			string prefix = name + ".Properties.";
			properties.AutoHeight = (bool)resources.GetObject(prefix + "AutoHeight");
			properties.Caption = resources.GetString(prefix + "Caption");
			properties.DisplayValueChecked = resources.GetString(prefix + "DisplayValueChecked");
			properties.DisplayValueGrayed = resources.GetString(prefix + "DisplayValueGrayed");
			properties.DisplayValueUnchecked = resources.GetString(prefix + "DisplayValueUnchecked");
		}

		/// <summary>
		/// Each combo gets one button whose kind is read from the resources under the same
		/// name-based key.
		/// </summary>
		private static void ApplyComboBoxResources(System.ComponentModel.ComponentResourceManager resources, DevExpress.XtraEditors.Repository.RepositoryItemComboBox properties, string name)
		{
			string prefix = name + ".Properties.";
			properties.AutoHeight = (bool)resources.GetObject(prefix + "AutoHeight");
			properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject(prefix + "Buttons"))});
			properties.NullValuePrompt = resources.GetString(prefix + "NullValuePrompt");
			// Combo boxes are pick-only; typed text is not allowed.
			properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		}

		/// <summary>
		/// Creates every control and places it on the three wizard pages. Their order in the
		/// wizard's page list, which is database, table and finish, is the order the page-changing
		/// handler relies on. Properties are set between BeginInit/SuspendLayout and
		/// EndInit/ResumeLayout so they apply as one batch. The wizard, radio, open-layer and link
		/// events are wired to this class's handlers. The two pairs of radio check edits use
		/// separate group indexes, 0 for the database choice and 1 for the table choice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDbExportLayer));
			wizCtrl = new DevExpress.XtraWizard.WizardControl();
			wizPgDatabase = new DevExpress.XtraWizard.WelcomeWizardPage();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			elPort = new DevExpress.XtraEditors.TextEdit();
			labelControl9 = new DevExpress.XtraEditors.LabelControl();
			chbDbNew = new DevExpress.XtraEditors.CheckEdit();
			chbDbExisting = new DevExpress.XtraEditors.CheckEdit();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			cbDbType = new DevExpress.XtraEditors.ComboBoxEdit();
			elServer = new DevExpress.XtraEditors.TextEdit();
			elExistingDb = new DevExpress.XtraEditors.TextEdit();
			elNewDb = new DevExpress.XtraEditors.TextEdit();
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			elUser = new DevExpress.XtraEditors.TextEdit();
			elPassword = new DevExpress.XtraEditors.TextEdit();
			labelControl8 = new DevExpress.XtraEditors.LabelControl();
			elParams = new DevExpress.XtraEditors.TextEdit();
			wizPgTable = new DevExpress.XtraWizard.WizardPage();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			chbTableExisting = new DevExpress.XtraEditors.CheckEdit();
			chbTableNew = new DevExpress.XtraEditors.CheckEdit();
			cbTable = new DevExpress.XtraEditors.ComboBoxEdit();
			elNewTable = new DevExpress.XtraEditors.TextEdit();
			chbClearTable = new DevExpress.XtraEditors.CheckEdit();
			lnDetails = new DevExpress.XtraEditors.HyperLinkEdit();
			wizPgFinish = new DevExpress.XtraWizard.CompletionWizardPage();
			cbLayerType = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControl7 = new DevExpress.XtraEditors.LabelControl();
			elLayerName = new DevExpress.XtraEditors.TextEdit();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			chbOpenLayer = new DevExpress.XtraEditors.CheckEdit();
			lblFinishText = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)wizCtrl).BeginInit();
			wizCtrl.SuspendLayout();
			wizPgDatabase.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)elPort.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chbDbNew.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chbDbExisting.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbDbType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elServer.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elExistingDb.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elNewDb.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elUser.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elPassword.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elParams.Properties).BeginInit();
			wizPgTable.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chbTableExisting.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chbTableNew.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbTable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elNewTable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chbClearTable.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)lnDetails.Properties).BeginInit();
			wizPgFinish.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cbLayerType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)elLayerName.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chbOpenLayer.Properties).BeginInit();
			SuspendLayout();
			// 
			// wizCtrl
			// 
			resources.ApplyResources(wizCtrl, "wizCtrl");
			wizCtrl.Controls.Add(wizPgDatabase);
			wizCtrl.Controls.Add(wizPgTable);
			wizCtrl.Controls.Add(wizPgFinish);
			wizCtrl.Name = "wizCtrl";
			wizCtrl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				wizPgDatabase,
				wizPgTable,
				wizPgFinish});
			wizCtrl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			wizCtrl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(wizCtrl_SelectedPageChanging);
			wizCtrl.FinishClick += new System.ComponentModel.CancelEventHandler(wizCtrl_FinishClick);
			// 
			// wizPgDatabase
			// 
			resources.ApplyResources(wizPgDatabase, "wizPgDatabase");
			wizPgDatabase.Controls.Add(tableLayoutPanel1);
			wizPgDatabase.Name = "wizPgDatabase";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel1.Controls.Add(elPort, 1, 2);
			tableLayoutPanel1.Controls.Add(labelControl9, 0, 2);
			tableLayoutPanel1.Controls.Add(chbDbNew, 1, 7);
			tableLayoutPanel1.Controls.Add(chbDbExisting, 1, 6);
			tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
			tableLayoutPanel1.Controls.Add(labelControl4, 0, 1);
			tableLayoutPanel1.Controls.Add(labelControl5, 0, 6);
			tableLayoutPanel1.Controls.Add(cbDbType, 1, 0);
			tableLayoutPanel1.Controls.Add(elServer, 1, 1);
			tableLayoutPanel1.Controls.Add(elExistingDb, 2, 6);
			tableLayoutPanel1.Controls.Add(elNewDb, 2, 7);
			tableLayoutPanel1.Controls.Add(labelControl2, 0, 3);
			tableLayoutPanel1.Controls.Add(labelControl3, 0, 4);
			tableLayoutPanel1.Controls.Add(elUser, 1, 3);
			tableLayoutPanel1.Controls.Add(elPassword, 1, 4);
			tableLayoutPanel1.Controls.Add(labelControl8, 0, 5);
			tableLayoutPanel1.Controls.Add(elParams, 1, 5);
			tableLayoutPanel1.Font = null;
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// elPort
			// 
			resources.ApplyResources(elPort, "elPort");
			tableLayoutPanel1.SetColumnSpan(elPort, 2);
			elPort.EditValue = Properties.ResourceTexts.String1;
			elPort.Name = "elPort";
			elPort.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			ApplyTextEditResources(resources, elPort.Properties, "elPort");
			// 
			// labelControl9
			// 
			resources.ApplyResources(labelControl9, "labelControl9");
			labelControl9.Name = "labelControl9";
			// 
			// chbDbNew
			// 
			resources.ApplyResources(chbDbNew, "chbDbNew");
			chbDbNew.Name = "chbDbNew";
			ApplyCheckEditResources(resources, chbDbNew.Properties, "chbDbNew");
			chbDbNew.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			chbDbNew.Properties.RadioGroupIndex = 0;
			chbDbNew.TabStop = false;
			chbDbNew.CheckedChanged += new System.EventHandler(chbDbNew_CheckedChanged);
			// 
			// chbDbExisting
			// 
			resources.ApplyResources(chbDbExisting, "chbDbExisting");
			chbDbExisting.Name = "chbDbExisting";
			ApplyCheckEditResources(resources, chbDbExisting.Properties, "chbDbExisting");
			chbDbExisting.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			chbDbExisting.Properties.RadioGroupIndex = 0;
			chbDbExisting.TabStop = false;
			chbDbExisting.CheckedChanged += new System.EventHandler(chbDbExisting_CheckedChanged);
			// 
			// labelControl1
			// 
			resources.ApplyResources(labelControl1, "labelControl1");
			labelControl1.Name = "labelControl1";
			// 
			// labelControl4
			// 
			resources.ApplyResources(labelControl4, "labelControl4");
			labelControl4.Name = "labelControl4";
			// 
			// labelControl5
			// 
			resources.ApplyResources(labelControl5, "labelControl5");
			labelControl5.Name = "labelControl5";
			tableLayoutPanel1.SetRowSpan(labelControl5, 2);
			// 
			// cbDbType
			// 
			resources.ApplyResources(cbDbType, "cbDbType");
			tableLayoutPanel1.SetColumnSpan(cbDbType, 2);
			cbDbType.EditValue = null;
			cbDbType.Name = "cbDbType";
			ApplyComboBoxResources(resources, cbDbType.Properties, "cbDbType");
			// 
			// elServer
			// 
			resources.ApplyResources(elServer, "elServer");
			tableLayoutPanel1.SetColumnSpan(elServer, 2);
			elServer.Name = "elServer";
			ApplyTextEditResources(resources, elServer.Properties, "elServer");
			// 
			// elExistingDb
			// 
			resources.ApplyResources(elExistingDb, "elExistingDb");
			elExistingDb.EditValue = Properties.ResourceTexts.String1;
			elExistingDb.Name = "elExistingDb";
			ApplyTextEditResources(resources, elExistingDb.Properties, "elExistingDb");
			// 
			// elNewDb
			// 
			resources.ApplyResources(elNewDb, "elNewDb");
			elNewDb.EditValue = Properties.ResourceTexts.String1;
			elNewDb.Name = "elNewDb";
			ApplyTextEditResources(resources, elNewDb.Properties, "elNewDb");
			// 
			// labelControl2
			// 
			resources.ApplyResources(labelControl2, "labelControl2");
			labelControl2.Name = "labelControl2";
			// 
			// labelControl3
			// 
			resources.ApplyResources(labelControl3, "labelControl3");
			labelControl3.Name = "labelControl3";
			// 
			// elUser
			// 
			resources.ApplyResources(elUser, "elUser");
			tableLayoutPanel1.SetColumnSpan(elUser, 2);
			elUser.EditValue = Properties.ResourceTexts.String1;
			elUser.Name = "elUser";
			ApplyTextEditResources(resources, elUser.Properties, "elUser");
			// 
			// elPassword
			// 
			resources.ApplyResources(elPassword, "elPassword");
			tableLayoutPanel1.SetColumnSpan(elPassword, 2);
			elPassword.EditValue = Properties.ResourceTexts.String1;
			elPassword.Name = "elPassword";
			ApplyTextEditResources(resources, elPassword.Properties, "elPassword");
			elPassword.Properties.PasswordChar = '*';
			// 
			// labelControl8
			// 
			resources.ApplyResources(labelControl8, "labelControl8");
			labelControl8.Name = "labelControl8";
			// 
			// elParams
			// 
			resources.ApplyResources(elParams, "elParams");
			tableLayoutPanel1.SetColumnSpan(elParams, 2);
			elParams.EditValue = Properties.ResourceTexts.String1;
			elParams.Name = "elParams";
			ApplyTextEditResources(resources, elParams.Properties, "elParams");
			// 
			// wizPgTable
			// 
			resources.ApplyResources(wizPgTable, "wizPgTable");
			wizPgTable.Controls.Add(tableLayoutPanel2);
			wizPgTable.Name = "wizPgTable";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
			tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel2.Controls.Add(chbTableExisting, 0, 0);
			tableLayoutPanel2.Controls.Add(chbTableNew, 0, 4);
			tableLayoutPanel2.Controls.Add(cbTable, 0, 1);
			tableLayoutPanel2.Controls.Add(elNewTable, 0, 5);
			tableLayoutPanel2.Controls.Add(chbClearTable, 0, 2);
			tableLayoutPanel2.Controls.Add(lnDetails, 0, 7);
			tableLayoutPanel2.Font = null;
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// chbTableExisting
			// 
			resources.ApplyResources(chbTableExisting, "chbTableExisting");
			chbTableExisting.Name = "chbTableExisting";
			ApplyCheckEditResources(resources, chbTableExisting.Properties, "chbTableExisting");
			chbTableExisting.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			chbTableExisting.Properties.RadioGroupIndex = 1;
			chbTableExisting.TabStop = false;
			chbTableExisting.CheckedChanged += new System.EventHandler(chbTableExisting_CheckedChanged);
			// 
			// chbTableNew
			// 
			resources.ApplyResources(chbTableNew, "chbTableNew");
			chbTableNew.Name = "chbTableNew";
			ApplyCheckEditResources(resources, chbTableNew.Properties, "chbTableNew");
			chbTableNew.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			chbTableNew.Properties.RadioGroupIndex = 1;
			chbTableNew.TabStop = false;
			chbTableNew.CheckedChanged += new System.EventHandler(chbTableNew_CheckedChanged);
			// 
			// cbTable
			// 
			resources.ApplyResources(cbTable, "cbTable");
			cbTable.EditValue = null;
			cbTable.Name = "cbTable";
			ApplyComboBoxResources(resources, cbTable.Properties, "cbTable");
			// 
			// elNewTable
			// 
			resources.ApplyResources(elNewTable, "elNewTable");
			elNewTable.EditValue = null;
			elNewTable.Name = "elNewTable";
			ApplyTextEditResources(resources, elNewTable.Properties, "elNewTable");
			// 
			// chbClearTable
			// 
			resources.ApplyResources(chbClearTable, "chbClearTable");
			chbClearTable.Name = "chbClearTable";
			ApplyCheckEditResources(resources, chbClearTable.Properties, "chbClearTable");
			// 
			// lnDetails
			// 
			resources.ApplyResources(lnDetails, "lnDetails");
			lnDetails.Name = "lnDetails";
			lnDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			lnDetails.Properties.Caption = resources.GetString("lnDetails.Properties.Caption");
			ApplyTextEditResources(resources, lnDetails.Properties, "lnDetails");
			lnDetails.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(lnDetails_OpenLink);
			// 
			// wizPgFinish
			// 
			resources.ApplyResources(wizPgFinish, "wizPgFinish");
			wizPgFinish.Controls.Add(cbLayerType);
			wizPgFinish.Controls.Add(labelControl7);
			wizPgFinish.Controls.Add(elLayerName);
			wizPgFinish.Controls.Add(labelControl6);
			wizPgFinish.Controls.Add(chbOpenLayer);
			wizPgFinish.Controls.Add(lblFinishText);
			wizPgFinish.Name = "wizPgFinish";
			// 
			// cbLayerType
			// 
			resources.ApplyResources(cbLayerType, "cbLayerType");
			cbLayerType.EditValue = null;
			cbLayerType.Name = "cbLayerType";
			ApplyComboBoxResources(resources, cbLayerType.Properties, "cbLayerType");
			// 
			// labelControl7
			// 
			resources.ApplyResources(labelControl7, "labelControl7");
			labelControl7.Name = "labelControl7";
			// 
			// elLayerName
			// 
			resources.ApplyResources(elLayerName, "elLayerName");
			elLayerName.EditValue = null;
			elLayerName.Name = "elLayerName";
			ApplyTextEditResources(resources, elLayerName.Properties, "elLayerName");
			// 
			// labelControl6
			// 
			resources.ApplyResources(labelControl6, "labelControl6");
			labelControl6.Name = "labelControl6";
			// 
			// chbOpenLayer
			// 
			resources.ApplyResources(chbOpenLayer, "chbOpenLayer");
			chbOpenLayer.Name = "chbOpenLayer";
			ApplyCheckEditResources(resources, chbOpenLayer.Properties, "chbOpenLayer");
			chbOpenLayer.CheckedChanged += new System.EventHandler(chbOpenLayer_CheckedChanged);
			// 
			// lblFinishText
			// 
			resources.ApplyResources(lblFinishText, "lblFinishText");
			lblFinishText.Name = "lblFinishText";
			// 
			// FDbExportLayer
			// 
			Appearance.BackColor = System.Drawing.SystemColors.Control;
			Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(wizCtrl);
			Icon = null;
			Name = "FDbExportLayer";
			((System.ComponentModel.ISupportInitialize)wizCtrl).EndInit();
			wizCtrl.ResumeLayout(false);
			wizPgDatabase.ResumeLayout(false);
			wizPgDatabase.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)elPort.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chbDbNew.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chbDbExisting.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbDbType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elServer.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elExistingDb.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elNewDb.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elUser.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elPassword.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elParams.Properties).EndInit();
			wizPgTable.ResumeLayout(false);
			wizPgTable.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)chbTableExisting.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chbTableNew.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbTable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elNewTable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chbClearTable.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)lnDetails.Properties).EndInit();
			wizPgFinish.ResumeLayout(false);
			wizPgFinish.PerformLayout();
			((System.ComponentModel.ISupportInitialize)cbLayerType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)elLayerName.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chbOpenLayer.Properties).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Combo item pairing a layer type with its display text; ToString supplies the text shown
		/// in the list.
		/// </summary>
		private class CbLayerType
		{
			/// <summary>
			/// Compared against the source layer's type in InitLayerType and copied to the new
			/// layer on finish.
			/// </summary>
			public LayerType Type;
			public string Text;

			public CbLayerType(LayerType type, string text)
			{
				Type = type;
				Text = text;
			}

			/// <summary>
			/// The combo box shows each item through ToString, so this text is what the user sees
			/// in the list.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}
	}
}
