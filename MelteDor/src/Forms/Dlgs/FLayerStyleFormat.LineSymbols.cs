/*
 * Handles the line-symbol parts of the layer style dialog, for both the normal line and the
 * selection line. Saved symbol file names are matched against combo items to restore the
 * selection. Radio buttons decide which controls can be edited. An imported symbol file is copied
 * into the custom folder, described in a symbol dialog, registered, and the combos are then
 * rebuilt and reselected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GisRenderer.Style;

using ValvaTo.Forms;
using DevExpress.XtraEditors;
using MelteDor.Properties;
using DevExpress.XtraEditors.Controls;
using MelteDor.Tools;
using MelteDor.SymbolList;
using System.IO;

namespace MelteDor.Forms.Dlgs
{
    public partial class FLayerStyleFormat : FDlgOkCancel
    {
        /// <summary>
        /// Линии
        /// </summary>
        private void InitLineStyleSymbols()
        {
            // The combo is searched only when the style names a symbol file. Each item's Value is
            // compared as a string with that name, and the first match is selected. If nothing
            // matches, the current selection is left as it is.
            if (!string.IsNullOrEmpty(m_style.LineSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbLineSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_style.LineSymbolFromFile)
                    {
                        icbLineSymbol.SelectedItem = item;
                        break;
                    }
                }
            }

            // This is the same lookup for the selection style, run against its own combo and
            // independent of the first one.
            if (!string.IsNullOrEmpty(m_selectionStyle.LineSymbolFromFile))
            {
                foreach (ImageComboBoxItem item in icbSelLineSymbol.Properties.Items)
                {
                    if (item.Value.ToString() == m_selectionStyle.LineSymbolFromFile)
                    {
                        icbSelLineSymbol.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void FLayerStyleFormat_Load(object sender, EventArgs e)
        {

        }

        #region Линии

        private void rbLineSymbolSpec_CheckedChanged(object sender, EventArgs e)
        {
            // The width checkbox, width editor and symbol combo follow the special-symbol button,
            // while the plain line-style combo follows the no-symbol button, so switching between
            // the two buttons changes which group can be edited.
            chbLineSymbolWidth.Enabled = rbLineSymbolSpec.Checked;
            seLineSymbolWidth.Enabled = rbLineSymbolSpec.Checked;
            cbLineStyle.Enabled = rbLineSymbolNo.Checked;    
            icbLineSymbol.Enabled = rbLineSymbolSpec.Checked;
        }

        /// <summary>
        /// Добавление символа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImportLineSymbol_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Title = MelteDor.Properties.ResourceTexts.symbol_import;
                openDlg.Filter = MelteDor.Properties.ResourceTexts.symbol_imprt_filter;
                if (openDlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        string folder = FactoryLayer.LineSymbolFolderCustom;
                        // File.Copy without overwrite throws if a file with the same name already
                        // exists in the custom folder. The catch below then shows the message, and
                        // nothing is registered.
                        File.Copy(openDlg.FileName, Path.Combine(folder, Path.GetFileName(openDlg.FileName)));
                        using (FSymbol frmSymbol = new FSymbol())
                        {
                            // The symbol dialog is given the original path, not the copied one.
                            frmSymbol.Init(openDlg.FileName);
                            if (frmSymbol.ShowDialog(this) == DialogResult.OK)
                            {
                                SymbolFileListFactory.This.AddListItem(folder, openDlg.FileName, frmSymbol.Description);
                            }
                            else
                            {
                                // On cancel the copy is deleted, and the return skips the combo
                                // refresh, so the list stays as it was.
                                File.Delete(Path.Combine(folder, Path.GetFileName(openDlg.FileName)));
                                return;
                            }
                        }
                        // The combos are rebuilt first so that the reselection in
                        // InitLineStyleSymbols searches the refreshed item lists.
                        InitLineSymbolCombos();
                        InitLineStyleSymbols();
                    }
                    catch (Exception ex)
                    {
                        // Failures in copying, in the symbol dialog or in registration all end up
                        // here. A copy made before a later failure is left in the folder.
                        Messages.ShowError(this, ex.Message);
                    }
                }
            }
        }

        #endregion

        #region Линии выделения

        private void rbSelLineSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the main-line handler, applied to the selection-line controls.
            chbSelLineSymbolWidth.Enabled = rbSelLineSymbolSpec.Checked;
            seSelLineSymbolWidth.Enabled = rbSelLineSymbolSpec.Checked;
            cbSelLineStyle.Enabled = rbSelLineSymbolNo.Checked;
            icbSelLineSymbol.Enabled = rbSelLineSymbolSpec.Checked;
        }

        #endregion

        #region Components

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where components was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
