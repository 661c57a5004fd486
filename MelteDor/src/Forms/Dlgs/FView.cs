/*
 * Dialog for viewing and editing a vector canvas's map viewport: the center X, the center Y and
 * the pixel size, each in its own spin editor. Init must run before any button is used, because it
 * stores the canvas and fills the editors from the canvas's current viewport. OK and Apply both
 * send the edited values through SetValues to SetViewPort and then redraw the map. Values move
 * between the map's doubles and the editors' decimals in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ValvaTo.Forms;
using VectorCanvas;

namespace MelteDor.Forms.Dlgs
{
    public class FView : FDlgOkCancel
    {
        #region Fields

        /// <summary>
        /// Canvas whose viewport is read and changed; it is null until Init assigns it.
        /// </summary>
        private VectorCanvas.VectorCanvas m_vcnv;

        #endregion

        #region Constructor

        public FView()
        {
            InitializeComponent();
            
            // Turns on the base dialog's Apply button, so edits can be previewed on the map.
            ButtonApply = true;
        }

        public void Init(VectorCanvas.VectorCanvas vcnv)
        {
            m_vcnv = vcnv;

            // Convert.ToDecimal throws OverflowException if the double is NaN or outside decimal's
            // range.
            spX.Value = System.Convert.ToDecimal(m_vcnv.Map.Spatial.Center.X);
            spY.Value = System.Convert.ToDecimal(m_vcnv.Map.Spatial.Center.Y);
            spZoom.Value = System.Convert.ToDecimal(m_vcnv.Map.Spatial.PixelSize);
        }

        #endregion

        #region Buttons click virtual methods

        protected override void BtnOkClicked()
        {
            SetValues();
            // Redraws the map after the viewport changes, so the new view becomes visible.
            m_vcnv.RefreshMap();
        }

        protected override void BtnApplyClicked()
        {
            SetValues();
            m_vcnv.RefreshMap();
        }

        private void SetValues()
        {
            // Arguments are passed as center X, center Y, then pixel size, the same order Init
            // reads them.
            m_vcnv.Map.Spatial.SetViewPort(
                            System.Convert.ToDouble(spX.Value),
                            System.Convert.ToDouble(spY.Value),
                            System.Convert.ToDouble(spZoom.Value));
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        #region InitializeComponent

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FView));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.spY = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.spX = new DevExpress.XtraEditors.SpinEdit();
            this.spZoom = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.spY, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.spX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.spZoom, 1, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // spY
            // 
            resources.ApplyResources(this.spY, "spY");
            this.spY.BackgroundImage = null;
            this.spY.Name = "spY";
            this.spY.Properties.AccessibleDescription = null;
            this.spY.Properties.AccessibleName = null;
            this.spY.Properties.AutoHeight = ((bool)(resources.GetObject("spY.Properties.AutoHeight")));
            this.spY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spY.Properties.Mask.AutoComplete")));
            this.spY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spY.Properties.Mask.BeepOnError")));
            this.spY.Properties.Mask.EditMask = resources.GetString("spY.Properties.Mask.EditMask");
            this.spY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spY.Properties.Mask.IgnoreMaskBlank")));
            this.spY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spY.Properties.Mask.MaskType")));
            this.spY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spY.Properties.Mask.PlaceHolder")));
            this.spY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spY.Properties.Mask.SaveLiteral")));
            this.spY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spY.Properties.Mask.ShowPlaceHolders")));
            this.spY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spY.Properties.NullValuePrompt = resources.GetString("spY.Properties.NullValuePrompt");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // spX
            // 
            resources.ApplyResources(this.spX, "spX");
            this.spX.BackgroundImage = null;
            this.spX.Name = "spX";
            this.spX.Properties.AccessibleDescription = null;
            this.spX.Properties.AccessibleName = null;
            this.spX.Properties.AutoHeight = ((bool)(resources.GetObject("spX.Properties.AutoHeight")));
            this.spX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spX.Properties.Mask.AutoComplete")));
            this.spX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spX.Properties.Mask.BeepOnError")));
            this.spX.Properties.Mask.EditMask = resources.GetString("spX.Properties.Mask.EditMask");
            this.spX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spX.Properties.Mask.IgnoreMaskBlank")));
            this.spX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spX.Properties.Mask.MaskType")));
            this.spX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spX.Properties.Mask.PlaceHolder")));
            this.spX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spX.Properties.Mask.SaveLiteral")));
            this.spX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spX.Properties.Mask.ShowPlaceHolders")));
            this.spX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spX.Properties.NullValuePrompt = resources.GetString("spX.Properties.NullValuePrompt");
            // 
            // spZoom
            // 
            resources.ApplyResources(this.spZoom, "spZoom");
            this.spZoom.BackgroundImage = null;
            this.spZoom.Name = "spZoom";
            this.spZoom.Properties.AccessibleDescription = null;
            this.spZoom.Properties.AccessibleName = null;
            this.spZoom.Properties.AutoHeight = ((bool)(resources.GetObject("spZoom.Properties.AutoHeight")));
            this.spZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spZoom.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spZoom.Properties.Mask.AutoComplete")));
            this.spZoom.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spZoom.Properties.Mask.BeepOnError")));
            this.spZoom.Properties.Mask.EditMask = resources.GetString("spZoom.Properties.Mask.EditMask");
            this.spZoom.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spZoom.Properties.Mask.IgnoreMaskBlank")));
            this.spZoom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spZoom.Properties.Mask.MaskType")));
            this.spZoom.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spZoom.Properties.Mask.PlaceHolder")));
            this.spZoom.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spZoom.Properties.Mask.SaveLiteral")));
            this.spZoom.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spZoom.Properties.Mask.ShowPlaceHolders")));
            this.spZoom.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spZoom.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spZoom.Properties.MaxValue = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.spZoom.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.spZoom.Properties.NullValuePrompt = resources.GetString("spZoom.Properties.NullValuePrompt");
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
            // FView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FView";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SpinEdit spY;
        private DevExpress.XtraEditors.SpinEdit spX;
        private DevExpress.XtraEditors.SpinEdit spZoom;

        #endregion
    }
}
