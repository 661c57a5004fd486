/*
 * A wizard dialog that takes a folder and file mask of raster images, analyses them, converts them
 * to a chosen pixel width and background colour in a working folder, and packs the result into a
 * .xod file. Next sets m_nextClick, and the page-validating handlers check inputs and run the
 * analysis only while it is true. Leaving the conversion and packing pages forward runs the
 * Convertor and Packer workers. Every worker runs through RunWorker inside a modal FProgress
 * dialog. State shared across pages lives in one WizardData instance, including the working
 * folder, source size, result path and the flag that arms the licence quota deduction. Field
 * values are loaded from settings in the constructor and saved on closing, which also deletes a
 * working folder the wizard generated itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValvaTo.Forms;
using ValvaTo.Tools;
using GisRenderer.Raster;
using ModuleXodConvertor.Properties;
using ModuleXodConvertor.Workers;
using VectorData.Geometry;

namespace ModuleXodConvertor.Forms.Dlgs
{
    public class FMainWiz : XtraForm
    {
		/// <summary>
		/// One instance lives as long as the form, so conversion, packing and CleanUp all see the
		/// same working folder and licence flag.
		/// </summary>
		private WizardData m_data = new WizardData();

        public FMainWiz()
        {
            // Controls must exist before LoadSetting fills them. The skin read from Session
            // replaces the "Black" skin that InitializeComponent assigns.
            InitializeComponent();
		    defLookAndFeel.LookAndFeel.SkinName = Session.This.SkinName;
		    // Setting the width here fires seSizeX_EditValueChanged, which returns at once because
		    // no layers are loaded yet.
		    LoadSetting();
		}	
		
		public void BringFormToFocus()
		{
			BringToFront();
			Focus();
			// Switching TopMost on and then off raises the window above other applications without
			// leaving it permanently on top.
			TopMost = true;
			TopMost = false;
		}
		
		/// <summary>
		/// Runs after the constructor, so it overrides the source folder restored from settings.
		/// </summary>
		public void InitSourceFolder(string folder)
		{
			elSourceFolder.Text = folder;
		}
		
		private void elSourceFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = ResourceTexts.text_1;
				dlg.ShowNewFolderButton = true;
				// The browser opens at the current trimmed path. Cancelling leaves the field
				// unchanged.
				dlg.SelectedPath = elSourceFolder.Text.Trim();
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					elSourceFolder.Text = dlg.SelectedPath;
				}
			}
		}

		/// <summary>
		/// elOutputFolder is read-only, so this button is the only way to change it. The chosen
		/// path is copied into m_data.TmpFolder when the conversion page validates, which makes
		/// IsOwnTmpFolder false.
		/// </summary>
		private void elOutputFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = ResourceTexts.text_2;
				dlg.ShowNewFolderButton = true;
				dlg.SelectedPath = elOutputFolder.Text.Trim();
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					elOutputFolder.Text = dlg.SelectedPath;
				}
			}
		}

		private void elOutputFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = "Xod file|*.xod";
				dlg.Title = ResourceTexts.text_3;
				dlg.CheckPathExists = true;
				// The chosen path is checked later, in pgPackingParameters_PageValidating, for
				// emptiness and for an existing file.
				dlg.FileName = elOutputFile.Text;

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					elOutputFile.Text = dlg.FileName;
				}
			}
		}				
		
        /// <summary>
        /// Returns the width/height aspect ratio of all loaded layers. The height spinner is
        /// derived from it.
        /// </summary>
        public double GetTotalAreaSizeRatio()
        {
            XBox xbox = Session.This.GetTotalEnvelope();

            IList<double> pics = new List<double>();
            IList<double> pixy = new List<double>();
            // Each layer is cast to RasterLayer by the foreach, so every entry in
            // Session.This.Layers must be one. List.Contains uses exact double equality, so two
            // pixel sizes differing only in the last digits count as distinct and select the
            // envelope-ratio branch.
            foreach (RasterLayer raster in Session.This.Layers)
            {
                if (!pics.Contains(raster.Data.Data.PixelMeterX))
                {
                    pics.Add(raster.Data.Data.PixelMeterX);
                }
                if (!pixy.Contains(raster.Data.Data.PixelMeterY))
                {
                    pixy.Add(raster.Data.Data.PixelMeterY);
                }
            }

            // When the layers use more than one pixel size, no single pixel grid applies, so the
            // plain map-unit width/height ratio of the total envelope is used instead.
            if (pics.Count > 1 || pixy.Count > 1)
            {
                return (xbox.Width) / (xbox.Height);
            }

            // With a single X and Y resolution the ratio is in pixels, not map units. For example,
            // a 2000 m by 1000 m envelope at 0.5 m and -0.5 m per pixel gives 4000 / 2000 = 2.
            // Math.Abs keeps a negative pixel size from flipping the sign. This path needs at
            // least one layer, because pics[0] is read.
            return xbox.Width / Math.Abs(pics[0]) / (xbox.Height / Math.Abs(pixy[0]));
        }
	    
		
		private void seSizeX_EditValueChanged(object sender, EventArgs e)
	    {
		    // The height is always derived from the width so the output keeps the aspect ratio,
		    // which is why seSizeY is read-only. For example, a width of 1000 with a ratio of 2
		    // gives a height of 500.
		    if (Session.This.Layers.Count == 0) return;
		    // The ratio is converted to decimal, so the division is done in decimal.
		    seSizeY.Value = seSizeX.Value / Convert.ToDecimal(GetTotalAreaSizeRatio());
	    }
	    
		private bool ActionAnalyze()
		{
			// The layer count shown comes from Session.This.Layers, not from the worker, so the
			// analysis is expected to fill the session's layer list.
			Analyzator worker = new Analyzator(elSourceFolder.Text.Trim(), elMask.Text.Trim());
			if (RunWorker(worker))
			{
				// The byte total is stored before the quota checks, so the same SourceFileSizeGb
				// value is shown, compared against the quota and later deducted by ActionPack. For
				// example, 3221225472 bytes shows as 3.
				m_data.SourceFileSize = worker.FilesSize;
				elImgCnt.Text = Session.This.Layers.Count.ToString();
				elImgSize.Text = worker.ImgSizes;
				elImgSizeGB.Text = m_data.SourceFileSizeGb.ToString();
				XBox xbox = Session.This.GetTotalEnvelope();
				// With no envelope the envelope fields keep their earlier text and the height is
				// not recalculated.
				if (xbox != null)
				{
					elEnvelope.Text = string.Format("{0}, {1}, {2}, {3}", xbox.Left, xbox.Top, xbox.Right, xbox.Bottom);
					elEnvelopePx.Text = worker.EnvelopePx;
					elEnvelopeRaster.Text = worker.EnvelopeRaster;

				    // This recomputes the height once analysis has loaded the layers, because the
				    // ratio depends on them. The width value loaded from settings fired this
				    // handler before any layers existed.
				    seSizeX_EditValueChanged(null, null);
				}
			    
				// A trial registration skips every quota check.
				if (Session.This.Registration.IsTrial())
				{
					return true;
				}

				// A remaining quota of -1 skips the size check. ActionPack deducts only when the
				// quota is >= 0, so -1 is never reduced.
				if (Session.This.Registration.RemainingGbSize == -1)
				{
					return true;
				}

				// The analysed size in GB is compared against the remaining quota. Failing here
				// keeps the wizard on the file page.
				if (Session.This.Registration.RemainingGbSize < m_data.SourceFileSizeGb)
				{
					Messages.ShowError(this, Text, string.Format(ResourceTexts.msg_2, m_data.SourceFileSizeGb, Session.This.Registration.RemainingGbSize));
					return false;
				}
				return true;
			}
			// A failed or cancelled analysis returns false without updating any displayed field.
			return false;
		}

		private bool ActionConvert()
		{
			// Sizes come from integer-only spinners, so the conversion to int does not lose a
			// fraction.
			Convertor worker = new Convertor(m_data.TmpFolder, Convert.ToInt32(seSizeX.Value), Convert.ToInt32(seSizeY.Value), colBg.Color );
			return RunWorker(worker);
		}

		private bool ActionPack()
		{
			// Quality comes from a spinner limited to 5..100 in steps of 5. The packer reads the
			// output folder field, which holds the conversion folder.
			Packer worker = new Packer(elOutputFolder.Text.Trim(), elOutputFile.Text.Trim(), Convert.ToInt64(seQuality.Value));
			if (RunWorker(worker))
			{
				// The quota is deducted at most once per source selection. SaveLicenseData is set
				// again only when SourceFolder or SourceMask changes, so repeating the pack for
				// the same files does not charge twice.
				if (m_data.SourceFileSizeGb > 0 && m_data.SaveLicenseData && !Session.This.IsTrial && Session.This.Registration.RemainingGbSize >= 0)
				{
                    // For example, a remaining quota of 10 and a source of 1.5 GB leaves 8.5.
                    Session.This.Registration.RemainingGbSize -= m_data.SourceFileSizeGb;
					Session.This.Registration.Save();
					// The registration is saved and then parsed again, so the in-memory values
					// match what was stored.
					Session.This.Registration.Parse();
					// Clearing the flag means a later pack of the same selection skips this block.
					m_data.SaveLicenseData = false;
				}
				return true;
			}
			return false;
		}
		
		private bool RunWorker(AbstractWorker worker)
		{
			using (FProgress dlg = new FProgress())
			{
				dlg.Init(worker);
				// Closing or cancelling the progress dialog counts as failure. An OK result still
				// fails if the worker reports an error.
				return (dlg.ShowDialog(this) == DialogResult.OK)?!worker.Error: false;
			}
		}
		
		/// <summary>
		/// Settings are stored under the form's Name. LoadSetting reads the same keys with the
		/// defaults *.tif, white, 92 and 1000.
		/// </summary>
		private void FMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The output folder and the height are not stored. The height is always derived from
			// the width and the loaded layers.
			Session.This.Settings.SetValue(Name, "SourceFolder", elSourceFolder.Text);
			Session.This.Settings.SetValue(Name, "Mask", elMask.Text);
			Session.This.Settings.SetValue(Name, "OutputFile", elOutputFile.Text);
			Session.This.Settings.SetValue(Name, "Color", colBg.Color.ToArgb());
			Session.This.Settings.SetValue(Name, "Quality", Convert.ToInt32(seQuality.Value));
			Session.This.Settings.SetValue(Name, "SizeX", Convert.ToInt32(seSizeX.Value));
			// Runs on every close, whether through Cancel, Finish or the window's close box.
			CleanUp();
		}	

		
		private void LoadSetting()
		{
			elSourceFolder.Text = Session.This.Settings.GetString(Name, "SourceFolder", "");
			elMask.Text = Session.This.Settings.GetString(Name, "Mask", "*.tif");
			elOutputFile.Text = Session.This.Settings.GetString(Name, "OutputFile", "");
			// The colour is stored as an ARGB integer, so alpha survives the round trip.
			colBg.Color = Color.FromArgb(Session.This.Settings.GetInt(Name, "Color", Color.White.ToArgb()));
		    seQuality.Value = Session.This.Settings.GetInt(Name, "Quality", 92);
		    // The width is assigned last, and its change handler recomputes the height only once
		    // layers exist.
		    seSizeX.Value = Session.This.Settings.GetInt(Name, "SizeX", 1000);
		}
		
		private void FMain_Load(object sender, EventArgs e)
		{

		}
		
		private void ctrlWiz_CancelClick(object sender, CancelEventArgs e)
		{
			// Both Cancel and Finish end in FormClosing, so settings are saved and the working
			// folder removed either way.
			Close();
		}
	    private void ctrlWiz_FinishClick(object sender, CancelEventArgs e)
	    {
		    Close();
	    }
	    
		/// <summary>
		/// Removes the temporary conversion folder and its contents on close. A folder the user
		/// picked with the browse button is left as it is. Delete errors are swallowed so closing
		/// never fails on them.
		/// </summary>
		private void CleanUp()
		{
			// If no folder was ever used, reading TmpFolder here generates a fresh random path
			// that does not exist yet, so nothing is deleted.
			if (m_data.IsOwnTmpFolder && Directory.Exists(m_data.TmpFolder))
			{
				try
				{
					Directory.Delete(m_data.TmpFolder, true);
				}
				catch (Exception ) { }
			}
		}
		
		private void ctrlWiz_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
		{
			if (e.Page == pgConversionParameters)
			{
				// The conversion output folder always shows the temporary folder, which the user
				// can only change through the browse button because the field is read-only.
				elOutputFolder.Text = m_data.TmpFolder;
			}
			
			if (e.Page == pgFinish)
			{
				// ResultFile is recorded before packing, so after a failed pack it may name a file
				// that was never written, and the size then shows as empty.
				if (File.Exists(m_data.ResultFile))
				{
					FileInfo info = new FileInfo(m_data.ResultFile);
					// Integer division truncates to whole megabytes, so a 1.9 MB file shows "1
					// MB".
					elSize.Text = (info.Length / (1024 * 1024)) + " MB";
				}
				else
				{
					elSize.Text = "";
				}
			}
	    }
	    
		private void ctrlWiz_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			// Going back never runs a worker, so earlier output stays in place.
			if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
			{
				// Conversion runs when leaving the parameters page going forward. A failure
				// cancels the page change, so the user stays to adjust the values.
				if (e.PrevPage == pgConversionParameters)
				{
					// Conversion runs on every forward pass from this page, so going back and
					// forward again converts once more into the same folder.
					if (!ActionConvert())
					{
						e.Cancel = true;
						return;
						
					}
				}
				
				if (e.PrevPage == pgPackingParameters)
				{
					// The result file is recorded before packing so the finish page can report its
					// size.
					m_data.ResultFile = elOutputFile.Text;
					if (!ActionPack())
					{
						e.Cancel = true;
						return;
					}
				}
			}
		}
		
		private void pgOpenFiles_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
		{
			// Validation and the analysis worker run only when Next was pressed. Pressing Back
			// leaves the page without checks.
			if ( m_nextClick	)
			{
				// The checks stop at the first failure, so only one field gets its error text per
				// attempt.
				if (string.IsNullOrEmpty(elSourceFolder.Text.Trim()))
				{
					elSourceFolder.ErrorText = ResourceTexts.msg_4;
					e.Valid = false;
				}
				else if (string.IsNullOrEmpty(elMask.Text.Trim()))
				{
					elMask.ErrorText = ResourceTexts.msg_5;
					e.Valid = false;
				}
				else if (!Directory.Exists(elSourceFolder.Text.Trim()))
				{
					elSourceFolder.ErrorText = ResourceTexts.msg_4;
					e.Valid = false;
				}
				
				// These are assigned even when a check above failed. Their setters mark the
				// licence data for deduction when the selection changes.
				m_data.SourceFolder = elSourceFolder.Text;
				m_data.SourceMask = elMask.Text;
				
				if (!ActionAnalyze())
				{
					// An invalid page keeps the wizard on the file-selection step.
					e.Valid = false;
				}
				
				// Zero loaded layers blocks the step even if the analysis itself succeeded.
				if (Session.This.Layers.Count == 0)
				{
					e.ErrorText = ResourceTexts.msg_3;
					e.Valid = false;
				}
			}
		}
		
		private void pgConversionParameters_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
		{
			if ( m_nextClick	)
			{
				// The field normally shows TmpFolder, which is never empty once read, so this
				// check only fails if the field is blank.
				if (string.IsNullOrEmpty(elOutputFolder.Text.Trim()))
				{
					elSourceFolder.ErrorText = ResourceTexts.msg_6;
					e.Valid = false;
				}
				
				// A generated path written back leaves IsOwnTmpFolder true. A browsed path
				// replaces it and turns it false.
				m_data.TmpFolder = elOutputFolder.Text;
			}
		}
		

		private void pgAnalyzeResult_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
		{
			
		}

		private void pgPackingParameters_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
		{
			if (m_nextClick	)
			{
				if (string.IsNullOrEmpty(elOutputFile.Text.Trim()))
				{
					elOutputFile.ErrorText = ResourceTexts.msg_7;
					e.Valid = false;
				}
				else if (File.Exists(elOutputFile.Text.Trim()) && XtraMessageBox.Show(this, string.Format(ResourceTexts.msg_8, elOutputFile.Text.Trim()), ResourceTexts.module_name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					e.Valid = false;
				}
				else
				{
					m_data.ResultFile = elOutputFile.Text.Trim();
				}
			}
		}
		
		/// <summary>
		/// Starts false and is switched only by the Next and Back buttons. Validation handlers act
		/// only while it is true.
		/// </summary>
		bool m_nextClick = false;
		
		private void ctrlWiz_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			m_nextClick = true;
		}
		
		private void ctrlWiz_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			m_nextClick = false;
		}			
		
		private void labelControl4_Click(object sender, EventArgs e)
		{
			
		}	

		/// <summary>
		/// Owns defLookAndFeel, which is created with this container and disposed with it in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ButtonEdit elSourceFolder;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ButtonEdit elOutputFolder;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit elImgSize;
		private DevExpress.XtraEditors.TextEdit elImgCnt;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit elEnvelope;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit elEnvelopePx;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit elEnvelopeRaster;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.SpinEdit seSizeY;
		private DevExpress.XtraEditors.SpinEdit seSizeX;
		private DevExpress.XtraEditors.TextEdit elMask;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.ButtonEdit elOutputFile;
		private DevExpress.XtraEditors.SpinEdit seQuality;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.ColorEdit colBg;
		private DevExpress.XtraWizard.WizardControl ctrlWiz;
		private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
		private DevExpress.XtraWizard.WizardPage pgOpenFiles;
		private DevExpress.XtraWizard.CompletionWizardPage pgFinish;
		private DevExpress.XtraWizard.WizardPage pgAnalyzeResult;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private DevExpress.XtraWizard.WizardPage pgConversionParameters;
		private DevExpress.XtraWizard.WizardPage pgPackingParameters;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.TextEdit elSize;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.TextEdit elImgSizeGB;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defLookAndFeel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout and event wiring. Pages.AddRange fixes the step order: welcome,
		/// open files, analysis result, conversion parameters, packing parameters, finish. The
		/// width spinner is limited to 100..10000 in steps of 500, and the height spinner is
		/// read-only with no limits set here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMainWiz));
			labelControl2 = new DevExpress.XtraEditors.LabelControl();
			labelControl1 = new DevExpress.XtraEditors.LabelControl();
			elSourceFolder = new DevExpress.XtraEditors.ButtonEdit();
			elOutputFolder = new DevExpress.XtraEditors.ButtonEdit();
			elMask = new DevExpress.XtraEditors.TextEdit();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			labelControl14 = new DevExpress.XtraEditors.LabelControl();
			seQuality = new DevExpress.XtraEditors.SpinEdit();
			labelControl8 = new DevExpress.XtraEditors.LabelControl();
			elOutputFile = new DevExpress.XtraEditors.ButtonEdit();
			tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			seSizeY = new DevExpress.XtraEditors.SpinEdit();
			seSizeX = new DevExpress.XtraEditors.SpinEdit();
			labelControl10 = new DevExpress.XtraEditors.LabelControl();
			labelControl11 = new DevExpress.XtraEditors.LabelControl();
			labelControl13 = new DevExpress.XtraEditors.LabelControl();
			colBg = new DevExpress.XtraEditors.ColorEdit();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			labelControl16 = new DevExpress.XtraEditors.LabelControl();
			labelControl7 = new DevExpress.XtraEditors.LabelControl();
			labelControl6 = new DevExpress.XtraEditors.LabelControl();
			labelControl5 = new DevExpress.XtraEditors.LabelControl();
			elImgCnt = new DevExpress.XtraEditors.TextEdit();
			labelControl3 = new DevExpress.XtraEditors.LabelControl();
			labelControl4 = new DevExpress.XtraEditors.LabelControl();
			elImgSize = new DevExpress.XtraEditors.TextEdit();
			elEnvelope = new DevExpress.XtraEditors.TextEdit();
			elEnvelopePx = new DevExpress.XtraEditors.TextEdit();
			elEnvelopeRaster = new DevExpress.XtraEditors.TextEdit();
			elImgSizeGB = new DevExpress.XtraEditors.TextEdit();
			ctrlWiz = new DevExpress.XtraWizard.WizardControl();
			pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
			labelControl9 = new DevExpress.XtraEditors.LabelControl();
			pgOpenFiles = new DevExpress.XtraWizard.WizardPage();
			tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			pgFinish = new DevExpress.XtraWizard.CompletionWizardPage();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			labelControl12 = new DevExpress.XtraEditors.LabelControl();
			labelControl15 = new DevExpress.XtraEditors.LabelControl();
			elSize = new DevExpress.XtraEditors.TextEdit();
			pgAnalyzeResult = new DevExpress.XtraWizard.WizardPage();
			pgConversionParameters = new DevExpress.XtraWizard.WizardPage();
			pgPackingParameters = new DevExpress.XtraWizard.WizardPage();
			defLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(components);
			((System.ComponentModel.ISupportInitialize)(elSourceFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elOutputFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elMask.Properties)).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(seQuality.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elOutputFile.Properties)).BeginInit();
			tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(seSizeY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(seSizeX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(colBg.Properties)).BeginInit();
			tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(elImgCnt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elImgSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelopePx.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelopeRaster.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(elImgSizeGB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ctrlWiz)).BeginInit();
			ctrlWiz.SuspendLayout();
			pgWelcome.SuspendLayout();
			pgOpenFiles.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			pgFinish.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(elSize.Properties)).BeginInit();
			pgAnalyzeResult.SuspendLayout();
			pgConversionParameters.SuspendLayout();
			pgPackingParameters.SuspendLayout();
			SuspendLayout();
			// 
			// labelControl2
			// 
			resources.ApplyResources(labelControl2, "labelControl2");
			labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			resources.ApplyResources(labelControl1, "labelControl1");
			labelControl1.Name = "labelControl1";
			// 
			// elSourceFolder
			// 
			resources.ApplyResources(elSourceFolder, "elSourceFolder");
			elSourceFolder.Name = "elSourceFolder";
			elSourceFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			elSourceFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(elSourceFolder_ButtonClick);
			// 
			// elOutputFolder
			// 
			resources.ApplyResources(elOutputFolder, "elOutputFolder");
			elOutputFolder.Name = "elOutputFolder";
			elOutputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			elOutputFolder.Properties.ReadOnly = true;
			elOutputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(elOutputFolder_ButtonClick);
			// 
			// elMask
			// 
			resources.ApplyResources(elMask, "elMask");
			elMask.Name = "elMask";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel1.Controls.Add(labelControl14, 0, 0);
			tableLayoutPanel1.Controls.Add(seQuality, 1, 0);
			tableLayoutPanel1.Controls.Add(labelControl8, 0, 1);
			tableLayoutPanel1.Controls.Add(elOutputFile, 1, 1);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelControl14
			// 
			resources.ApplyResources(labelControl14, "labelControl14");
			labelControl14.Name = "labelControl14";
			// 
			// seQuality
			// 
			resources.ApplyResources(seQuality, "seQuality");
			seQuality.Name = "seQuality";
			seQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			seQuality.Properties.Increment = new decimal(new int[] {5, 0, 0, 0});
			seQuality.Properties.IsFloatValue = false;
			seQuality.Properties.Mask.EditMask = resources.GetString("seQuality.Properties.Mask.EditMask");
			seQuality.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seQuality.Properties.Mask.UseMaskAsDisplayFormat")));
			seQuality.Properties.MaxValue = new decimal(new int[] {100, 0, 0, 0});
			seQuality.Properties.MinValue = new decimal(new int[] {5, 0, 0, 0});
			// 
			// labelControl8
			// 
			resources.ApplyResources(labelControl8, "labelControl8");
			labelControl8.Name = "labelControl8";
			// 
			// elOutputFile
			// 
			resources.ApplyResources(elOutputFile, "elOutputFile");
			elOutputFile.Name = "elOutputFile";
			elOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			elOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(elOutputFile_ButtonClick);
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
			tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel4.Controls.Add(labelControl2, 0, 0);
			tableLayoutPanel4.Controls.Add(seSizeY, 1, 2);
			tableLayoutPanel4.Controls.Add(seSizeX, 1, 1);
			tableLayoutPanel4.Controls.Add(labelControl10, 0, 2);
			tableLayoutPanel4.Controls.Add(labelControl11, 0, 1);
			tableLayoutPanel4.Controls.Add(elOutputFolder, 1, 0);
			tableLayoutPanel4.Controls.Add(labelControl13, 0, 3);
			tableLayoutPanel4.Controls.Add(colBg, 1, 3);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// seSizeY
			// 
			resources.ApplyResources(seSizeY, "seSizeY");
			seSizeY.Name = "seSizeY";
			seSizeY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			seSizeY.Properties.Increment = new decimal(new int[] {500, 0, 0, 0});
			seSizeY.Properties.IsFloatValue = false;
			seSizeY.Properties.Mask.EditMask = resources.GetString("seSizeY.Properties.Mask.EditMask");
			seSizeY.Properties.ReadOnly = true;
			// 
			// seSizeX
			// 
			resources.ApplyResources(seSizeX, "seSizeX");
			seSizeX.Name = "seSizeX";
			seSizeX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			seSizeX.Properties.Increment = new decimal(new int[] {500, 0, 0, 0});
			seSizeX.Properties.IsFloatValue = false;
			seSizeX.Properties.Mask.EditMask = resources.GetString("seSizeX.Properties.Mask.EditMask");
			seSizeX.Properties.MaxValue = new decimal(new int[] {10000, 0, 0, 0});
			seSizeX.Properties.MinValue = new decimal(new int[] {100, 0, 0, 0});
			seSizeX.EditValueChanged += new System.EventHandler(seSizeX_EditValueChanged);
			// 
			// labelControl10
			// 
			resources.ApplyResources(labelControl10, "labelControl10");
			labelControl10.Name = "labelControl10";
			// 
			// labelControl11
			// 
			resources.ApplyResources(labelControl11, "labelControl11");
			labelControl11.Name = "labelControl11";
			// 
			// labelControl13
			// 
			resources.ApplyResources(labelControl13, "labelControl13");
			labelControl13.Name = "labelControl13";
			// 
			// colBg
			// 
			resources.ApplyResources(colBg, "colBg");
			colBg.Name = "colBg";
			colBg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colBg.Properties.Buttons"))))});
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
			tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel3.Controls.Add(labelControl16, 0, 1);
			tableLayoutPanel3.Controls.Add(labelControl7, 0, 5);
			tableLayoutPanel3.Controls.Add(labelControl6, 0, 4);
			tableLayoutPanel3.Controls.Add(labelControl5, 0, 3);
			tableLayoutPanel3.Controls.Add(elImgCnt, 1, 2);
			tableLayoutPanel3.Controls.Add(labelControl3, 0, 2);
			tableLayoutPanel3.Controls.Add(labelControl4, 0, 0);
			tableLayoutPanel3.Controls.Add(elImgSize, 1, 0);
			tableLayoutPanel3.Controls.Add(elEnvelope, 1, 3);
			tableLayoutPanel3.Controls.Add(elEnvelopePx, 1, 4);
			tableLayoutPanel3.Controls.Add(elEnvelopeRaster, 1, 5);
			tableLayoutPanel3.Controls.Add(elImgSizeGB, 1, 1);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// labelControl16
			// 
			resources.ApplyResources(labelControl16, "labelControl16");
			labelControl16.Name = "labelControl16";
			// 
			// labelControl7
			// 
			resources.ApplyResources(labelControl7, "labelControl7");
			labelControl7.Name = "labelControl7";
			// 
			// labelControl6
			// 
			resources.ApplyResources(labelControl6, "labelControl6");
			labelControl6.Name = "labelControl6";
			// 
			// labelControl5
			// 
			resources.ApplyResources(labelControl5, "labelControl5");
			labelControl5.Name = "labelControl5";
			// 
			// elImgCnt
			// 
			resources.ApplyResources(elImgCnt, "elImgCnt");
			tableLayoutPanel3.SetColumnSpan(elImgCnt, 2);
			elImgCnt.Name = "elImgCnt";
			elImgCnt.Properties.ReadOnly = true;
			// 
			// labelControl3
			// 
			resources.ApplyResources(labelControl3, "labelControl3");
			labelControl3.Name = "labelControl3";
			// 
			// labelControl4
			// 
			resources.ApplyResources(labelControl4, "labelControl4");
			labelControl4.Name = "labelControl4";
			labelControl4.Click += new System.EventHandler(labelControl4_Click);
			// 
			// elImgSize
			// 
			resources.ApplyResources(elImgSize, "elImgSize");
			tableLayoutPanel3.SetColumnSpan(elImgSize, 2);
			elImgSize.Name = "elImgSize";
			elImgSize.Properties.ReadOnly = true;
			// 
			// elEnvelope
			// 
			resources.ApplyResources(elEnvelope, "elEnvelope");
			tableLayoutPanel3.SetColumnSpan(elEnvelope, 2);
			elEnvelope.Name = "elEnvelope";
			elEnvelope.Properties.ReadOnly = true;
			// 
			// elEnvelopePx
			// 
			resources.ApplyResources(elEnvelopePx, "elEnvelopePx");
			tableLayoutPanel3.SetColumnSpan(elEnvelopePx, 2);
			elEnvelopePx.Name = "elEnvelopePx";
			elEnvelopePx.Properties.ReadOnly = true;
			// 
			// elEnvelopeRaster
			// 
			resources.ApplyResources(elEnvelopeRaster, "elEnvelopeRaster");
			tableLayoutPanel3.SetColumnSpan(elEnvelopeRaster, 2);
			elEnvelopeRaster.Name = "elEnvelopeRaster";
			elEnvelopeRaster.Properties.ReadOnly = true;
			// 
			// elImgSizeGB
			// 
			resources.ApplyResources(elImgSizeGB, "elImgSizeGB");
			tableLayoutPanel3.SetColumnSpan(elImgSizeGB, 2);
			elImgSizeGB.Name = "elImgSizeGB";
			elImgSizeGB.Properties.ReadOnly = true;
			// 
			// ctrlWiz
			// 
			resources.ApplyResources(ctrlWiz, "ctrlWiz");
			ctrlWiz.Controls.Add(pgWelcome);
			ctrlWiz.Controls.Add(pgOpenFiles);
			ctrlWiz.Controls.Add(pgFinish);
			ctrlWiz.Controls.Add(pgAnalyzeResult);
			ctrlWiz.Controls.Add(pgConversionParameters);
			ctrlWiz.Controls.Add(pgPackingParameters);
			ctrlWiz.Name = "ctrlWiz";
			ctrlWiz.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				pgWelcome,
				pgOpenFiles,
				pgAnalyzeResult,
				pgConversionParameters,
				pgPackingParameters,
				pgFinish});
			ctrlWiz.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			ctrlWiz.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(ctrlWiz_PrevClick);
			ctrlWiz.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(ctrlWiz_SelectedPageChanging);
			ctrlWiz.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(ctrlWiz_SelectedPageChanged);
			ctrlWiz.FinishClick += new System.ComponentModel.CancelEventHandler(ctrlWiz_FinishClick);
			ctrlWiz.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(ctrlWiz_NextClick);
			ctrlWiz.CancelClick += new System.ComponentModel.CancelEventHandler(ctrlWiz_CancelClick);
			// 
			// pgWelcome
			// 
			pgWelcome.Controls.Add(labelControl9);
			pgWelcome.Name = "pgWelcome";
			resources.ApplyResources(pgWelcome, "pgWelcome");
			// 
			// labelControl9
			// 
			resources.ApplyResources(labelControl9, "labelControl9");
			labelControl9.Name = "labelControl9";
			// 
			// pgOpenFiles
			// 
			pgOpenFiles.Controls.Add(tableLayoutPanel5);
			pgOpenFiles.Name = "pgOpenFiles";
			resources.ApplyResources(pgOpenFiles, "pgOpenFiles");
			pgOpenFiles.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(pgOpenFiles_PageValidating);
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
			tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel5.Controls.Add(elSourceFolder, 1, 0);
			tableLayoutPanel5.Controls.Add(labelControl1, 0, 0);
			tableLayoutPanel5.Controls.Add(elMask, 2, 0);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// pgFinish
			// 
			pgFinish.Controls.Add(tableLayoutPanel2);
			pgFinish.Name = "pgFinish";
			resources.ApplyResources(pgFinish, "pgFinish");
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
			tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanel2.Controls.Add(labelControl12, 0, 2);
			tableLayoutPanel2.Controls.Add(labelControl15, 0, 0);
			tableLayoutPanel2.Controls.Add(elSize, 1, 0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// labelControl12
			// 
			resources.ApplyResources(labelControl12, "labelControl12");
			tableLayoutPanel2.SetColumnSpan(labelControl12, 2);
			labelControl12.Name = "labelControl12";
			// 
			// labelControl15
			// 
			resources.ApplyResources(labelControl15, "labelControl15");
			labelControl15.Name = "labelControl15";
			// 
			// elSize
			// 
			resources.ApplyResources(elSize, "elSize");
			elSize.Name = "elSize";
			elSize.Properties.ReadOnly = true;
			// 
			// pgAnalyzeResult
			// 
			pgAnalyzeResult.Controls.Add(tableLayoutPanel3);
			pgAnalyzeResult.Name = "pgAnalyzeResult";
			resources.ApplyResources(pgAnalyzeResult, "pgAnalyzeResult");
			pgAnalyzeResult.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(pgAnalyzeResult_PageValidating);
			// 
			// pgConversionParameters
			// 
			pgConversionParameters.Controls.Add(tableLayoutPanel4);
			pgConversionParameters.Name = "pgConversionParameters";
			resources.ApplyResources(pgConversionParameters, "pgConversionParameters");
			pgConversionParameters.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(pgConversionParameters_PageValidating);
			// 
			// pgPackingParameters
			// 
			pgPackingParameters.Controls.Add(tableLayoutPanel1);
			pgPackingParameters.Name = "pgPackingParameters";
			resources.ApplyResources(pgPackingParameters, "pgPackingParameters");
			pgPackingParameters.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(pgPackingParameters_PageValidating);
			// 
			// defLookAndFeel
			// 
			defLookAndFeel.LookAndFeel.SkinName = "Black";
			// 
			// FMainWiz
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(ctrlWiz);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FMainWiz";
			ShowIcon = false;
			Load += new System.EventHandler(FMain_Load);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FMain_FormClosing);
			((System.ComponentModel.ISupportInitialize)(elSourceFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elOutputFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elMask.Properties)).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(seQuality.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elOutputFile.Properties)).EndInit();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(seSizeY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(seSizeX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(colBg.Properties)).EndInit();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(elImgCnt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elImgSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelopePx.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elEnvelopeRaster.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(elImgSizeGB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ctrlWiz)).EndInit();
			ctrlWiz.ResumeLayout(false);
			pgWelcome.ResumeLayout(false);
			pgWelcome.PerformLayout();
			pgOpenFiles.ResumeLayout(false);
			pgOpenFiles.PerformLayout();
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			pgFinish.ResumeLayout(false);
			pgFinish.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(elSize.Properties)).EndInit();
			pgAnalyzeResult.ResumeLayout(false);
			pgAnalyzeResult.PerformLayout();
			pgConversionParameters.ResumeLayout(false);
			pgConversionParameters.PerformLayout();
			pgPackingParameters.ResumeLayout(false);
			pgPackingParameters.PerformLayout();
			ResumeLayout(false);
		}
		
		/// <summary>
		/// Holds the state shared across wizard pages, including whether the current source should
		/// still be charged to the licence.
		/// </summary>
		private class WizardData
		{
			/// <summary>
			/// Starts false, is set by the SourceFolder and SourceMask setters on any change,
			/// including the first assignment from null, and is cleared after a deduction.
			/// </summary>
			public bool SaveLicenseData;

			private string m_sourceFolder;

			public string SourceFolder
			{
				get { return m_sourceFolder; }
				set 
				{
					// Only a real change of value arms the licence deduction. Re-entering the same
					// folder does not.
					if (m_sourceFolder != value)
					{
						SaveLicenseData = true;
					}
					m_sourceFolder = value;
					
				}
			}

			private string m_sourceMask;
			
			public string SourceMask 
			{
				get { return m_sourceMask; }
				set 
				{
					if (m_sourceMask != value)
					{
						SaveLicenseData = true;
					}
					m_sourceMask = value;
					
				}
			}

			/// <summary>
			/// Byte total reported by the analysis worker.
			/// </summary>
			public long SourceFileSize	{ get; set; }

			public double SourceFileSizeGb
			{
				// Bytes are converted to GiB and rounded to three decimals. For example,
				// 1610612736 bytes gives 1.5.
				get { return Math.Round(SourceFileSize / (1024.0 * 1024.0 * 1024.0), 3); }
			}
		
			private string m_TmpFolder;
			/// <summary>
			/// Keeps the generated path even after TmpFolder is overwritten with a user folder, so
			/// IsOwnTmpFolder can tell the two apart.
			/// </summary>
			private string m_ownTmpFolder;
			
			public string TmpFolder
			{
				get
				{
					// The folder name is created lazily on first read, with a random name under
					// the temp path. Names that already exist there are retried, so an existing
					// directory is not reused.
					if (string.IsNullOrEmpty(m_TmpFolder))
					{
						String resultFolderName = Path.GetRandomFileName();
						while (Directory.Exists(Path.Combine(Path.GetTempPath(), resultFolderName)))
						{
							// GetRandomFileName returns an 8.3-style random name, and the loop
							// repeats until no directory of that name exists under the temp path.
							resultFolderName = Path.GetRandomFileName();
						} 
						// Only the path is chosen here. No directory is created.
						m_TmpFolder = m_ownTmpFolder = Path.Combine(Path.GetTempPath(), resultFolderName);
					}
					return m_TmpFolder;
				}
				set
				{
					// Assigning null or empty makes the next read generate a fresh random folder.
					m_TmpFolder = value;
				}
			}

			/// <summary>
			/// True while TmpFolder is the random folder made above, not one the user picked.
			/// </summary>
			public bool IsOwnTmpFolder
			{
				// Reading TmpFolder can generate a new own folder when it was empty, which makes
				// this true. Browsing back to the generated path also makes it true again.
				get { return TmpFolder == m_ownTmpFolder; }
			}

			/// <summary>
			/// Set from the output file field, trimmed during page validation and untrimmed just
			/// before packing.
			/// </summary>
			public String ResultFile { get; set; }
		}

		/// <summary>
		/// Matches the signature of BringFormToFocus: no parameters and no return value.
		/// </summary>
		public delegate void DlgBringFormToFocus();
	}

}
