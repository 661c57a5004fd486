namespace MelteDor.Forms.Dlgs
{
    partial class FPrintTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPrintTable));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chbActive1 = new DevExpress.XtraEditors.CheckEdit();
            this.chbActive2 = new DevExpress.XtraEditors.CheckEdit();
            this.btnAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnFont1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnFont2 = new DevExpress.XtraEditors.SimpleButton();
            this.colEdit1 = new DevExpress.XtraEditors.ColorEdit();
            this.colEdit2 = new DevExpress.XtraEditors.ColorEdit();
            this.elText1 = new DevExpress.XtraEditors.ButtonEdit();
            this.elText2 = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSaveAsTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.colBackground = new DevExpress.XtraEditors.ColorEdit();
            this.colBorder = new DevExpress.XtraEditors.ColorEdit();
            this.spBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.spHeaderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.seBackgroundTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.seBorderTransparency = new DevExpress.XtraEditors.SpinEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnProjectName = new DevExpress.XtraBars.BarButtonItem();
            this.mnMeasure = new DevExpress.XtraBars.BarButtonItem();
            this.mnDate = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbActive1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbActive2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elText1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elText2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spHeaderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBackgroundTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBorderTransparency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chbActive1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chbActive2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddRow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFont1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFont2, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.colEdit1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.colEdit2, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.elText1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.elText2, 5, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // chbActive1
            // 
            resources.ApplyResources(this.chbActive1, "chbActive1");
            this.chbActive1.Name = "chbActive1";
            this.chbActive1.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String2;
            this.chbActive1.CheckedChanged += new System.EventHandler(this.chbActive_CheckedChanged);
            // 
            // chbActive2
            // 
            resources.ApplyResources(this.chbActive2, "chbActive2");
            this.chbActive2.Name = "chbActive2";
            this.chbActive2.Properties.Caption = global::MelteDor.Properties.ResourceTexts.String2;
            this.chbActive2.CheckedChanged += new System.EventHandler(this.chbActive_CheckedChanged);
            // 
            // btnAddRow
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnAddRow, 3);
            resources.ApplyResources(this.btnAddRow, "btnAddRow");
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnFont1
            // 
            resources.ApplyResources(this.btnFont1, "btnFont1");
            this.btnFont1.Name = "btnFont1";
            this.btnFont1.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFont2
            // 
            resources.ApplyResources(this.btnFont2, "btnFont2");
            this.btnFont2.Name = "btnFont2";
            this.btnFont2.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // colEdit1
            // 
            resources.ApplyResources(this.colEdit1, "colEdit1");
            this.colEdit1.Name = "colEdit1";
            this.colEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colEdit1.Properties.Buttons"))))});
            // 
            // colEdit2
            // 
            resources.ApplyResources(this.colEdit2, "colEdit2");
            this.colEdit2.Name = "colEdit2";
            this.colEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colEdit2.Properties.Buttons"))))});
            // 
            // elText1
            // 
            resources.ApplyResources(this.elText1, "elText1");
            this.elText1.Name = "elText1";
            this.elText1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("elText1.Properties.Buttons"))))});
            this.elText1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elText_ButtonClick);
            // 
            // elText2
            // 
            resources.ApplyResources(this.elText2, "elText2");
            this.elText2.Name = "elText2";
            this.elText2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("elText2.Properties.Buttons"))))});
            this.elText2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elText_ButtonClick);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.tableLayoutPanel3);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnSaveAsTemplate, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.colBackground, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.colBorder, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.spBorderWidth, 6, 2);
            this.tableLayoutPanel3.Controls.Add(this.label1, 5, 2);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.spHeaderWidth, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.seBackgroundTransparency, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.seBorderTransparency, 3, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // btnSaveAsTemplate
            // 
            resources.ApplyResources(this.btnSaveAsTemplate, "btnSaveAsTemplate");
            this.btnSaveAsTemplate.Name = "btnSaveAsTemplate";
            this.btnSaveAsTemplate.Click += new System.EventHandler(this.btnSaveAsTemplate_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // colBackground
            // 
            resources.ApplyResources(this.colBackground, "colBackground");
            this.colBackground.Name = "colBackground";
            this.colBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colBackground.Properties.Buttons"))))});
            // 
            // colBorder
            // 
            resources.ApplyResources(this.colBorder, "colBorder");
            this.colBorder.Name = "colBorder";
            this.colBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colBorder.Properties.Buttons"))))});
            // 
            // spBorderWidth
            // 
            resources.ApplyResources(this.spBorderWidth, "spBorderWidth");
            this.spBorderWidth.Name = "spBorderWidth";
            this.spBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spBorderWidth.Properties.IsFloatValue = false;
            this.spBorderWidth.Properties.Mask.EditMask = resources.GetString("spBorderWidth.Properties.Mask.EditMask");
            this.spBorderWidth.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // spHeaderWidth
            // 
            resources.ApplyResources(this.spHeaderWidth, "spHeaderWidth");
            this.spHeaderWidth.Name = "spHeaderWidth";
            this.spHeaderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spHeaderWidth.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spHeaderWidth.Properties.IsFloatValue = false;
            this.spHeaderWidth.Properties.Mask.EditMask = resources.GetString("spHeaderWidth.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // seBackgroundTransparency
            // 
            resources.ApplyResources(this.seBackgroundTransparency, "seBackgroundTransparency");
            this.seBackgroundTransparency.Name = "seBackgroundTransparency";
            this.seBackgroundTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seBackgroundTransparency.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seBackgroundTransparency.Properties.Mask.EditMask = resources.GetString("seBackgroundTransparency.Properties.Mask.EditMask");
            this.seBackgroundTransparency.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seBackgroundTransparency.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seBackgroundTransparency.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // seBorderTransparency
            // 
            resources.ApplyResources(this.seBorderTransparency, "seBorderTransparency");
            this.seBorderTransparency.Name = "seBorderTransparency";
            this.seBorderTransparency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seBorderTransparency.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seBorderTransparency.Properties.Mask.EditMask = resources.GetString("seBorderTransparency.Properties.Mask.EditMask");
            this.seBorderTransparency.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("seBorderTransparency.Properties.Mask.UseMaskAsDisplayFormat")));
            this.seBorderTransparency.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnProjectName),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnMeasure),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnDate)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // mnProjectName
            // 
            resources.ApplyResources(this.mnProjectName, "mnProjectName");
            this.mnProjectName.Id = 0;
            this.mnProjectName.Name = "mnProjectName";
            this.mnProjectName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnProjectName_ItemClick);
            // 
            // mnMeasure
            // 
            resources.ApplyResources(this.mnMeasure, "mnMeasure");
            this.mnMeasure.Id = 1;
            this.mnMeasure.Name = "mnMeasure";
            this.mnMeasure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnMeasure_ItemClick);
            // 
            // mnDate
            // 
            resources.ApplyResources(this.mnDate, "mnDate");
            this.mnDate.Id = 2;
            this.mnDate.Name = "mnDate";
            this.mnDate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnDate_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnProjectName,
            this.mnMeasure,
            this.mnDate});
            this.barManager1.MaxItemId = 3;
            // 
            // FPrintTable
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FPrintTable";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chbActive1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbActive2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elText1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elText2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spHeaderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBackgroundTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBorderTransparency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit chbActive1;
        private DevExpress.XtraEditors.CheckEdit chbActive2;
        private DevExpress.XtraEditors.SimpleButton btnAddRow;
        private DevExpress.XtraEditors.SimpleButton btnFont1;
        private DevExpress.XtraEditors.SimpleButton btnFont2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ColorEdit colBackground;
        private DevExpress.XtraEditors.ColorEdit colBorder;
        private DevExpress.XtraEditors.SpinEdit spBorderWidth;
        private DevExpress.XtraEditors.ColorEdit colEdit1;
        private DevExpress.XtraEditors.ColorEdit colEdit2;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SpinEdit spHeaderWidth;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem mnProjectName;
        private DevExpress.XtraBars.BarButtonItem mnMeasure;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ButtonEdit elText1;
        private DevExpress.XtraEditors.ButtonEdit elText2;
        private DevExpress.XtraBars.BarButtonItem mnDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSaveAsTemplate;
        private DevExpress.XtraEditors.SpinEdit seBackgroundTransparency;
        private DevExpress.XtraEditors.SpinEdit seBorderTransparency;
    }
}
