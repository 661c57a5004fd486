/*
 * Lets the user view and edit a project's canvas grid settings. Init copies the grid's current
 * values into the editors and keeps the project. OK writes the editor values back to the grid,
 * redraws the canvas and marks the project dirty. Apply does the same write-back, then runs the
 * base Apply handling. Init must be called before OK or Apply, because the project reference is
 * set only there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelteDor.Project;
using ValvaTo;
using DevExpress.XtraEditors;

namespace MelteDor.Forms.Dlgs
{
	public class FGrid : ValvaTo.Forms.FDlgOkCancel
	{
		/// <summary>
		/// Set only by Init; the OK and Apply handlers read it.
		/// </summary>
		private Project.Project m_project;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label lblTheme;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit chbEnabled;
        private DevExpress.XtraEditors.SpinEdit seY;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SpinEdit seX;
        private DevExpress.XtraEditors.ComboBoxEdit cbMeasureType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.SpinEdit seLineWidth;
        private Controls.ColorCtrl colColor;
        private System.Windows.Forms.Label label8;
        private SpinEdit seOriginX;
        private SpinEdit seOriginY;
        private System.Windows.Forms.Label label9;

		public FGrid()
		{
			InitializeComponent();

			ButtonApply = true;
		}

        #region events handling

		public void Init(Project.Project project)
		{
			m_project = project;

			chbEnabled.Checked = m_project.Canvas.Grid.Enabled;

            // Spin editors hold decimals while the grid stores doubles, so values are converted on
            // the way in here and on the way out in BtnOkClicked.
            seX.Value = Convert.ToDecimal(m_project.Canvas.Grid.RepeatXBy);
            seY.Value = Convert.ToDecimal(m_project.Canvas.Grid.RepeatYBy);

            seOriginX.Value = Convert.ToDecimal(m_project.Canvas.Grid.OriginX);
            seOriginY.Value = Convert.ToDecimal(m_project.Canvas.Grid.OriginY);

            seLineWidth.Value = Convert.ToDecimal(m_project.Canvas.Grid.LineWidth);
			colColor.Color = m_project.Canvas.Grid.Color;
			// Combo index 0 means pixels and index 1 means the other unit; this mapping must stay
			// in step with BtnOkClicked and with the item order loaded from resources.
			cbMeasureType.SelectedIndex = m_project.Canvas.Grid.InPixels ? 0 : 1;
		}

		protected override void BtnOkClicked()
		{
			m_project.Canvas.Grid.Enabled = chbEnabled.Checked;

            m_project.Canvas.Grid.RepeatXBy = Convert.ToDouble(seX.Value);
            m_project.Canvas.Grid.RepeatYBy = Convert.ToDouble(seY.Value);

            m_project.Canvas.Grid.OriginX = Convert.ToDouble(seOriginX.Value);
            m_project.Canvas.Grid.OriginY = Convert.ToDouble(seOriginY.Value); 
            
            // LineWidth is a float; seLineWidth has IsFloatValue off.
            m_project.Canvas.Grid.LineWidth = Convert.ToSingle(seLineWidth.Value);
			m_project.Canvas.Grid.Color = colColor.Color;
			// Any index other than 0, including -1 for no selection, stores InPixels as false.
			m_project.Canvas.Grid.InPixels = (cbMeasureType.SelectedIndex == 0);

			// The canvas is refreshed only after every grid value is written, so it redraws with
			// the complete new settings.
			m_project.Canvas.Refresh();
			m_project.Dirty = true;
		}

		protected override void BtnApplyClicked()
		{
			// Apply reuses the OK write-back so both buttons store identical values before the
			// base handling runs.
			BtnOkClicked();
			base.BtnApplyClicked();
		}

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check matters.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGrid));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.seOriginX = new DevExpress.XtraEditors.SpinEdit();
            this.seOriginY = new DevExpress.XtraEditors.SpinEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.seY = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTheme = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chbEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.seX = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.seLineWidth = new DevExpress.XtraEditors.SpinEdit();
            this.colColor = new MelteDor.Forms.Dlgs.Controls.ColorCtrl();
            this.cbMeasureType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seOriginX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOriginY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMeasureType.Properties)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.seOriginX, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.seOriginY, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.seY, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblTheme, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chbEnabled, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.seX, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.seLineWidth, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.colColor, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cbMeasureType, 1, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // seOriginX
            // 
            resources.ApplyResources(this.seOriginX, "seOriginX");
            this.seOriginX.BackgroundImage = null;
            this.seOriginX.Name = "seOriginX";
            this.seOriginX.Properties.AccessibleDescription = null;
            this.seOriginX.Properties.AccessibleName = null;
            this.seOriginX.Properties.AutoHeight = ((bool)(resources.GetObject("seOriginX.Properties.AutoHeight")));
            this.seOriginX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seOriginX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seOriginX.Properties.Mask.AutoComplete")));
            this.seOriginX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seOriginX.Properties.Mask.BeepOnError")));
            this.seOriginX.Properties.Mask.EditMask = resources.GetString("seOriginX.Properties.Mask.EditMask");
            this.seOriginX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seOriginX.Properties.Mask.IgnoreMaskBlank")));
            this.seOriginX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seOriginX.Properties.Mask.MaskType")));
            this.seOriginX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seOriginX.Properties.Mask.PlaceHolder")));
            this.seOriginX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seOriginX.Properties.Mask.SaveLiteral")));
            this.seOriginX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seOriginX.Properties.Mask.ShowPlaceHolders")));
            this.seOriginX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seOriginX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seOriginX.Properties.NullValuePrompt = resources.GetString("seOriginX.Properties.NullValuePrompt");
            // 
            // seOriginY
            // 
            resources.ApplyResources(this.seOriginY, "seOriginY");
            this.seOriginY.BackgroundImage = null;
            this.seOriginY.Name = "seOriginY";
            this.seOriginY.Properties.AccessibleDescription = null;
            this.seOriginY.Properties.AccessibleName = null;
            this.seOriginY.Properties.AutoHeight = ((bool)(resources.GetObject("seOriginY.Properties.AutoHeight")));
            this.seOriginY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seOriginY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seOriginY.Properties.Mask.AutoComplete")));
            this.seOriginY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seOriginY.Properties.Mask.BeepOnError")));
            this.seOriginY.Properties.Mask.EditMask = resources.GetString("seOriginY.Properties.Mask.EditMask");
            this.seOriginY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seOriginY.Properties.Mask.IgnoreMaskBlank")));
            this.seOriginY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seOriginY.Properties.Mask.MaskType")));
            this.seOriginY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seOriginY.Properties.Mask.PlaceHolder")));
            this.seOriginY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seOriginY.Properties.Mask.SaveLiteral")));
            this.seOriginY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seOriginY.Properties.Mask.ShowPlaceHolders")));
            this.seOriginY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seOriginY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seOriginY.Properties.NullValuePrompt = resources.GetString("seOriginY.Properties.NullValuePrompt");
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // seY
            // 
            resources.ApplyResources(this.seY, "seY");
            this.seY.BackgroundImage = null;
            this.seY.Name = "seY";
            this.seY.Properties.AccessibleDescription = null;
            this.seY.Properties.AccessibleName = null;
            this.seY.Properties.AutoHeight = ((bool)(resources.GetObject("seY.Properties.AutoHeight")));
            this.seY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seY.Properties.Mask.AutoComplete")));
            this.seY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seY.Properties.Mask.BeepOnError")));
            this.seY.Properties.Mask.EditMask = resources.GetString("seY.Properties.Mask.EditMask");
            this.seY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seY.Properties.Mask.IgnoreMaskBlank")));
            this.seY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seY.Properties.Mask.MaskType")));
            this.seY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seY.Properties.Mask.PlaceHolder")));
            this.seY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seY.Properties.Mask.SaveLiteral")));
            this.seY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seY.Properties.Mask.ShowPlaceHolders")));
            this.seY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seY.Properties.NullValuePrompt = resources.GetString("seY.Properties.NullValuePrompt");
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // lblTheme
            // 
            this.lblTheme.AccessibleDescription = null;
            this.lblTheme.AccessibleName = null;
            resources.ApplyResources(this.lblTheme, "lblTheme");
            this.lblTheme.Font = null;
            this.lblTheme.Name = "lblTheme";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // chbEnabled
            // 
            resources.ApplyResources(this.chbEnabled, "chbEnabled");
            this.chbEnabled.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.chbEnabled, 2);
            this.chbEnabled.Name = "chbEnabled";
            this.chbEnabled.Properties.AccessibleDescription = null;
            this.chbEnabled.Properties.AccessibleName = null;
            this.chbEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("chbEnabled.Properties.AutoHeight")));
            this.chbEnabled.Properties.Caption = resources.GetString("chbEnabled.Properties.Caption");
            this.chbEnabled.Properties.DisplayValueChecked = resources.GetString("chbEnabled.Properties.DisplayValueChecked");
            this.chbEnabled.Properties.DisplayValueGrayed = resources.GetString("chbEnabled.Properties.DisplayValueGrayed");
            this.chbEnabled.Properties.DisplayValueUnchecked = resources.GetString("chbEnabled.Properties.DisplayValueUnchecked");
            this.chbEnabled.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbEnabled.Properties.GlyphAlignment")));
            // 
            // seX
            // 
            resources.ApplyResources(this.seX, "seX");
            this.seX.BackgroundImage = null;
            this.seX.Name = "seX";
            this.seX.Properties.AccessibleDescription = null;
            this.seX.Properties.AccessibleName = null;
            this.seX.Properties.AutoHeight = ((bool)(resources.GetObject("seX.Properties.AutoHeight")));
            this.seX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seX.Properties.Mask.AutoComplete")));
            this.seX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seX.Properties.Mask.BeepOnError")));
            this.seX.Properties.Mask.EditMask = resources.GetString("seX.Properties.Mask.EditMask");
            this.seX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seX.Properties.Mask.IgnoreMaskBlank")));
            this.seX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seX.Properties.Mask.MaskType")));
            this.seX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seX.Properties.Mask.PlaceHolder")));
            this.seX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seX.Properties.Mask.SaveLiteral")));
            this.seX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seX.Properties.Mask.ShowPlaceHolders")));
            this.seX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seX.Properties.NullValuePrompt = resources.GetString("seX.Properties.NullValuePrompt");
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // seLineWidth
            // 
            resources.ApplyResources(this.seLineWidth, "seLineWidth");
            this.seLineWidth.BackgroundImage = null;
            this.seLineWidth.Name = "seLineWidth";
            this.seLineWidth.Properties.AccessibleDescription = null;
            this.seLineWidth.Properties.AccessibleName = null;
            this.seLineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("seLineWidth.Properties.AutoHeight")));
            this.seLineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seLineWidth.Properties.IsFloatValue = false;
            this.seLineWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("seLineWidth.Properties.Mask.AutoComplete")));
            this.seLineWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("seLineWidth.Properties.Mask.BeepOnError")));
            this.seLineWidth.Properties.Mask.EditMask = resources.GetString("seLineWidth.Properties.Mask.EditMask");
            this.seLineWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("seLineWidth.Properties.Mask.IgnoreMaskBlank")));
            this.seLineWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("seLineWidth.Properties.Mask.MaskType")));
            this.seLineWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("seLineWidth.Properties.Mask.PlaceHolder")));
            this.seLineWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("seLineWidth.Properties.Mask.SaveLiteral")));
            this.seLineWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("seLineWidth.Properties.Mask.ShowPlaceHolders")));
            this.seLineWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seLineWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seLineWidth.Properties.NullValuePrompt = resources.GetString("seLineWidth.Properties.NullValuePrompt");
            // 
            // colColor
            // 
            this.colColor.AccessibleDescription = null;
            this.colColor.AccessibleName = null;
            resources.ApplyResources(this.colColor, "colColor");
            this.colColor.BackgroundImage = null;
            this.colColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colColor.Font = null;
            this.colColor.Name = "colColor";
            // 
            // cbMeasureType
            // 
            resources.ApplyResources(this.cbMeasureType, "cbMeasureType");
            this.cbMeasureType.BackgroundImage = null;
            this.cbMeasureType.EditValue = null;
            this.cbMeasureType.Name = "cbMeasureType";
            this.cbMeasureType.Properties.AccessibleDescription = null;
            this.cbMeasureType.Properties.AccessibleName = null;
            this.cbMeasureType.Properties.AutoHeight = ((bool)(resources.GetObject("cbMeasureType.Properties.AutoHeight")));
            this.cbMeasureType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbMeasureType.Properties.Buttons"))))});
            this.cbMeasureType.Properties.Items.AddRange(new object[] {
            resources.GetString("cbMeasureType.Properties.Items"),
            resources.GetString("cbMeasureType.Properties.Items1")});
            this.cbMeasureType.Properties.NullValuePrompt = resources.GetString("cbMeasureType.Properties.NullValuePrompt");
            this.cbMeasureType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // FGrid
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Icon = null;
            this.Name = "FGrid";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seOriginX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOriginY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMeasureType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
