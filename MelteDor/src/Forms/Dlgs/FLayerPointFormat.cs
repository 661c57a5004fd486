/*
 * Edits two point styles of a layer in place, the normal style and the selection style, next to
 * tabs run by sub-controls for common settings, text, hot links, column values, rules, location
 * and labels. The constructor fills both symbol combos from the symbol folders and syncs which
 * controls are enabled. Init must be called before OK or Apply, because it stores the project,
 * layer and style objects that BtnOkClicked writes back to. OK copies the control values into the
 * two styles and tells each sub-control to save. A column-list change raised by one control is
 * passed on to the others.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using ValvaTo.Forms;
using MelteDor.Forms.Dlgs.Controls;
using MelteDor.Properties;
using MelteDor.SymbolList;
using MelteDor.Tools;
using GisRenderer.Layer;
using GisRenderer.Style;
using VectorData.Enums;

#endregion

namespace MelteDor.Forms.Dlgs
{
    public partial class FLayerPointFormat : FDlgOkCancel
    {
        #region Member

        /// <summary>
        /// Normal point style, edited in place: Init reads it into the controls and BtnOkClicked
        /// writes the controls back into it.
        /// </summary>
        private PointStyle m_style;
        /// <summary>
        /// Selection style, handled the same way as m_style by its own set of controls.
        /// </summary>
        private PointStyle m_selectionStyle;
        /// <summary>
        /// Layer passed to the hot-link and label controls when they save.
        /// </summary>
        private ILayer m_layer;
        private Project.Project m_project;
        /// <summary>
        /// Controls that take part in column-list updates; built once by InitColumnListChangers and
        /// walked by ctrl_ColumnListChanged.
        /// </summary>
        private IList<IColumnListReceiver> m_columnChangedList;

        #endregion

        #region Construction

        /// <summary>
        /// The four handler calls must follow InitializeComponent and run in this order: the symbol
        /// handlers set the Enabled state of the size radios, and the size handlers then read that
        /// state. With no radio checked yet, every symbol control ends up disabled.
        /// </summary>
        public FLayerPointFormat()
        {
            InitializeComponent();
            lfCommon.BoxKU = ProgramCore.This.ModuleKUEnabled;
            lfCommon.BoxTheme = true;
            lfCommon.BoxMode = true;
            ButtonApply = true;
            InitPointSymbolCombos();
            rbSymbolNo_CheckedChanged(null, null);
            rbSelSymbolNo_CheckedChanged(null, null);
            rbSymbolSizePx_CheckedChanged(null, null);
            rbSelSymbolSizePx_CheckedChanged(null, null);
            InitColumnListChangers();
        }

        /// <summary>
        /// Both combos get the same item objects in the same order, and both are sorted the same
        /// way. btnCopyStyle_Click depends on this when it copies the combo index from one combo to
        /// the other.
        /// </summary>
        private void InitPointSymbolCombos()
        {
            icbSymbol.Properties.Items.Clear();
            icbSelSymbol.Properties.Items.Clear();
            foreach (Bitmap image2 in FactoryLayer.GetSymbolList(FactoryLayer.PointSymbolFolder, FactoryLayer.PointSymbolFolderCustom))
            {
                // The bitmap goes into the shared image list, and the returned index is what the
                // combo item shows.
                int imageIndex = ilPointSymbols.Images.Add(image2);
                // The value is the bare file name from the bitmap's Tag, which is what
                // InitPointStyleSymbols compares with PointSymbolFromFile.
                ImageComboBoxItem item = new ImageComboBoxItem(imageIndex) {Value = Path.GetFileName(image2.Tag.ToString())};
                item.Description = SymbolFileListFactory.This.GetText(FactoryLayer.PointSymbolFolder, image2.Tag.ToString());
                icbSymbol.Properties.Items.Add(item);
                icbSelSymbol.Properties.Items.Add(item);
            }
            icbSymbol.Properties.Sorted = true;
            icbSelSymbol.Properties.Sorted = true;
        }

        /// <summary>
        /// The sub-controls get the project and layer first, then the style values are loaded. Size
        /// spinners are crossed against the enum names: Absolute uses seSymbolPxSize with
        /// rbSymbolSizeM, Meter uses seSymbolSizeM with rbSymbolSizeAbsM, and Pixel loads no value.
        /// For example, Meter with scale 2.5 puts 2.5 in seSymbolSizeM and checks rbSymbolSizeAbsM.
        /// </summary>
        public void Init(Project.Project project, GisRenderer.Map map, ILayer layer, PointStyle style, PointStyle selectionStyle)
        {
            layer.DataProvider.GetFeatureColumns();
            cbcColumnSymbolRotation.Init(project, layer, style.UseSymbolRotationFromColumn, ColumnCtrl.NUMBER_TYPES, typeof (float), 0);
            cbcSelColumnSymbolRotation.Init(project,  layer, selectionStyle.UseSymbolRotationFromColumn, ColumnCtrl.NUMBER_TYPES, typeof(float), 0);
            ctrlRules.Init(project, layer, style);
            lfCommon.Init(map, layer);
            lfText.Init(project, layer);
            ctrlHotLink.Init(project, layer);
            columnValuesCtrl.Init(project, layer);
            ctrlLocation.Init(project, layer);
            ctrlLabel.Init(layer);
            m_project = project;
            m_style = style;
            m_selectionStyle = selectionStyle;
            m_layer = layer;
            spRotation.EditValue = m_style.PointSymbolRotation;
            spSelRotation.EditValue = m_selectionStyle.PointSymbolRotation;
            // Runs before the size radios are set. Checking rbSymbolPre here enables those radios,
            // so the size handler fired by the next assignments can enable the matching spinner.
            InitPointStyleSymbols();
            if (m_style.SymbolSizeType == WidthTypes.Absolute)
            {
                seSymbolPxSize.Value = Convert.ToDecimal(m_style.PointSymbolPxMScale);
            }
            else if (m_style.SymbolSizeType == WidthTypes.Meter)
            {
                seSymbolSizeM.Value = Convert.ToDecimal(m_style.PointSymbolPxMScale);
            }
            rbSymbolSizeM.Checked = m_style.SymbolSizeType == WidthTypes.Absolute;
            rbSymbolSizePx.Checked = m_style.SymbolSizeType == WidthTypes.Pixel;
            rbSymbolSizeAbsM.Checked = m_style.SymbolSizeType == WidthTypes.Meter;
            
            if (m_selectionStyle.SymbolSizeType == WidthTypes.Absolute)
            {
                seSelSymbolPxSize.Value = Convert.ToDecimal(m_selectionStyle.PointSymbolPxMScale);
            }
            else if (m_selectionStyle.SymbolSizeType == WidthTypes.Meter)
            {
                seSelSymbolSizeM.Value = Convert.ToDecimal(m_selectionStyle.PointSymbolPxMScale);
            }
            rbSelSymbolSizeM.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.Absolute;
            rbSelSymbolSizePx.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.Pixel;
            rbSelSymbolSizeAbsM.Checked = m_selectionStyle.SymbolSizeType == WidthTypes.Meter;
        }

        /// <summary>
        /// Selects the combo item whose file name equals the style's stored symbol file and checks
        /// the predefined-symbol radio. That check fires rbSymbolNo_CheckedChanged. With no stored
        /// file or no match, the combo and radios are left as they were. It is called again after
        /// an import to reselect symbols in the rebuilt combos.
        /// </summary>
        private void InitPointStyleSymbols()
        {
            if  (!string.IsNullOrEmpty(m_style.PointSymbolFromFile))
            {
                foreach(ImageComboBoxItem item in icbSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_style.PointSymbolFromFile)
                    {
                        icbSymbol.SelectedItem = item;
                        rbSymbolPre.Checked = true;
                        break;
                    }
                }   
            }

            if (!string.IsNullOrEmpty(m_selectionStyle.PointSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbSelSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_selectionStyle.PointSymbolFromFile)
                    {
                        icbSelSymbol.SelectedItem = item;
                        rbSelSymbolPre.Checked = true;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Base Impl.

        /// <summary>
        /// Only the hot-link control takes part in validation.
        /// </summary>
        protected override bool ValidateInputs()
        {
            return ctrlHotLink.ValidateInputs();
        }

        /// <summary>
        /// Sub-controls save first, then the point settings are written. PointSymbol and
        /// PointSymbolFromFile are reset to null each time and are set again through InitSymbol
        /// only when the predefined radio is checked and a non-empty item is selected. Choosing no
        /// symbol therefore leaves both null.
        /// </summary>
        protected override void BtnOkClicked()
        {
            lfCommon.Save();
            lfText.Save();
            ctrlHotLink.Save(m_layer);
            ctrlRules.Save();
            ctrlLocation.Save();
            ctrlLabel.Save(m_layer);

            // Point settings
            m_style.PointSymbolRotation = (float)((Decimal)spRotation.EditValue);
            m_style.PointSymbol = null;
            m_style.PointSymbolFromFile = null;
            m_style.UseSymbolRotationFromColumn = cbcColumnSymbolRotation.SelectedColumn;
           
            // Pixel keeps the old PointSymbolPxMScale. Any state other than Pixel or
            // rbSymbolSizeM, including no size radio checked, is stored as Meter with
            // seSymbolSizeM's value.
            if (rbSymbolSizePx.Checked)
            {
                m_style.SymbolSizeType = WidthTypes.Pixel;
            }
            else if (rbSymbolSizeM.Checked)
            {
                m_style.SymbolSizeType = WidthTypes.Absolute;
                m_style.PointSymbolPxMScale = Convert.ToSingle(seSymbolPxSize.Value);
            }
            else
            {
                m_style.SymbolSizeType = WidthTypes.Meter;
                m_style.PointSymbolPxMScale = Convert.ToSingle(seSymbolSizeM.Value);
            }


            m_selectionStyle.PointSymbolRotation = (float)((Decimal)spSelRotation.EditValue);
            m_selectionStyle.PointSymbol = null;
            m_selectionStyle.PointSymbolFromFile = null;
            m_selectionStyle.UseSymbolRotationFromColumn = cbcSelColumnSymbolRotation.SelectedColumn;

            // Same mapping as for the normal style, using the selection controls.
            if (rbSelSymbolSizePx.Checked)
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.Pixel;
            }
            else if (rbSelSymbolSizeM.Checked)
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.Absolute;
                m_selectionStyle.PointSymbolPxMScale = Convert.ToSingle(seSelSymbolPxSize.Value);
            }
            else
            {
                m_selectionStyle.SymbolSizeType = WidthTypes.Meter;
                m_selectionStyle.PointSymbolPxMScale = Convert.ToSingle(seSelSymbolSizeM.Value);
            }

            if (rbSymbolPre.Checked && icbSymbol.SelectedItem != null)
            {
                var imageComboBoxItem = icbSymbol.SelectedItem as ImageComboBoxItem;
                if (imageComboBoxItem != null)
                {
                    string symbol = imageComboBoxItem.Value.ToString();
                    if (!string.IsNullOrEmpty(symbol))
                        FactoryLayer.This.InitSymbol(m_style, symbol);
                }
            }

            if (rbSelSymbolPre.Checked && icbSelSymbol.SelectedItem != null)
            {
                var imageComboBoxItem = icbSelSymbol.SelectedItem as ImageComboBoxItem;
                if (imageComboBoxItem != null)
                {
                    string symbol = imageComboBoxItem.Value.ToString();
                    if (!string.IsNullOrEmpty(symbol))
                        FactoryLayer.This.InitSymbol(m_selectionStyle, symbol);
                }
            }

        }

        /// <summary>
        /// Runs the same write-back as OK, then redraws the map through the project's canvas so the
        /// result is visible.
        /// </summary>
        protected override void BtnApplyClicked()
        {
            BtnOkClicked();
            m_project.Canvas.RefreshMap();
        }

        #endregion

        #region Events

        /// <summary>
        /// Wired to both radios of group 0. Everything is keyed off rbSymbolPre, so checking
        /// rbSymbolNo disables the symbol, rotation and size controls. The pixel spinner also needs
        /// rbSymbolSizeM checked.
        /// </summary>
        private void rbSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
           icbSymbol.Enabled = rbSymbolPre.Checked;
           cbcColumnSymbolRotation.Enabled = rbSymbolPre.Checked;
           spRotation.Enabled = rbSymbolPre.Checked;
           seSymbolPxSize.Enabled = rbSymbolPre.Checked && rbSymbolSizeM.Checked;
           rbSymbolSizeM.Enabled = rbSymbolPre.Checked;
           rbSymbolSizePx.Enabled = rbSymbolPre.Checked;
           rbSymbolSizeAbsM.Enabled = rbSymbolPre.Checked;
        }

        /// <summary>
        /// Selection-style twin of rbSymbolNo_CheckedChanged, covering radio group 2.
        /// </summary>
        private void rbSelSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            icbSelSymbol.Enabled = rbSelSymbolPre.Checked;
           cbcSelColumnSymbolRotation.Enabled = rbSelSymbolPre.Checked;
           spSelRotation.Enabled = rbSelSymbolPre.Checked;
           seSelSymbolPxSize.Enabled = rbSelSymbolPre.Checked && rbSelSymbolSizeM.Checked;
           rbSelSymbolSizeM.Enabled = rbSelSymbolPre.Checked;
           rbSelSymbolSizePx.Enabled = rbSelSymbolPre.Checked;
           rbSelSymbolSizeAbsM.Enabled = rbSelSymbolPre.Checked;
        }

        /// <summary>
        /// Shared by both import buttons. The file is copied into the custom symbol folder under
        /// its own name. File.Copy throws if that name already exists there, and the catch shows
        /// the message. Only after the description dialog returns OK is the symbol list rebuilt,
        /// and the reselection then uses the symbols stored in the two styles.
        /// </summary>
        private void btnImportSymbol_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = ResourceTexts.symbol_import;
                dlg.Filter = ResourceTexts.symbol_imprt_filter;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string destinationFolder = FactoryLayer.PointSymbolFolderCustom;
                        File.Copy(dlg.FileName, Path.Combine(destinationFolder, Path.GetFileName(dlg.FileName)));

                        using (FSymbol symDlg = new FSymbol())
                        {
                            symDlg.Init(dlg.FileName);
                            if (symDlg.ShowDialog(this) == DialogResult.OK)
                            {
                                SymbolFileListFactory.This.AddListItem(destinationFolder, dlg.FileName, symDlg.Description);
                            }
                            else
                            {
                                // Cancelling the description dialog deletes the copy again, so the
                                // same file can be imported later.
                                File.Delete(Path.Combine(destinationFolder, Path.GetFileName(dlg.FileName)));
                                return;
                            }
                        }
                        
                        InitPointSymbolCombos();
                        InitPointStyleSymbols();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(this, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Wired to all three size radios of group 1. A spinner is enabled only when its radio is
        /// both enabled and checked: rbSymbolSizeM opens seSymbolPxSize and rbSymbolSizeAbsM opens
        /// seSymbolSizeM. Pixel leaves both spinners disabled.
        /// </summary>
        private void rbSymbolSizePx_CheckedChanged(object sender, EventArgs e)
        {
            seSymbolPxSize.Enabled = rbSymbolSizeM.Enabled && rbSymbolSizeM.Checked;
            seSymbolSizeM.Enabled = rbSymbolSizeAbsM.Enabled && rbSymbolSizeAbsM.Checked;
        }

        /// <summary>
        /// Selection-style twin for radio group 3, with the same crossed pairing of radios and
        /// spinners.
        /// </summary>
        private void rbSelSymbolSizePx_CheckedChanged(object sender, EventArgs e)
        {
            seSelSymbolPxSize.Enabled = rbSelSymbolSizeM.Enabled && rbSelSymbolSizeM.Checked;
            seSelSymbolSizeM.Enabled = rbSelSymbolSizeAbsM.Enabled && rbSelSymbolSizeAbsM.Checked;
        }

        /// <summary>
        /// Radios are copied before values, so the CheckedChanged handlers set the enabled states
        /// as the values arrive. Copying SelectedIndex works because both combos hold identical,
        /// identically sorted items.
        /// </summary>
        private void btnCopyStyle_Click(object sender, EventArgs e)
        {
            rbSelSymbolNo.Checked = rbSymbolNo.Checked;
            rbSelSymbolPre.Checked = rbSymbolPre.Checked;
            icbSelSymbol.SelectedIndex = icbSymbol.SelectedIndex;
            spSelRotation.Value = spRotation.Value;
            rbSelSymbolSizePx.Checked = rbSymbolSizePx.Checked;
            rbSelSymbolSizeAbsM.Checked = rbSymbolSizeAbsM.Checked;
            rbSelSymbolSizeM.Checked = rbSymbolSizeM.Checked;
            seSelSymbolSizeM.Value = seSymbolSizeM.Value;
            seSelSymbolPxSize.Value = seSymbolPxSize.Value;
        }

        #endregion

        #region Implementation

        /// <summary>
        /// The list is built only once, when it is still null. Only members that also implement
        /// IColumnListInvoker are subscribed, so the others receive refreshes but never raise them.
        /// </summary>
        private void InitColumnListChangers()
        {
            if (m_columnChangedList == null)
            {
                m_columnChangedList = new List<IColumnListReceiver>();
                m_columnChangedList.Add(cbcSelColumnSymbolRotation);
                m_columnChangedList.Add(cbcColumnSymbolRotation);
                m_columnChangedList.Add(ctrlRules);
                m_columnChangedList.Add(columnValuesCtrl);
                m_columnChangedList.Add(ctrlHotLink);
                m_columnChangedList.Add(lfText);
            }

            foreach (IColumnListReceiver receiver in m_columnChangedList)
            {
                IColumnListInvoker invoker = receiver as IColumnListInvoker;
                if (invoker != null)
                {
                    invoker.ColumnListChanged += ctrl_ColumnListChanged;
                }
            }
        }

        /// <summary>
        /// Every listed control except the one that raised the change is told to reload its column
        /// list.
        /// </summary>
        private void ctrl_ColumnListChanged(object sender, EventArgs e)
        {
            foreach (IColumnListReceiver receiver in m_columnChangedList)
            {
                if (receiver != sender)
                {
                    receiver.RefreshColumnList();
                }
            }
        }


        #endregion

    }
}
