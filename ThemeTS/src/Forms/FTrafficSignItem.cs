/*
 * Edits one traffic sign item as a code, a catalogue name, a custom flag and a data string, with a
 * preview image kept in step. Init and the browse, edit and refresh buttons all go through
 * SetTrafficSign, which looks up the catalogue item into m_tsItem and shows one editor per
 * editable area. GetData reads m_tsItem back, so the data it builds always follows the layout of
 * the last SetTrafficSign call. The data string is "c" for a custom sign, '|'-joined area values
 * for an editable item, or the raw text of elData00 otherwise. On OK, BtnOkClicked writes the code
 * and the GetData result into the item, which callers read through SignItem.
 */
namespace ThemeTS.Forms
{
    using global::ThemeTS.List;
    using ValvaTo.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ThemeTS.Properties;
    using DevExpress.XtraEditors;
    using VeldaZa.Settings;

    /// <summary>
    /// Without Init the editors keep their designer state, m_tsItem stays null, and OK creates a
    /// fresh item from elData00 and an empty code.
    /// </summary>
    internal class FTrafficSignItem : FDlgOkCancel
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnBrowse1;
        private DevExpress.XtraEditors.PictureEdit picSign1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lblHodnota;
        private DevExpress.XtraEditors.SimpleButton btnEdit1;
        private DevExpress.XtraEditors.TextEdit elCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit elName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tblHodnota;
        private TextEdit elData12;
        private TextEdit elData11;
        private TextEdit elData02;
        private TextEdit elData01;
        private TextEdit elData00;
        private TextEdit elData10;
        private TextEdit elData20;
        private TextEdit elData21;
        private TextEdit elData22;
        private CheckEdit chbCustom;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Null until Init receives an item or OK creates one.
        /// </summary>
        FTrafficSign.SignItem m_item;
        /// <summary>
        /// Catalogue or custom entry found by the last SetTrafficSign call with a non-empty code;
        /// GetData depends on it to decide between joined area values and raw text.
        /// </summary>
        ThemeTS.List.TsList.TsItem m_tsItem;
        /// <summary>
        /// Only passed on to the browser and cross-shape dialogs.
        /// </summary>
        private ISetting m_setting;
        /// <summary>
        /// All nine editors, including elData00, which doubles as the single raw-data field when no
        /// editable areas exist.
        /// </summary>
        private System.Collections.Generic.IDictionary<int, DevExpress.XtraEditors.TextEdit> m_dataEditors = new System.Collections.Generic.Dictionary<int, DevExpress.XtraEditors.TextEdit>();

        /// <summary>
        /// Keys follow the row*10+column layout that GetData and SetTrafficSign compute for each
        /// area.
        /// </summary>
        public FTrafficSignItem(ISetting setting)
        {
            m_setting = setting;
            this.InitializeComponent();
            // InitializeComponent must run first, because before it the editor fields are still
            // null and null entries would be stored.
            m_dataEditors.Add(0, elData00);
            m_dataEditors.Add(1, elData01);
            m_dataEditors.Add(2, elData02);
            m_dataEditors.Add(10, elData10);
            m_dataEditors.Add(11, elData11);
            m_dataEditors.Add(12, elData12);
            m_dataEditors.Add(20, elData20);
            m_dataEditors.Add(21, elData21);
            m_dataEditors.Add(22, elData22);
        }

        /// <summary>
        /// After OK this is the same object Init received, with updated values, or the new item if
        /// Init received null.
        /// </summary>
        internal FTrafficSign.SignItem SignItem
        {
            get { return m_item; }
        }
        /// <summary>
        /// For example, an item with Code "A1" and Data "c" is looked up as a custom sign, and its
        /// value row is hidden.
        /// </summary>
        public void Init(FTrafficSign.SignItem item)
        {
            m_item = item;
            if (m_item != null)
            {
                // A sign counts as custom only when its data is exactly "c", the marker
                // btnBrowse_Click stores for custom signs.
                SetTrafficSign(m_item.Code, m_item.Data, "c".Equals(m_item.Data));
            }
            else
            {
                // An empty code skips the lookup, so only elData00 is shown with empty text and
                // the preview is cleared.
                SetTrafficSign("", "",false);
            }
        }

        /// <summary>
        /// Creates the item on first OK, then updates code, data and image in place, so the
        /// caller's item object is changed.
        /// </summary>
        protected override void BtnOkClicked()
        {
            if (m_item == null)
                m_item = new FTrafficSign.SignItem();
            m_item.Code = elCode.Text;
            m_item.Data = GetData();
            m_item.InitImage();
        }
        /// <summary>
        /// Nacita data z databoxov
        /// </summary>
        string GetData()
        {            
            string data = "";
            bool editable = false;
            if (m_tsItem != null)
                if (m_tsItem.IsEditable)
                    foreach (ThemeTS.List.TsList.TsArea area in m_tsItem.Areas)
                    {
                        // Each area maps to an editor key of row*10+column, so row 1 column 2
                        // gives key 12. Rows and columns must stay within 0..2 or the lookup
                        // throws KeyNotFoundException.
                        int cell = area.Row * 10 + area.Column;
                        // Values are joined with '|' in area order, the same order SetTrafficSign
                        // uses to split them back. Every area after the first adds a separator,
                        // so "" then "5" yields "|5" and keeps its position.
                        data += (editable ? "|" : "") + m_dataEditors[cell].Text.Trim();
                        editable = true;
                    }
            // With no catalogue item, or an item without editable areas, the whole value is the
            // raw text of elData00.
            if (!editable)
                data = elData00.Text;
            // For two areas at row 0, columns 0 and 1, holding " A " and "B", the result is "A|B";
            // area values are trimmed, but the raw elData00 fallback is returned untrimmed.
            return data;
        }
        /// <summary>
        /// Resets the editors and column widths, sets preview, code, name and custom flag, then
        /// resolves the catalogue item and fills the editors. All of this runs inside
        /// SuspendLayout, so the form is laid out once at the end.
        /// </summary>
        void SetTrafficSign(string code, string data,bool custom)
        {
            this.SuspendLayout();
            // Editors from a previous sign would otherwise stay visible next to the new sign's
            // areas.
            foreach (TextEdit elData in m_dataEditors.Values)
            {
                elData.Visible = false;
            }
            // Columns are reset to equal thirds first, because an earlier call may have collapsed
            // two of them to zero width.
            tblHodnota.ColumnStyles[0].SizeType = System.Windows.Forms.SizeType.Percent;
            tblHodnota.ColumnStyles[0].Width = 33.3f;
            tblHodnota.ColumnStyles[1].SizeType = System.Windows.Forms.SizeType.Percent;
            tblHodnota.ColumnStyles[1].Width = 33.3f;
            tblHodnota.ColumnStyles[2].SizeType = System.Windows.Forms.SizeType.Percent;
            tblHodnota.ColumnStyles[2].Width = 33.3f;
            // Only code "E2B" (case-insensitive) has a junction shape, so the edit button is
            // enabled only for it.
            btnEdit1.Enabled = (code != null && code.Equals("E2B", StringComparison.OrdinalIgnoreCase));
            // The preview is built from the code and data passed in, before the catalogue lookup,
            // so it does not depend on whether the item is found.
            picSign1.Image = string.IsNullOrEmpty(code) ? null : FTrafficSign.SignItem.GetImage(code, data);
            elCode.Text = code;
            elName.Text = "";
            chbCustom.Checked = custom;
            // Set once any area editor is shown; it decides whether elData00 falls back to holding
            // the whole data string.
            bool b = false;
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    // Custom and catalogue signs are looked up separately, so the same code can
                    // resolve to different items.
                    if(custom)
                        m_tsItem = ThemeTS.List.TsList.This.GetCustomItem(code);
                    else
                        m_tsItem = ThemeTS.List.TsList.This.GetItem(code);

                    if (m_tsItem != null)
                    {
                        string[] values = data.Split('|');
                        elName.Text = m_tsItem.Name;
                        if (m_tsItem.IsEditable)
                        {
                            // Parts beyond the number of areas are ignored, so "A|B|C" with two
                            // areas drops "C".
                            for (int i = 0; i < m_tsItem.Areas.Count; i++)
                            {
                                ThemeTS.List.TsList.TsArea area = m_tsItem.Areas[i];
                                int cell = area.Row * 10 + area.Column;
                                m_dataEditors[cell].Visible = true;
                                // Data with fewer '|' parts than areas leaves the remaining
                                // editors empty.
                                if (i < values.Length)
                                    m_dataEditors[cell].Text = values[i];
                                else
                                    m_dataEditors[cell].Text = "";
                                b = true;
                            }
                        }
                    }
                    else
                        elName.Text = "";
                }
                // Without editable areas, elData00 alone is shown and holds the whole data string.
                if (!b)
                {
                    elData00.Visible = true;
                    elData00.Text = data;
                }
                // For a custom sign the value row is hidden, but the editors still hold the data,
                // so GetData keeps returning it on OK.
                lblHodnota.Visible = !custom;
                tblHodnota.Visible = !custom;
                if (!custom)
                {
                    // cnt counts the visible editors, and col ends at the column of the last one
                    // found; col is used only when cnt is 1. For example, a single area at row 0,
                    // column 1 gives col 1 and widths 0, 100 and 0.
                    int cnt = 0;
                    int col = -1;
                    foreach (TextEdit elData in m_dataEditors.Values)
                    {
                        if (elData.Visible)
                        {
                            col = tblHodnota.GetCellPosition(elData).Column;
                            cnt++;
                        }
                    }
                    // With exactly one visible editor, its column takes the full width and the
                    // other two get zero, so the field spans the row.
                    if (cnt == 1)
                    {
                        for (int i = 0; i < tblHodnota.ColumnStyles.Count; i++)
                        {
                            if (i == col)
                            {
                                tblHodnota.ColumnStyles[i].SizeType = System.Windows.Forms.SizeType.Percent;
                                tblHodnota.ColumnStyles[i].Width = 100;
                            }
                            else
                            {
                                tblHodnota.ColumnStyles[i].SizeType = System.Windows.Forms.SizeType.Percent;
                                tblHodnota.ColumnStyles[i].Width = 0;
                            }
                        }
                    }
                }
            }
            finally
            {
                // In finally so layout resumes even when the lookup or the '|' split throws.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Opens the sign browser and, on a chosen code, builds the initial data: "c" for a custom
        /// sign, a cross shape for E2B, and empty otherwise.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string code = "";
            bool custom = false;
            using (FTrafficSignBrowser f = new FTrafficSignBrowser(m_setting))
            {
                f.Init();
                if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    code = f.SignCode;
                    custom = f.CustomSign;
                }
            }
            // An empty code means the browser was cancelled, and the current sign is left
            // unchanged.
            if (!string.IsNullOrEmpty(code))
            {
                string data = "";
                if (custom)
                    data = "c";
                else if (code.Equals("E2B", StringComparison.OrdinalIgnoreCase))
                {
                    using (FCrossShape f = new FCrossShape(m_setting))
                    {
                        // data is still empty here, so the shape dialog opens with an empty code.
                        f.Code = data;
                        // Cancelling the shape dialog still applies the chosen E2B sign, with
                        // empty data.
                        if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            data = f.Code;
                        }
                    }
                }
                SetTrafficSign(code, data, custom);
            }
        }

        /// <summary>
        /// Reached only while btnEdit1 is enabled, which SetTrafficSign allows only for code E2B;
        /// cancelling leaves the current data untouched.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            using (FCrossShape f = new FCrossShape(m_setting))
            {
                if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The new shape always replaces the data as a non-custom sign, and the dialog
                    // does not get the current shape first.
                    SetTrafficSign(elCode.Text, f.Code, false);
                }
            }
        }

        /// <summary>
        /// Because GetData trims each area value, a refresh also drops surrounding spaces from the
        /// editors.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the editors from the values already entered, keeping them in area order.
            SetTrafficSign(elCode.Text, GetData(), chbCustom.Checked);
        }

        /// <summary>
        /// Shared by all nine editors, so any edit redraws the preview from the combined data.
        /// </summary>
        private void elData_EditValueChanged(object sender, EventArgs e)
        {
            // With an empty code the preview is cleared instead of calling GetImage.
            picSign1.Image = string.IsNullOrEmpty(elCode.Text) ? null : FTrafficSign.SignItem.GetImage(elCode.Text, GetData());
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each data editor is placed in tblHodnota at column then row matching its name, so
        /// elData12 sits at column 2, row 1. This keeps the cell positions that SetTrafficSign
        /// reads in step with the row*10+column keys. All nine editors share
        /// elData_EditValueChanged. Code, name and the custom check box are read-only, so they
        /// change only through SetTrafficSign.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTrafficSignItem));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tblHodnota = new System.Windows.Forms.TableLayoutPanel();
            this.elData12 = new DevExpress.XtraEditors.TextEdit();
            this.elData11 = new DevExpress.XtraEditors.TextEdit();
            this.elData02 = new DevExpress.XtraEditors.TextEdit();
            this.elData01 = new DevExpress.XtraEditors.TextEdit();
            this.elData00 = new DevExpress.XtraEditors.TextEdit();
            this.elData10 = new DevExpress.XtraEditors.TextEdit();
            this.elData20 = new DevExpress.XtraEditors.TextEdit();
            this.elData21 = new DevExpress.XtraEditors.TextEdit();
            this.elData22 = new DevExpress.XtraEditors.TextEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.elName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.elCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnBrowse1 = new DevExpress.XtraEditors.SimpleButton();
            this.picSign1 = new DevExpress.XtraEditors.PictureEdit();
            this.lblHodnota = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit1 = new DevExpress.XtraEditors.SimpleButton();
            this.chbCustom = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblHodnota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elData12.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData11.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData00.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData20.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData21.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData22.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSign1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tblHodnota, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.elName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.elCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBrowse1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.picSign1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHodnota, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnEdit1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chbCustom, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tblHodnota
            // 
            resources.ApplyResources(this.tblHodnota, "tblHodnota");
            this.tableLayoutPanel1.SetColumnSpan(this.tblHodnota, 4);
            this.tblHodnota.Controls.Add(this.elData12, 2, 1);
            this.tblHodnota.Controls.Add(this.elData11, 1, 1);
            this.tblHodnota.Controls.Add(this.elData02, 2, 0);
            this.tblHodnota.Controls.Add(this.elData01, 1, 0);
            this.tblHodnota.Controls.Add(this.elData00, 0, 0);
            this.tblHodnota.Controls.Add(this.elData10, 0, 1);
            this.tblHodnota.Controls.Add(this.elData20, 0, 2);
            this.tblHodnota.Controls.Add(this.elData21, 1, 2);
            this.tblHodnota.Controls.Add(this.elData22, 2, 2);
            this.tblHodnota.Name = "tblHodnota";
            // 
            // elData12
            // 
            resources.ApplyResources(this.elData12, "elData12");
            this.elData12.Name = "elData12";
            this.elData12.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData11
            // 
            resources.ApplyResources(this.elData11, "elData11");
            this.elData11.Name = "elData11";
            this.elData11.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData02
            // 
            resources.ApplyResources(this.elData02, "elData02");
            this.elData02.Name = "elData02";
            this.elData02.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData01
            // 
            resources.ApplyResources(this.elData01, "elData01");
            this.elData01.Name = "elData01";
            this.elData01.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData00
            // 
            resources.ApplyResources(this.elData00, "elData00");
            this.elData00.Name = "elData00";
            this.elData00.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData10
            // 
            resources.ApplyResources(this.elData10, "elData10");
            this.elData10.Name = "elData10";
            this.elData10.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData20
            // 
            resources.ApplyResources(this.elData20, "elData20");
            this.elData20.Name = "elData20";
            this.elData20.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData21
            // 
            resources.ApplyResources(this.elData21, "elData21");
            this.elData21.Name = "elData21";
            this.elData21.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // elData22
            // 
            resources.ApplyResources(this.elData22, "elData22");
            this.elData22.Name = "elData22";
            this.elData22.EditValueChanged += new System.EventHandler(this.elData_EditValueChanged);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // elName
            // 
            resources.ApplyResources(this.elName, "elName");
            this.tableLayoutPanel1.SetColumnSpan(this.elName, 4);
            this.elName.Name = "elName";
            this.elName.Properties.ReadOnly = true;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // elCode
            // 
            resources.ApplyResources(this.elCode, "elCode");
            this.tableLayoutPanel1.SetColumnSpan(this.elCode, 4);
            this.elCode.Name = "elCode";
            this.elCode.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // btnBrowse1
            // 
            resources.ApplyResources(this.btnBrowse1, "btnBrowse1");
            this.btnBrowse1.Name = "btnBrowse1";
            this.btnBrowse1.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // picSign1
            // 
            resources.ApplyResources(this.picSign1, "picSign1");
            this.picSign1.Name = "picSign1";
            // 
            // lblHodnota
            // 
            resources.ApplyResources(this.lblHodnota, "lblHodnota");
            this.lblHodnota.Name = "lblHodnota";
            // 
            // btnEdit1
            // 
            resources.ApplyResources(this.btnEdit1, "btnEdit1");
            this.btnEdit1.Image = global::ThemeTS.Properties.Resources.Edit;
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // chbCustom
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chbCustom, 2);
            resources.ApplyResources(this.chbCustom, "chbCustom");
            this.chbCustom.Name = "chbCustom";
            this.chbCustom.Properties.AutoWidth = true;
            this.chbCustom.Properties.Caption = resources.GetString("chbCustom.Properties.Caption");
            this.chbCustom.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("chbCustom.Properties.GlyphAlignment")));
            this.chbCustom.Properties.ReadOnly = true;
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // Appearance
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "FTrafficSignItem";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tblHodnota.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.elData12.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData11.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData00.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData20.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData21.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elData22.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSign1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
