namespace MelteDor.Forms.Dlgs
{
	partial class FColumnValueList
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FColumnValueList));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.elAttribute = new DevExpress.XtraEditors.TextEdit();
			this.chbOnlyList = new DevExpress.XtraEditors.CheckEdit();
			this.chbUseAliases = new DevExpress.XtraEditors.CheckEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.elAlias = new DevExpress.XtraEditors.TextEdit();
			this.chbVisible = new DevExpress.XtraEditors.CheckEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.elLenght = new DevExpress.XtraEditors.SpinEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.greList = new ValvaTo.Forms.Controls.GridEditable();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.elAttribute.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbOnlyList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUseAliases.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elAlias.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbVisible.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elLenght.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.elAttribute, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chbOnlyList, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.chbUseAliases, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.elAlias, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.chbVisible, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbType, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.elLenght, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// elAttribute
			// 
			resources.ApplyResources(this.elAttribute, "elAttribute");
			this.tableLayoutPanel1.SetColumnSpan(this.elAttribute, 3);
			this.elAttribute.Name = "elAttribute";
			this.elAttribute.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.elAttribute.Properties.Mask.EditMask = resources.GetString("elAttribute.Properties.Mask.EditMask");
			this.elAttribute.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elAttribute.Properties.Mask.MaskType")));
			this.elAttribute.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elAttribute.Properties.Mask.ShowPlaceHolders")));
			this.elAttribute.Properties.MaxLength = 11;
			// 
			// chbOnlyList
			// 
			resources.ApplyResources(this.chbOnlyList, "chbOnlyList");
			this.tableLayoutPanel1.SetColumnSpan(this.chbOnlyList, 3);
			this.chbOnlyList.Name = "chbOnlyList";
			this.chbOnlyList.Properties.Caption = resources.GetString("chbOnlyList.Properties.Caption");
			// 
			// chbUseAliases
			// 
			resources.ApplyResources(this.chbUseAliases, "chbUseAliases");
			this.tableLayoutPanel1.SetColumnSpan(this.chbUseAliases, 3);
			this.chbUseAliases.Name = "chbUseAliases";
			this.chbUseAliases.Properties.Caption = resources.GetString("chbUseAliases.Properties.Caption");
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// elAlias
			// 
			resources.ApplyResources(this.elAlias, "elAlias");
			this.tableLayoutPanel1.SetColumnSpan(this.elAlias, 3);
			this.elAlias.Name = "elAlias";
			// 
			// chbVisible
			// 
			resources.ApplyResources(this.chbVisible, "chbVisible");
			this.chbVisible.Name = "chbVisible";
			this.chbVisible.Properties.Caption = MelteDor.Properties.ResourceTexts.String2;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbType
			// 
			resources.ApplyResources(this.cbType, "cbType");
			this.cbType.Name = "cbType";
			this.cbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbType.Properties.Buttons"))))});
			this.cbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
			// 
			// elLenght
			// 
			resources.ApplyResources(this.elLenght, "elLenght");
			this.elLenght.Name = "elLenght";
			this.elLenght.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.elLenght.Properties.IsFloatValue = false;
			this.elLenght.Properties.Mask.EditMask = resources.GetString("elLenght.Properties.Mask.EditMask");
			this.elLenght.Properties.MaxValue = new decimal(new int[] {
			255,
			0,
			0,
			0});
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.tableLayoutPanel1);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.ShowCaption = false;
			// 
			// bar1
			// 
			this.bar1.BarName = "Custom 3";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			resources.ApplyResources(this.bar1, "bar1");
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.greList);
			this.groupControl2.Controls.Add(this.barDockControlTop);
			resources.ApplyResources(this.groupControl2, "groupControl2");
			this.groupControl2.Name = "groupControl2";
			// 
			// greList
			// 
			resources.ApplyResources(this.greList, "greList");
			this.greList.Name = "greList";
			this.greList.EditObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.greList_EditObject);
			this.greList.AddObject += new System.EventHandler<System.EventArgs>(this.greList_AddObject);
			this.greList.DeleteObject += new System.EventHandler<ValvaTo.Forms.Controls.GridEditable.DataEventArgs>(this.greList_DeleteObject);
			// 
			// bar2
			// 
			this.bar2.BarName = "Custom 3";
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			resources.ApplyResources(this.bar2, "bar2");
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// FColumnValueList
			// 
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "FColumnValueList";
			this.Load += new System.EventHandler(this.FColumnValueList_Load);
			this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.elAttribute.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbOnlyList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbUseAliases.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elAlias.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbVisible.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elLenght.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit elAttribute;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private ValvaTo.Forms.Controls.GridEditable greList;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.TextEdit elAlias;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.CheckEdit chbOnlyList;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.CheckEdit chbVisible;
		private DevExpress.XtraEditors.CheckEdit chbUseAliases;
		private DevExpress.XtraEditors.ComboBoxEdit cbType;
		private DevExpress.XtraEditors.SpinEdit elLenght;
		private System.Windows.Forms.Label label5;
	}
}
