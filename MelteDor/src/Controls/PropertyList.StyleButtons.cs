/*
 * Part of a user control that edits how the current feature is drawn: brush fill for region
 * geometries, point symbol options and text font and height. The checkbox and radio-button
 * handlers only switch which editors are enabled, so that each combination of options exposes just
 * the editors that apply to it. The save buttons hand off to SetBrush, SetPoint and SetText, which
 * copy the editor values onto the feature. SetBrush then refreshes the map and the canvas.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using VectorData.Geometry;
using VectorData;
using MelteDor.Tools;
using VectorCanvas;
using DataProvider.Features;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using MelteDor.Forms.Dlgs.Controls;
using VectorData.Enums;

namespace MelteDor.Controls
{
    public partial class PropertyList : UserControl
    {
        #region brush
        /// <summary>
        /// Does nothing when no feature is loaded or its geometry is not an AbstractRegionGeometry.
        /// Otherwise it copies the custom-use flag and both colors, then chooses either a bitmap
        /// symbol or a hatch style.
        /// </summary>
        private void SetBrush()
        {
            if (m_feature != null)
            {
                AbstractRegionGeometry region = m_feature.Geometry as AbstractRegionGeometry;
                if (region != null)
                {
                    region.BrushWrapper.UseBrush = this.chbBrushCustomUse.Checked;
                    region.BrushWrapper.FillBrushColor = this.colBrushFill.Color;
                    region.BrushWrapper.BackgroundBrushColor = this.colBrushBackground.Color;
                    // The bitmap branch needs the predefined-symbol option and a selected image
                    // item. In every other case the else branch runs and the brush falls back to a
                    // hatch.
                    if (this.rbBrushSymbolPre.Checked && this.icbBrushImage.SelectedItem != null)
                    {
                        string bitmapFile = ((ImageComboBoxItem)this.icbBrushImage.SelectedItem).Value.ToString();
                        if (!string.IsNullOrEmpty(bitmapFile))
                        {
                            region.BrushWrapper.Bitmap = FactoryLayer.This.GetPolygonSymbol(bitmapFile);
                            // BitmapFromFile is recorded only when the factory returned a bitmap.
                            // If it returned null, Bitmap ends up null and BitmapFromFile keeps
                            // its previous value.
                            if (region.BrushWrapper.Bitmap != null)
                            {
                                region.BrushWrapper.BitmapFromFile = bitmapFile;
                            }
                        }
                    }
                    else
                    {
                        region.BrushWrapper.Bitmap = null;
                        region.BrushWrapper.BitmapFromFile = null;
                        // Expects cbBrushStyle to have a selected BrushStyleItem; with no
                        // selection the cast yields null and reading HatchStyle throws.
                        region.BrushWrapper.FillBrushStyle = ((BrushStylesTools.BrushStyleItem)cbBrushStyle.SelectedItem).HatchStyle;
                    }
                    // The map is updated first, then the selection, then the canvas is redrawn, so
                    // that the repaint shows the new brush.
                    Canvas.Map.UpdateFeature(this, m_feature);
                    Canvas.UpdateSelection(m_feature);
                    this.Canvas.Refresh();
                }
            }
        }

        private void btnSaveBrush_Click(object sender, EventArgs e)
        {
            SetBrush();
        }
        #endregion

        #region point
        /// <summary>
        /// Every point editor follows rbPointSymbolPre. The pixel-size editor also requires
        /// rbPointSymbolSizeM to be checked.
        /// </summary>
        void rbPointSymbolNo_CheckedChanged(object sender, EventArgs e)
        {
            this.icbPointSymbol.Enabled = this.rbPointSymbolPre.Checked;
            this.spPointRotation.Enabled = this.rbPointSymbolPre.Checked;
            this.sePointSymbolPxSize.Enabled = this.rbPointSymbolPre.Checked && this.rbPointSymbolSizeM.Checked;
            this.rbPointSymbolSizeM.Enabled = this.rbPointSymbolPre.Checked;
            this.rbPointSymbolSizePx.Enabled = this.rbPointSymbolPre.Checked;
            this.rbPointSymbolSizeAbsM.Enabled = this.rbPointSymbolPre.Checked;
        }

        void rbPointSymbolSizePx_CheckedChanged(object sender, EventArgs e)
        {
            // Each size editor depends on its radio button being both enabled and checked, so a
            // disabled option never leaves its editor active.
            this.sePointSymbolPxSize.Enabled = this.rbPointSymbolSizeM.Enabled && this.rbPointSymbolSizeM.Checked;
            this.sePointSymbolSizeM.Enabled = this.rbPointSymbolSizeAbsM.Enabled && this.rbPointSymbolSizeAbsM.Checked;
        }

        #region Save

        private void btnSavePoint_Click(object sender, EventArgs e)
        {
            SetPoint();
        }

        #endregion

        #endregion

        #region text

        #region Properties - Text

        /// <summary>
        /// Turns all point editors on or off together. When they are turned back on, it calls the
        /// two handlers above with null arguments so that their finer enable rules apply again.
        /// </summary>
        private void chbPointCustomUse_CheckedChanged(object sender, EventArgs e)
        {
            this.sePointSymbolPxSize.Enabled = this.chbPointCustomUse.Checked;
            this.sePointSymbolSizeM.Enabled = this.chbPointCustomUse.Checked;
            this.icbPointSymbol.Enabled = this.chbPointCustomUse.Checked;
            this.spPointRotation.Enabled = this.chbPointCustomUse.Checked;
            this.rbPointSymbolSizeM.Enabled = this.chbPointCustomUse.Checked;
            this.rbPointSymbolPre.Enabled = this.chbPointCustomUse.Checked;
            this.rbPointSymbolNo.Enabled = this.chbPointCustomUse.Checked;
            this.rbPointSymbolSizeAbsM.Enabled = this.chbPointCustomUse.Checked;
            this.rbPointSymbolSizePx.Enabled = this.chbPointCustomUse.Checked;
            if (this.chbPointCustomUse.Checked)
            {
                rbPointSymbolNo_CheckedChanged(null, null);
                rbPointSymbolSizePx_CheckedChanged(null, null);
            }
        }

        private void btnSetText_Click(object sender, EventArgs e)
        {
            SetText();
        }

        private void rbTextFromAttribute_CheckedChanged(object sender, EventArgs e)
        {
            // Both editors require the custom-text checkbox. The static-text editor also needs
            // rbTextStatic, and the column picker needs rbTextFromAttribute.
            this.elText.Enabled = rbTextStatic.Checked && chbTextCustomUse.Checked;
            this.cbcTextColumn.Enabled = rbTextFromAttribute.Checked && chbTextCustomUse.Checked;
        }

        private void btnTextFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                // The Tag holds the current Font. If the Tag is not a Font, the as cast gives
                // null.
                dlg.Font = this.btnTextFont.Tag as Font;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The text height is taken from Font.Height, the font's line spacing in
                    // pixels, and is marked as Absolute.
                    SetFont(dlg.Font, dlg.Font.Height, WidthTypes.Absolute);
                }
            }
        }

        private void SetFont(Font font, float textHeight, WidthTypes textHeightType)
        {
            this.btnTextFont.Tag = font;
            // For example, a 10-point Arial font shows as "Arial: 10". A null font clears the
            // text.
            this.btnTextFont.EditValue = font != null ? string.Format("{0}: {1}", font.Name, font.Size) : "";
            this.ctrlTextHeight.LineWidth = textHeight;
            this.ctrlTextHeight.LineWidthType = textHeightType;
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
