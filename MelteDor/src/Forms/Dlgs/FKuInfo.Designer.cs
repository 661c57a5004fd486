namespace MelteDor.Forms.Dlgs
{
    partial class FKuInfo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FKuInfo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.xTab = new DevExpress.XtraTab.XtraTabControl();
            this.pgParcela = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.leKU = new DevExpress.XtraEditors.LookUpEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbParcelaTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.elParNumber = new DevExpress.XtraEditors.TextEdit();
            this.elAddNumber = new DevExpress.XtraEditors.TextEdit();
            this.pgBudova = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBudCastObce = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.elBudCislo = new DevExpress.XtraEditors.TextEdit();
            this.cbBudTypBudovy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.leBudKU = new DevExpress.XtraEditors.LookUpEdit();
            this.btnLoadCastObce = new DevExpress.XtraEditors.SimpleButton();
            this.pgJednotka = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbJedCastObce = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.elJedCisloBudovy = new DevExpress.XtraEditors.TextEdit();
            this.cbJedTypBudovy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.leJedObce = new DevExpress.XtraEditors.LookUpEdit();
            this.btnJedLoadCastObceList = new DevExpress.XtraEditors.SimpleButton();
            this.elJedCisloJednotky = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.webbrowser = new System.Windows.Forms.WebBrowser();
            this.webBrowserResult = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xTab)).BeginInit();
            this.xTab.SuspendLayout();
            this.pgParcela.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leKU.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParcelaTyp.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elParNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAddNumber.Properties)).BeginInit();
            this.pgBudova.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBudCastObce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elBudCislo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBudTypBudovy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBudKU.Properties)).BeginInit();
            this.pgJednotka.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbJedCastObce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elJedCisloBudovy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbJedTypBudovy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leJedObce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elJedCisloJednotky.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.xTab, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnPrint, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // xTab
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.xTab, 3);
            resources.ApplyResources(this.xTab, "xTab");
            this.xTab.Name = "xTab";
            this.xTab.SelectedTabPage = this.pgParcela;
            this.xTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgParcela,
            this.pgBudova,
            this.pgJednotka});
            // 
            // pgParcela
            // 
            this.pgParcela.Controls.Add(this.tableLayoutPanel3);
            this.pgParcela.Name = "pgParcela";
            resources.ApplyResources(this.pgParcela, "pgParcela");
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label6, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.leKU, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbParcelaTyp, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // leKU
            // 
            resources.ApplyResources(this.leKU, "leKU");
            this.leKU.Name = "leKU";
            this.leKU.Properties.AutoSearchColumnIndex = 1;
            this.leKU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leKU.Properties.Buttons"))))});
            this.leKU.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leKU.Properties.Columns"), ((int)(resources.GetObject("leKU.Properties.Columns1"))), resources.GetString("leKU.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leKU.Properties.Columns3"), resources.GetString("leKU.Properties.Columns4"), ((int)(resources.GetObject("leKU.Properties.Columns5"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leKU.Properties.Columns6"))), global::MelteDor.Properties.ResourceTexts.String1, ((bool)(resources.GetObject("leKU.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leKU.Properties.Columns8"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leKU.Properties.Columns9"))))});
            this.leKU.Properties.DisplayMember = "Name";
            this.leKU.Properties.NullText = global::MelteDor.Properties.ResourceTexts.String1;
            this.leKU.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.leKU.Properties.SortColumnIndex = 1;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbParcelaTyp
            // 
            resources.ApplyResources(this.cbParcelaTyp, "cbParcelaTyp");
            this.cbParcelaTyp.Name = "cbParcelaTyp";
            this.cbParcelaTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbParcelaTyp.Properties.Buttons"))))});
            this.cbParcelaTyp.Properties.Items.AddRange(new object[] {
            resources.GetString("cbParcelaTyp.Properties.Items"),
            resources.GetString("cbParcelaTyp.Properties.Items1")});
            this.cbParcelaTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.elParNumber, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.elAddNumber, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // elParNumber
            // 
            resources.ApplyResources(this.elParNumber, "elParNumber");
            this.elParNumber.Name = "elParNumber";
            // 
            // elAddNumber
            // 
            resources.ApplyResources(this.elAddNumber, "elAddNumber");
            this.elAddNumber.Name = "elAddNumber";
            // 
            // pgBudova
            // 
            this.pgBudova.Controls.Add(this.tableLayoutPanel4);
            this.pgBudova.Name = "pgBudova";
            resources.ApplyResources(this.pgBudova, "pgBudova");
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.cbBudCastObce, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.elBudCislo, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.cbBudTypBudovy, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.leBudKU, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnLoadCastObce, 2, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbBudCastObce
            // 
            this.cbBudCastObce.EditValue = global::MelteDor.Properties.ResourceTexts.String1;
            resources.ApplyResources(this.cbBudCastObce, "cbBudCastObce");
            this.cbBudCastObce.Name = "cbBudCastObce";
            this.cbBudCastObce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBudCastObce.Properties.Buttons"))))});
            this.cbBudCastObce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // elBudCislo
            // 
            resources.ApplyResources(this.elBudCislo, "elBudCislo");
            this.elBudCislo.Name = "elBudCislo";
            // 
            // cbBudTypBudovy
            // 
            resources.ApplyResources(this.cbBudTypBudovy, "cbBudTypBudovy");
            this.cbBudTypBudovy.Name = "cbBudTypBudovy";
            this.cbBudTypBudovy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbBudTypBudovy.Properties.Buttons"))))});
            this.cbBudTypBudovy.Properties.Items.AddRange(new object[] {
            resources.GetString("cbBudTypBudovy.Properties.Items"),
            resources.GetString("cbBudTypBudovy.Properties.Items1"),
            resources.GetString("cbBudTypBudovy.Properties.Items2"),
            resources.GetString("cbBudTypBudovy.Properties.Items3")});
            this.cbBudTypBudovy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // leBudKU
            // 
            resources.ApplyResources(this.leBudKU, "leBudKU");
            this.tableLayoutPanel4.SetColumnSpan(this.leBudKU, 2);
            this.leBudKU.Name = "leBudKU";
            this.leBudKU.Properties.AutoSearchColumnIndex = 1;
            this.leBudKU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leBudKU.Properties.Buttons"))))});
            this.leBudKU.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leBudKU.Properties.Columns"), ((int)(resources.GetObject("leBudKU.Properties.Columns1"))), resources.GetString("leBudKU.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leBudKU.Properties.Columns3"), resources.GetString("leBudKU.Properties.Columns4"), ((int)(resources.GetObject("leBudKU.Properties.Columns5"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leBudKU.Properties.Columns6"))), global::MelteDor.Properties.ResourceTexts.String1, ((bool)(resources.GetObject("leBudKU.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leBudKU.Properties.Columns8"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leBudKU.Properties.Columns9"))))});
            this.leBudKU.Properties.DisplayMember = "Name";
            this.leBudKU.Properties.NullText = global::MelteDor.Properties.ResourceTexts.String1;
            this.leBudKU.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.leBudKU.Properties.SortColumnIndex = 1;
            // 
            // btnLoadCastObce
            // 
            resources.ApplyResources(this.btnLoadCastObce, "btnLoadCastObce");
            this.btnLoadCastObce.Image = global::MelteDor.Properties.Resources.Refresh;
            this.btnLoadCastObce.Name = "btnLoadCastObce";
            this.btnLoadCastObce.Click += new System.EventHandler(this.btnLoadCastObce_Click);
            // 
            // pgJednotka
            // 
            this.pgJednotka.Controls.Add(this.tableLayoutPanel5);
            this.pgJednotka.Name = "pgJednotka";
            resources.ApplyResources(this.pgJednotka, "pgJednotka");
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.cbJedCastObce, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label11, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.elJedCisloBudovy, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.cbJedTypBudovy, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.leJedObce, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnJedLoadCastObceList, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.elJedCisloJednotky, 1, 4);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbJedCastObce
            // 
            this.cbJedCastObce.EditValue = global::MelteDor.Properties.ResourceTexts.String1;
            resources.ApplyResources(this.cbJedCastObce, "cbJedCastObce");
            this.cbJedCastObce.Name = "cbJedCastObce";
            this.cbJedCastObce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbJedCastObce.Properties.Buttons"))))});
            this.cbJedCastObce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // elJedCisloBudovy
            // 
            resources.ApplyResources(this.elJedCisloBudovy, "elJedCisloBudovy");
            this.elJedCisloBudovy.Name = "elJedCisloBudovy";
            // 
            // cbJedTypBudovy
            // 
            resources.ApplyResources(this.cbJedTypBudovy, "cbJedTypBudovy");
            this.cbJedTypBudovy.Name = "cbJedTypBudovy";
            this.cbJedTypBudovy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbJedTypBudovy.Properties.Buttons"))))});
            this.cbJedTypBudovy.Properties.Items.AddRange(new object[] {
            resources.GetString("cbJedTypBudovy.Properties.Items"),
            resources.GetString("cbJedTypBudovy.Properties.Items1"),
            resources.GetString("cbJedTypBudovy.Properties.Items2"),
            resources.GetString("cbJedTypBudovy.Properties.Items3")});
            this.cbJedTypBudovy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // leJedObce
            // 
            resources.ApplyResources(this.leJedObce, "leJedObce");
            this.tableLayoutPanel5.SetColumnSpan(this.leJedObce, 2);
            this.leJedObce.Name = "leJedObce";
            this.leJedObce.Properties.AutoSearchColumnIndex = 1;
            this.leJedObce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leJedObce.Properties.Buttons"))))});
            this.leJedObce.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leJedObce.Properties.Columns"), ((int)(resources.GetObject("leJedObce.Properties.Columns1"))), resources.GetString("leJedObce.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leJedObce.Properties.Columns3"), resources.GetString("leJedObce.Properties.Columns4"), ((int)(resources.GetObject("leJedObce.Properties.Columns5"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leJedObce.Properties.Columns6"))), global::MelteDor.Properties.ResourceTexts.String1, ((bool)(resources.GetObject("leJedObce.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leJedObce.Properties.Columns8"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leJedObce.Properties.Columns9"))))});
            this.leJedObce.Properties.DisplayMember = "Name";
            this.leJedObce.Properties.NullText = global::MelteDor.Properties.ResourceTexts.String1;
            this.leJedObce.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.leJedObce.Properties.SortColumnIndex = 1;
            // 
            // btnJedLoadCastObceList
            // 
            resources.ApplyResources(this.btnJedLoadCastObceList, "btnJedLoadCastObceList");
            this.btnJedLoadCastObceList.Image = global::MelteDor.Properties.Resources.Refresh;
            this.btnJedLoadCastObceList.Name = "btnJedLoadCastObceList";
            this.btnJedLoadCastObceList.Click += new System.EventHandler(this.btnJedLoadCastObceList_Click);
            // 
            // elJedCisloJednotky
            // 
            resources.ApplyResources(this.elJedCisloJednotky, "elJedCisloJednotky");
            this.elJedCisloJednotky.Name = "elJedCisloJednotky";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // webbrowser
            // 
            this.webbrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webbrowser, "webbrowser");
            this.webbrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbrowser.Name = "webbrowser";
            // 
            // webBrowserResult
            // 
            this.webBrowserResult.AllowWebBrowserDrop = false;
            resources.ApplyResources(this.webBrowserResult, "webBrowserResult");
            this.webBrowserResult.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserResult.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserResult.Name = "webBrowserResult";
            this.webBrowserResult.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserResult_Navigating);
            // 
            // FKuInfo
            // 
            this.AcceptButton = this.btnOk;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webbrowser);
            this.Controls.Add(this.webBrowserResult);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FKuInfo";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xTab)).EndInit();
            this.xTab.ResumeLayout(false);
            this.pgParcela.ResumeLayout(false);
            this.pgParcela.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leKU.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParcelaTyp.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elParNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elAddNumber.Properties)).EndInit();
            this.pgBudova.ResumeLayout(false);
            this.pgBudova.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBudCastObce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elBudCislo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBudTypBudovy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBudKU.Properties)).EndInit();
            this.pgJednotka.ResumeLayout(false);
            this.pgJednotka.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbJedCastObce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elJedCisloBudovy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbJedTypBudovy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leJedObce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elJedCisloJednotky.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit elParNumber;
        private DevExpress.XtraEditors.TextEdit elAddNumber;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.WebBrowser webbrowser;
        private System.Windows.Forms.WebBrowser webBrowserResult;
        private DevExpress.XtraEditors.ComboBoxEdit cbParcelaTyp;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit leKU;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraTab.XtraTabControl xTab;
        private DevExpress.XtraTab.XtraTabPage pgParcela;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraTab.XtraTabPage pgBudova;
        private DevExpress.XtraTab.XtraTabPage pgJednotka;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ComboBoxEdit cbBudCastObce;
        private DevExpress.XtraEditors.TextEdit elBudCislo;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.ComboBoxEdit cbBudTypBudovy;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit leBudKU;
        private DevExpress.XtraEditors.SimpleButton btnLoadCastObce;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.ComboBoxEdit cbJedCastObce;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit elJedCisloBudovy;
        private DevExpress.XtraEditors.ComboBoxEdit cbJedTypBudovy;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.LookUpEdit leJedObce;
        private DevExpress.XtraEditors.SimpleButton btnJedLoadCastObceList;
        private DevExpress.XtraEditors.TextEdit elJedCisloJednotky;
    }
}
