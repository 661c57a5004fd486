namespace MelteDor.Forms.Dlgs
{
	partial class FWfsLayer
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWfsLayer));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.label2 = new System.Windows.Forms.Label();
			this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.elTitle = new DevExpress.XtraEditors.TextEdit();
			this.elWms = new DevExpress.XtraEditors.TextEdit();
			this.elAbstract = new DevExpress.XtraEditors.TextEdit();
			this.elName = new DevExpress.XtraEditors.ButtonEdit();
			this.leLayer = new DevExpress.XtraEditors.LookUpEdit();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.chbInitLoad = new DevExpress.XtraEditors.CheckEdit();
			this.lblTheme = new System.Windows.Forms.Label();
			this.seMaxFeatures = new DevExpress.XtraEditors.SpinEdit();
			this.chbMaxFeatures = new DevExpress.XtraEditors.CheckEdit();
			this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.btnAddLayer = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.elTitle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elWms.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elAbstract.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leLayer.Properties)).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbInitLoad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.seMaxFeatures.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbMaxFeatures.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.btnAdd, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnConnect, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.elTitle, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.elWms, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.elAbstract, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.elName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.leLayer, 1, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnConnect
			// 
			resources.ApplyResources(this.btnConnect, "btnConnect");
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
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
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// elTitle
			// 
			resources.ApplyResources(this.elTitle, "elTitle");
			this.elTitle.EditValue = MelteDor.Properties.ResourceTexts.String1;
			this.elTitle.Name = "elTitle";
			// 
			// elWms
			// 
			resources.ApplyResources(this.elWms, "elWms");
			this.tableLayoutPanel1.SetColumnSpan(this.elWms, 2);
			this.elWms.EditValue = MelteDor.Properties.ResourceTexts.String1;
			this.elWms.Name = "elWms";
			this.elWms.Properties.AllowFocused = false;
			this.elWms.Properties.ReadOnly = true;
			// 
			// elAbstract
			// 
			resources.ApplyResources(this.elAbstract, "elAbstract");
			this.tableLayoutPanel1.SetColumnSpan(this.elAbstract, 2);
			this.elAbstract.EditValue = MelteDor.Properties.ResourceTexts.String1;
			this.elAbstract.Name = "elAbstract";
			this.elAbstract.Properties.AllowFocused = false;
			this.elAbstract.Properties.ReadOnly = true;
			// 
			// elName
			// 
			resources.ApplyResources(this.elName, "elName");
			this.elName.EditValue = MelteDor.Properties.ResourceTexts.String1;
			this.elName.Name = "elName";
			this.elName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.elName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elName_ButtonClick);
			this.elName.EditValueChanged += new System.EventHandler(this.elName_EditValueChanged);
			this.elName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.elName_PreviewKeyDown);
			this.elName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.elName_KeyDown);
			// 
			// leLayer
			// 
			resources.ApplyResources(this.leLayer, "leLayer");
			this.tableLayoutPanel1.SetColumnSpan(this.leLayer, 2);
			this.leLayer.Name = "leLayer";
			this.leLayer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.leLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leLayer.Properties.Buttons"))))});
			this.leLayer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LayerName", "Vrstva", 200),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CoordName", "Souřadný systém", 100)});
			this.leLayer.Properties.DisplayMember = "LayerName";
			this.leLayer.Properties.NullText = MelteDor.Properties.ResourceTexts.String1;
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.chbInitLoad, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblTheme, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.seMaxFeatures, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.chbMaxFeatures, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// chbInitLoad
			// 
			resources.ApplyResources(this.chbInitLoad, "chbInitLoad");
			this.tableLayoutPanel3.SetColumnSpan(this.chbInitLoad, 3);
			this.chbInitLoad.Name = "chbInitLoad";
			this.chbInitLoad.Properties.Caption = resources.GetString("chbInitLoad.Properties.Caption");
			// 
			// lblTheme
			// 
			resources.ApplyResources(this.lblTheme, "lblTheme");
			this.lblTheme.Name = "lblTheme";
			// 
			// seMaxFeatures
			// 
			resources.ApplyResources(this.seMaxFeatures, "seMaxFeatures");
			this.seMaxFeatures.Name = "seMaxFeatures";
			this.seMaxFeatures.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.seMaxFeatures.Properties.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.seMaxFeatures.Properties.IsFloatValue = false;
			this.seMaxFeatures.Properties.Mask.EditMask = resources.GetString("seMaxFeatures.Properties.Mask.EditMask");
			// 
			// chbMaxFeatures
			// 
			resources.ApplyResources(this.chbMaxFeatures, "chbMaxFeatures");
			this.chbMaxFeatures.Name = "chbMaxFeatures";
			this.chbMaxFeatures.Properties.Caption = MelteDor.Properties.ResourceTexts.String1;
			this.chbMaxFeatures.CheckedChanged += new System.EventHandler(this.chbMaxFeatures_CheckedChanged);
			// 
			// btnProperties
			// 
			resources.ApplyResources(this.btnProperties, "btnProperties");
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.tableLayoutPanel2.SetColumnSpan(this.groupControl1, 2);
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupControl3, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 2);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// groupControl3
			// 
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.tableLayoutPanel2.SetColumnSpan(this.groupControl3, 2);
			this.groupControl3.Controls.Add(this.tableLayoutPanel4);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.ShowCaption = false;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.btnProperties, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnAddLayer, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// btnAddLayer
			// 
			resources.ApplyResources(this.btnAddLayer, "btnAddLayer");
			this.btnAddLayer.Name = "btnAddLayer";
			this.btnAddLayer.Click += new System.EventHandler(this.btnAddLayer_Click);
			// 
			// groupControl2
			// 
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.tableLayoutPanel2.SetColumnSpan(this.groupControl2, 2);
			this.groupControl2.Controls.Add(this.tableLayoutPanel3);
			this.groupControl2.Name = "groupControl2";
			// 
			// FWfsLayer
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "FWfsLayer";
			this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.elTitle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elWms.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elAbstract.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leLayer.Properties)).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chbInitLoad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.seMaxFeatures.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbMaxFeatures.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.SimpleButton btnConnect;
		private DevExpress.XtraEditors.TextEdit elWms;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.TextEdit elAbstract;
		private DevExpress.XtraEditors.TextEdit elTitle;
		private DevExpress.XtraEditors.ButtonEdit elName;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label lblTheme;
		private DevExpress.XtraEditors.SimpleButton btnProperties;
		private DevExpress.XtraEditors.SpinEdit seMaxFeatures;
		private DevExpress.XtraEditors.CheckEdit chbMaxFeatures;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraEditors.LookUpEdit leLayer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.SimpleButton btnAddLayer;
		private DevExpress.XtraEditors.CheckEdit chbInitLoad;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private DevExpress.XtraEditors.GroupControl groupControl2;
	}
}
