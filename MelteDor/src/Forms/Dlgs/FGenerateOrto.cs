/*
 * Exports the project map as a grid of TIFF tiles, each with a matching world file, through a
 * four-page wizard. Init fills the shared WizardData from the map and from saved settings, and
 * every parameter editor then calls InitImgSizeValues to refresh the tile count. When the user
 * moves forward, SelectedPageChanging copies the page's editors into Data, and SelectedPageChanged
 * copies Data back into the editors when a page is entered. Leaving the second parameter page runs
 * GenerateOrtophotomapWorker in a progress dialog, which positions the map viewport over each tile
 * in turn and writes the image and its world file. Settings are saved whenever the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using ValvaTo.Forms;
using GisRenderer.Layer;
using ValvaTo.Tools;
using MelteDor.Project;
using MelteDor.Tools;
using VectorData.Geometry;
using MelteDor.Properties;
using Messages = MelteDor.Tools.Messages;

namespace MelteDor.Forms.Dlgs
{
    public partial class FGenerateOrto : XtraForm
    {
        /// <summary>
        /// Parameterless, so it matches BringFormToFocus and that method can be wrapped in this
        /// delegate type.
        /// </summary>
        public delegate void DlgBringFormToFocus();

        /// <summary>
        /// Set by Next and cleared by Back, so the second page's field checks run only when moving
        /// forward, and the user can go back with empty fields.
        /// </summary>
        private bool m_nextClick;

        public FGenerateOrto()
        {
            InitializeComponent();
        }

        public void BringFormToFocus()
        {
            BringToFront();
            Focus();
            // Turning TopMost on and then off lifts the window above others without leaving it
            // pinned there.
            TopMost = true;
            TopMost = false;
        }

        /// <summary>
        /// Shared by the pages, the editor handlers and the worker; it stays null until Init runs,
        /// so Init has to come before any editor handler fires.
        /// </summary>
        internal WizardData Data { get; private set; }

        #region Data a jejich loading

        /// <summary>
        /// Order matters: the envelopes and pixel size come from the map first, then LoadData
        /// replaces the folder, mask and tile sizes with saved values, and only then are the tile
        /// counts computed.
        /// </summary>
        public void Init(Project.Project project)
        {
            Data = new WizardData();
            Data.Project = project;
            Data.MapEnvelope = Data.Project.Map.Spatial.FullExtent();
            Data.CurrentEnvelope = Data.Project.Map.Spatial.Envelope;
            Data.UseMapEnvelope = true;
            Data.PixelSize = Data.Project.Map.Spatial.PixelSize;
            // The pixel size starts from the map; LoadData does not read it from settings.
            sePixelSize.Value = Convert.ToDecimal(Data.Project.Map.Spatial.PixelSize);

            LoadData();
            InitImgSizeValues();

            Data.OutputFolder = elOutputFolder.Text;
            Data.OutputMask = elFileMask.Text;
            // Re-read after the other fields so the envelope choice follows the radio state, not
            // the value set earlier.
            Data.UseMapEnvelope = rbViewAll.Checked;
        }

        /// <summary>
        /// Example: selected envelope width 10000 map units at pixel size 0.5 gives MapPxWidth
        /// 20000; with ImgWidth 3000, NrImgX = ceil(6.67) = 7 tiles across.
        /// </summary>
        private void InitImgSizeValues()
        {
            Data.UseMapEnvelope = rbViewAll.Checked;
            Data.PixelSize = Convert.ToDouble(sePixelSize.Value);
            Data.ImgWidth = Convert.ToInt32(seSizeX.Value);
            Data.ImgHeight = Convert.ToInt32(seSizeY.Value);
            elImgRaster.Text = string.Format("{0} x {1}", Data.NrImgX, Data.NrImgY);
        }

        private void elOutputFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                // pri zmene puvodniho priecine ho zkusi najit, pokud existuje tak zobrazi
                fb.Description = ResourceTexts.select_folder;
                fb.ShowNewFolderButton = true;
                // Presetting the current text opens the browser on the folder already chosen.
                fb.SelectedPath = elOutputFolder.Text.Trim();

                if (fb.ShowDialog(this) == DialogResult.OK)
                {
                    elOutputFolder.Text = fb.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Every size, pixel and radio handler recomputes the counts, so the read-only raster field
        /// always follows the inputs.
        /// </summary>
        private void seSizeX_EditValueChanged(object sender, EventArgs e)
        {
            InitImgSizeValues();
        }

        private void seSizeY_EditValueChanged(object sender, EventArgs e)
        {
            InitImgSizeValues();
        }

        private void sePixelSize_EditValueChanged(object sender, EventArgs e)
        {
            InitImgSizeValues();
        }

        private void rbViewAll_CheckedChanged(object sender, EventArgs e)
        {
            InitImgSizeValues();
        }

        /// <summary>
        /// Switching radios fires both the current and the all handlers, so the recompute runs
        /// twice.
        /// </summary>
        private void rbViewCurrent_CheckedChanged(object sender, EventArgs e)
        {
            InitImgSizeValues();
        }

        #endregion

        #region Akce

        private bool ActionWork()
        {
            var worker = new GenerateOrtophotomapWorker(Data);
            return RunWorker(worker);
        }

        /// <summary>
        /// Returns true only when the progress dialog ends with OK and the worker reports no error;
        /// any other dialog result returns false.
        /// </summary>
        private bool RunWorker(AbstractWorker worker)
        {
            using (FProgress frm = new FProgress())
            {
                frm.Init(worker);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    return !worker.Error;
                }
            }
            return false;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Keys are grouped under the form's Name, so LoadData reads back the same entries.
        /// </summary>
        private void SaveData()
        {
            ProgramCore.This.Setting.SetValue(Name, "OutputFolder", elOutputFolder.Text);
            ProgramCore.This.Setting.SetValue(Name, "OutputMask", elFileMask.Text);
            ProgramCore.This.Setting.SetValue(Name, "PixelSize", Convert.ToDouble(sePixelSize.Value));
            ProgramCore.This.Setting.SetValue(Name, "ImgWidth", Convert.ToInt32(seSizeX.Value));
            ProgramCore.This.Setting.SetValue(Name, "ImgHeight", Convert.ToInt32(seSizeY.Value));
        }

        /// <summary>
        /// The current editor values serve as defaults when a key has not been saved yet.
        /// </summary>
        private void LoadData()
        {
            elOutputFolder.Text = ProgramCore.This.Setting.GetString(Name, "OutputFolder", elOutputFolder.Text);
            elFileMask.Text = ProgramCore.This.Setting.GetString(Name, "OutputMask", elFileMask.Text);
            seSizeX.Value = ProgramCore.This.Setting.GetInt(Name, "ImgWidth", Convert.ToInt32(seSizeX.Value));
            seSizeY.Value = ProgramCore.This.Setting.GetInt(Name, "ImgHeight", Convert.ToInt32(seSizeY.Value));
        }

        #endregion

        #region Form events

        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveData();
        }

        #endregion

        private void FMain_Load(object sender, EventArgs e)
        {

        }

        private void ctrlWiz_CancelClick(object sender, CancelEventArgs e)
        {
            // Closing raises FormClosing, which saves the settings.
            Close();
        }

        private void ctrlWiz_FinishClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Restores the editors from Data when a page is entered, so values survive moving back and
        /// forth between pages.
        /// </summary>
        private void ctrlWiz_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == pgConversionParameters)
            {
                seSizeX.Value = Data.ImgWidth;
                seSizeY.Value = Data.ImgHeight;
                sePixelSize.Value = Convert.ToDecimal(Data.PixelSize);
                rbViewAll.Checked = Data.UseMapEnvelope;
            }
            if (e.Page == pgConversionParameters2)
            {
                elOutputFolder.Text = Data.OutputFolder;
                elFileMask.Text = Data.OutputMask;
            }

        }

        /// <summary>
        /// Only forward moves commit values. Moving back leaves Data unchanged, and the next visit
        /// to the page shows the last committed values.
        /// </summary>
        private void ctrlWiz_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.Direction == Direction.Forward)
            {
                if (e.PrevPage == pgConversionParameters)
                {
                    Data.ImgWidth = Convert.ToInt32(seSizeX.Value);
                    Data.ImgHeight = Convert.ToInt32(seSizeY.Value);
                    Data.PixelSize = Convert.ToDouble(sePixelSize.Value);
                    Data.UseMapEnvelope = rbViewAll.Checked;
                }
                if (e.PrevPage == pgConversionParameters2)
                {
                    Data.OutputFolder = elOutputFolder.Text;
                    Data.OutputMask = elFileMask.Text;
                    
                    // A failed or cancelled export cancels the page change, so the user stays on
                    // the output page and can retry.
                    if (!ActionWork())
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void ctrlWiz_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            m_nextClick = true;
        }

        private void ctrlWiz_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            m_nextClick = false;
        }

        /// <summary>
        /// Stops at the first failing check: the folder must be filled, then the mask must be
        /// filled, then the folder must exist. Each failure sets that field's error text.
        /// </summary>
        private void pgConversionParameters2_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (m_nextClick)
            {
                if (string.IsNullOrEmpty(elOutputFolder.Text.Trim()))
                {
                    elOutputFolder.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                    e.Valid = false;
                    return;
                }
                if (string.IsNullOrEmpty(elFileMask.Text.Trim()))
                {
                    elFileMask.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_required;
                    e.Valid = false;
                    return;
                }
                if (!System.IO.Directory.Exists(elOutputFolder.Text.Trim()))
                {
                    elOutputFolder.ErrorText = ValvaTo.Properties.ResourceErrorMessages.msg_err_folder_exists;
                    e.Valid = false;
                }
            }
        }

        /// <summary>
        /// Holds every wizard choice; the form and the worker share one instance.
        /// </summary>
        internal class WizardData
        {
            public bool RunXod { get; set; }
            public Project.Project Project { get; set; }
            public XBox MapEnvelope { get; set; }
            public XBox CurrentEnvelope { get; set; }
            public bool UseMapEnvelope { get; set; }
            /// <summary>
            /// Picks either the map's full extent or the view that was current when Init ran.
            /// </summary>
            public XBox SelectedEnvelope { get { return UseMapEnvelope ? MapEnvelope : CurrentEnvelope; } }
            public double PixelSize { get; set; }
            public int ImgWidth { get; set; }
            public int ImgHeight { get; set; }
            public string OutputMask { get; set; }
            public string OutputFolder { get; set; }

            /// <summary>
            /// A non-positive pixel size yields 0, which makes both tile counts 0, so the worker
            /// loop writes nothing.
            /// </summary>
            public double MapPxWidth
            {
                get
                {
                    if (PixelSize <= 0)
                    {
                        return 0;
                    }
                    return SelectedEnvelope.Width / PixelSize;
                }
            }

            public double MapPxHeight
            {
                get
                {
                    if (PixelSize <= 0)
                    {
                        return 0;
                    }
                    return SelectedEnvelope.Height / PixelSize;
                }
            }

            /// <summary>
            /// Ceiling means the last column may reach past the envelope; for example, 20000 px
            /// over 3000-px tiles gives 7 columns covering 21000 px.
            /// </summary>
            public int NrImgX
            {
                get
                {
                    return Convert.ToInt32(Math.Ceiling(MapPxWidth / Convert.ToDouble(ImgWidth)));
                }
            }

            public int NrImgY
            {
                get
                {
                    return Convert.ToInt32(Math.Ceiling(MapPxHeight / Convert.ToDouble(ImgHeight)));
                }
            }
        }

        class GenerateOrtophotomapWorker : AbstractWorker
        {
            /// <summary>
            /// Counts WMS failures; the third one asks the user and then resets the count to zero.
            /// </summary>
            int ErrorCnt = 0;

            private WizardData Data { get; set; }

            /// <summary>
            /// Subscribes to every WMS layer in the map; CleanUp removes the same handlers.
            /// </summary>
            public GenerateOrtophotomapWorker(WizardData data)
            {
                Data = data;
                // register WMS error events
                foreach (var layer in Data.Project.Map.GetAllLayers())
                {
                    if (layer is LayerWms)
                    {
                        (layer as LayerWms).ServerResponseError += GenerateOrtophotomapWorker_ServerResponseError;
                    }
                }
            }

            protected override void CleanUp()
            {
                // unreg WMS err event
                foreach (var layer in Data.Project.Map.GetAllLayers())
                {
                    if (layer is LayerWms)
                    {
                        (layer as LayerWms).ServerResponseError -= GenerateOrtophotomapWorker_ServerResponseError;
                    }
                }
                base.CleanUp();
            }

            void GenerateOrtophotomapWorker_ServerResponseError(object sender, LayerWms.ServerResponseErrorArgs e)
            {
                ErrorCnt++;
                if (ErrorCnt == 3)
                {
                    LayerWms srcLayer = sender as LayerWms;

                    // Cancel marks the request cancelled and stops the whole worker, No marks only
                    // this request cancelled, and any other answer leaves e.Cancel unset.
                    var answer = Messages.ShowQuestionCancel(null, string.Format("Nelze získat data z WMS serveru pro vrstvu {1}, chybový text: {0}.\nZkusit to znovu?", e.ErrorMessage, srcLayer.Name));
                    if (answer == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        Worker.CancelAsync();
                    }
                    else if (answer == DialogResult.No)
                    {
                        e.Cancel = true;
                    }

                    ErrorCnt = 0;
                }
            }

            public override void RunInner()
            {
                // Map size in pixels equals the tile size, so each rendered image is exactly one
                // tile.
                Data.Project.Map.Size = new System.Drawing.Size(Data.ImgWidth, Data.ImgHeight);

                // Columns i run left to right and rows j run bottom to top from the envelope's
                // lower-left corner.
                for (int i = 0; i < Data.NrImgX; i++)
                {
                    for (int j = 0; j < Data.NrImgY; j++)
                    {
                        // Progress is the share of tiles already started; for example, 3×2 tiles
                        // at i=1, j=0 gives (2·1+0)/6·100 = 33.
                        ReportProgress((int)(Convert.ToDouble(Data.NrImgY * i + j) / (Data.NrImgX * Data.NrImgY) * 100), 
                            "Generování obrazových dat...");
                        
                        // With ImgWidth 1000 and PixelSize 0.5, each tile spans 500 units, so i=2
                        // starts 1000 units right of the envelope's left edge.
                        double left = Data.SelectedEnvelope.Left + Data.ImgWidth * Data.PixelSize * i;
                        double bottom = Data.SelectedEnvelope.Bottom + Data.ImgHeight * Data.PixelSize * j;
                        // The tile centre is computed because SetViewPort positions the map by
                        // centre point and pixel size.
                        double xc = left + Data.ImgWidth * Data.PixelSize / 2;
                        double yc = bottom + Data.ImgHeight * Data.PixelSize / 2;
                        
                        Data.Project.Map.Spatial.SetViewPort(xc, yc, Data.PixelSize);
                        // Selected features are drawn as well: a tile holds everything the map shows.
                        var img = Data.Project.Map.GetImage(true, true, false, true);
                        // Saved as TIFF; the world file that follows receives the tile's top edge,
                        // bottom plus height times pixel size, as its y origin.
                        img.Save(GetImgPath(i, j), System.Drawing.Imaging.ImageFormat.Tiff);
                        // world file
                        WriteTfwFile(GetImgWorldPath(i, j), left, bottom + Data.ImgHeight * Data.PixelSize, Data.PixelSize);
                    }
                }
            }

            /// <summary>
            /// Pads to two digits: i=3, j=12 gives "03x12". Indexes of 100 or more keep all their
            /// digits.
            /// </summary>
            private string GetImgIndex(int i, int j)
            {
                // doplníme nulu na dvou místné číslo
                string strI = i.ToString();
                if (strI.Length < 2) strI = "0" + strI;
                string strJ = j.ToString();
                if (strJ.Length < 2) strJ = "0" + strJ;

                return string.Format("{0}x{1}", strI, strJ);
            }

            /// <summary>
            /// OutputMask is a format string for the tile index; for example, mask "tile_{0}" gives
            /// "tile_03x12.tif". Unbalanced braces make string.Format throw.
            /// </summary>
            private string GetImgPath(int i, int j)
            {
                return System.IO.Path.Combine(Data.OutputFolder, string.Format(Data.OutputMask, 
                    GetImgIndex(i, j)) + ".tif");
            }

            private string GetImgWorldPath(int i, int j)
            {
                return System.IO.Path.Combine(Data.OutputFolder, string.Format(Data.OutputMask, 
                    GetImgIndex(i, j)) + ".tfw");
            }

            /// <summary>
            /// Six lines are written in invariant culture so the decimal separator is always a dot:
            /// x pixel size, two zero rotation terms, negative y pixel size, then the x and y
            /// origin.
            /// </summary>
            private void WriteTfwFile(string file, double x, double y, double pixelSize)
            {
                // Zapíšeme tfw soubor
                string[] lines = new string[] { Math.Abs(pixelSize).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),
                    (0.0d).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),
                    (0.0d).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),
                    (-Math.Abs(pixelSize)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo),
                    x.ToString(System.Globalization.NumberFormatInfo.InvariantInfo),
                    y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) };
                System.IO.File.WriteAllLines(file, lines);
            }
        }

        private void btnRunXod_Click(object sender, EventArgs e)
        {
            // Records the request in Data and closes, which also saves the settings.
            Data.RunXod = true;
            Close();
        }
    }
}
