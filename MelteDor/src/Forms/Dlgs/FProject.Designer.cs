namespace MelteDor.Forms.Dlgs
{
	partial class FProject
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProject));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.elName = new DevExpress.XtraEditors.TextEdit();
			this.elDescription = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.elFile = new DevExpress.XtraEditors.ButtonEdit();
			this.elCoord = new DevExpress.XtraEditors.ButtonEdit();
			this.spnDecimaPlaces = new DevExpress.XtraEditors.SpinEdit();
			this.elUnit = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.colBg = new DevExpress.XtraEditors.ColorEdit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elCoord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnDecimaPlaces.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colBg.Properties)).BeginInit();
			this.SuspendLayout();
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
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.labelControl7, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.elName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.elDescription, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.elFile, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.elCoord, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.spnDecimaPlaces, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.elUnit, 1, 5);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelControl7
			// 
			this.labelControl7.AccessibleDescription = null;
			this.labelControl7.AccessibleName = null;
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// labelControl4
			// 
			this.labelControl4.AccessibleDescription = null;
			this.labelControl4.AccessibleName = null;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl6
			// 
			this.labelControl6.AccessibleDescription = null;
			this.labelControl6.AccessibleName = null;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// labelControl1
			// 
			this.labelControl1.AccessibleDescription = null;
			this.labelControl1.AccessibleName = null;
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// labelControl2
			// 
			this.labelControl2.AccessibleDescription = null;
			this.labelControl2.AccessibleName = null;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// elName
			// 
			resources.ApplyResources(this.elName, "elName");
			this.elName.BackgroundImage = null;
			this.elName.EditValue = null;
			this.elName.Name = "elName";
			this.elName.Properties.AccessibleDescription = null;
			this.elName.Properties.AccessibleName = null;
			this.elName.Properties.AutoHeight = ((bool)(resources.GetObject("elName.Properties.AutoHeight")));
			this.elName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elName.Properties.Mask.AutoComplete")));
			this.elName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elName.Properties.Mask.BeepOnError")));
			this.elName.Properties.Mask.EditMask = resources.GetString("elName.Properties.Mask.EditMask");
			this.elName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elName.Properties.Mask.IgnoreMaskBlank")));
			this.elName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elName.Properties.Mask.MaskType")));
			this.elName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elName.Properties.Mask.PlaceHolder")));
			this.elName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elName.Properties.Mask.SaveLiteral")));
			this.elName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elName.Properties.Mask.ShowPlaceHolders")));
			this.elName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elName.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elName.Properties.NullValuePrompt = resources.GetString("elName.Properties.NullValuePrompt");
			this.elName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elName.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// elDescription
			// 
			resources.ApplyResources(this.elDescription, "elDescription");
			this.elDescription.BackgroundImage = null;
			this.elDescription.EditValue = null;
			this.elDescription.Name = "elDescription";
			this.elDescription.Properties.AccessibleDescription = null;
			this.elDescription.Properties.AccessibleName = null;
			this.elDescription.Properties.AutoHeight = ((bool)(resources.GetObject("elDescription.Properties.AutoHeight")));
			this.elDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elDescription.Properties.Mask.AutoComplete")));
			this.elDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elDescription.Properties.Mask.BeepOnError")));
			this.elDescription.Properties.Mask.EditMask = resources.GetString("elDescription.Properties.Mask.EditMask");
			this.elDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elDescription.Properties.Mask.IgnoreMaskBlank")));
			this.elDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elDescription.Properties.Mask.MaskType")));
			this.elDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elDescription.Properties.Mask.PlaceHolder")));
			this.elDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elDescription.Properties.Mask.SaveLiteral")));
			this.elDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elDescription.Properties.Mask.ShowPlaceHolders")));
			this.elDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elDescription.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elDescription.Properties.NullValuePrompt = resources.GetString("elDescription.Properties.NullValuePrompt");
			this.elDescription.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elDescription.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// labelControl3
			// 
			this.labelControl3.AccessibleDescription = null;
			this.labelControl3.AccessibleName = null;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// elFile
			// 
			resources.ApplyResources(this.elFile, "elFile");
			this.elFile.BackgroundImage = null;
			this.elFile.EditValue = null;
			this.elFile.Name = "elFile";
			this.elFile.Properties.AccessibleDescription = null;
			this.elFile.Properties.AccessibleName = null;
			this.elFile.Properties.AutoHeight = ((bool)(resources.GetObject("elFile.Properties.AutoHeight")));
			this.elFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.elFile.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elFile.Properties.Mask.AutoComplete")));
			this.elFile.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elFile.Properties.Mask.BeepOnError")));
			this.elFile.Properties.Mask.EditMask = resources.GetString("elFile.Properties.Mask.EditMask");
			this.elFile.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elFile.Properties.Mask.IgnoreMaskBlank")));
			this.elFile.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elFile.Properties.Mask.MaskType")));
			this.elFile.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elFile.Properties.Mask.PlaceHolder")));
			this.elFile.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elFile.Properties.Mask.SaveLiteral")));
			this.elFile.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elFile.Properties.Mask.ShowPlaceHolders")));
			this.elFile.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elFile.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elFile.Properties.NullValuePrompt = resources.GetString("elFile.Properties.NullValuePrompt");
			this.elFile.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elFile.Properties.NullValuePromptShowForEmptyValue")));
			this.elFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elFile_ButtonClick);
			// 
			// elCoord
			// 
			resources.ApplyResources(this.elCoord, "elCoord");
			this.elCoord.BackgroundImage = null;
			this.elCoord.EditValue = null;
			this.elCoord.Name = "elCoord";
			this.elCoord.Properties.AccessibleDescription = null;
			this.elCoord.Properties.AccessibleName = null;
			this.elCoord.Properties.AutoHeight = ((bool)(resources.GetObject("elCoord.Properties.AutoHeight")));
			this.elCoord.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(),
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("elCoord.Properties.Buttons"))), global::MelteDor.Properties.ResourceTexts.String2, ((int)(resources.GetObject("elCoord.Properties.Buttons1"))), ((bool)(resources.GetObject("elCoord.Properties.Buttons2"))), ((bool)(resources.GetObject("elCoord.Properties.Buttons3"))), ((bool)(resources.GetObject("elCoord.Properties.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("elCoord.Properties.Buttons5"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, global::MelteDor.Properties.ResourceTexts.String2, null, null, ((bool)(resources.GetObject("elCoord.Properties.Buttons6"))))});
			this.elCoord.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elCoord.Properties.Mask.AutoComplete")));
			this.elCoord.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elCoord.Properties.Mask.BeepOnError")));
			this.elCoord.Properties.Mask.EditMask = resources.GetString("elCoord.Properties.Mask.EditMask");
			this.elCoord.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elCoord.Properties.Mask.IgnoreMaskBlank")));
			this.elCoord.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elCoord.Properties.Mask.MaskType")));
			this.elCoord.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elCoord.Properties.Mask.PlaceHolder")));
			this.elCoord.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elCoord.Properties.Mask.SaveLiteral")));
			this.elCoord.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elCoord.Properties.Mask.ShowPlaceHolders")));
			this.elCoord.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elCoord.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elCoord.Properties.NullValuePrompt = resources.GetString("elCoord.Properties.NullValuePrompt");
			this.elCoord.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elCoord.Properties.NullValuePromptShowForEmptyValue")));
			this.elCoord.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.elCoord.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elCoord_ButtonClick);
			// 
			// spnDecimaPlaces
			// 
			resources.ApplyResources(this.spnDecimaPlaces, "spnDecimaPlaces");
			this.spnDecimaPlaces.BackgroundImage = null;
			this.spnDecimaPlaces.Name = "spnDecimaPlaces";
			this.spnDecimaPlaces.Properties.AccessibleDescription = null;
			this.spnDecimaPlaces.Properties.AccessibleName = null;
			this.spnDecimaPlaces.Properties.AutoHeight = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.AutoHeight")));
			this.spnDecimaPlaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnDecimaPlaces.Properties.IsFloatValue = false;
			this.spnDecimaPlaces.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spnDecimaPlaces.Properties.Mask.AutoComplete")));
			this.spnDecimaPlaces.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.Mask.BeepOnError")));
			this.spnDecimaPlaces.Properties.Mask.EditMask = resources.GetString("spnDecimaPlaces.Properties.Mask.EditMask");
			this.spnDecimaPlaces.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.Mask.IgnoreMaskBlank")));
			this.spnDecimaPlaces.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spnDecimaPlaces.Properties.Mask.MaskType")));
			this.spnDecimaPlaces.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spnDecimaPlaces.Properties.Mask.PlaceHolder")));
			this.spnDecimaPlaces.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.Mask.SaveLiteral")));
			this.spnDecimaPlaces.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.Mask.ShowPlaceHolders")));
			this.spnDecimaPlaces.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.Mask.UseMaskAsDisplayFormat")));
			this.spnDecimaPlaces.Properties.MaxValue = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.spnDecimaPlaces.Properties.NullValuePrompt = resources.GetString("spnDecimaPlaces.Properties.NullValuePrompt");
			this.spnDecimaPlaces.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spnDecimaPlaces.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// elUnit
			// 
			resources.ApplyResources(this.elUnit, "elUnit");
			this.elUnit.BackgroundImage = null;
			this.elUnit.EditValue = null;
			this.elUnit.Name = "elUnit";
			this.elUnit.Properties.AccessibleDescription = null;
			this.elUnit.Properties.AccessibleName = null;
			this.elUnit.Properties.AutoHeight = ((bool)(resources.GetObject("elUnit.Properties.AutoHeight")));
			this.elUnit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("elUnit.Properties.Mask.AutoComplete")));
			this.elUnit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("elUnit.Properties.Mask.BeepOnError")));
			this.elUnit.Properties.Mask.EditMask = resources.GetString("elUnit.Properties.Mask.EditMask");
			this.elUnit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("elUnit.Properties.Mask.IgnoreMaskBlank")));
			this.elUnit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("elUnit.Properties.Mask.MaskType")));
			this.elUnit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("elUnit.Properties.Mask.PlaceHolder")));
			this.elUnit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("elUnit.Properties.Mask.SaveLiteral")));
			this.elUnit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("elUnit.Properties.Mask.ShowPlaceHolders")));
			this.elUnit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("elUnit.Properties.Mask.UseMaskAsDisplayFormat")));
			this.elUnit.Properties.NullValuePrompt = resources.GetString("elUnit.Properties.NullValuePrompt");
			this.elUnit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("elUnit.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.AccessibleDescription = null;
			this.xtraTabControl1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
			this.xtraTabControl1.BackgroundImage = null;
			this.xtraTabControl1.Font = null;
			this.xtraTabControl1.Images = null;
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage1,
			this.xtraTabPage2});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.AccessibleDescription = null;
			this.xtraTabPage1.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
			this.xtraTabPage1.BackgroundImage = null;
			this.xtraTabPage1.Controls.Add(this.groupControl1);
			this.xtraTabPage1.Font = null;
			this.xtraTabPage1.Name = "xtraTabPage1";
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.AccessibleDescription = null;
			this.xtraTabPage2.AccessibleName = null;
			resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
			this.xtraTabPage2.BackgroundImage = null;
			this.xtraTabPage2.Controls.Add(this.tableLayoutPanel2);
			this.xtraTabPage2.Font = null;
			this.xtraTabPage2.Name = "xtraTabPage2";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AccessibleDescription = null;
			this.tableLayoutPanel2.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackgroundImage = null;
			this.tableLayoutPanel2.Controls.Add(this.labelControl5, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.colBg, 1, 1);
			this.tableLayoutPanel2.Font = null;
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// labelControl5
			// 
			this.labelControl5.AccessibleDescription = null;
			this.labelControl5.AccessibleName = null;
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// colBg
			// 
			resources.ApplyResources(this.colBg, "colBg");
			this.colBg.BackgroundImage = null;
			this.colBg.Name = "colBg";
			this.colBg.Properties.AccessibleDescription = null;
			this.colBg.Properties.AccessibleName = null;
			this.colBg.Properties.AutoHeight = ((bool)(resources.GetObject("colBg.Properties.AutoHeight")));
			this.colBg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colBg.Properties.Buttons"))))});
			this.colBg.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colBg.Properties.Mask.AutoComplete")));
			this.colBg.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colBg.Properties.Mask.BeepOnError")));
			this.colBg.Properties.Mask.EditMask = resources.GetString("colBg.Properties.Mask.EditMask");
			this.colBg.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colBg.Properties.Mask.IgnoreMaskBlank")));
			this.colBg.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colBg.Properties.Mask.MaskType")));
			this.colBg.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colBg.Properties.Mask.PlaceHolder")));
			this.colBg.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colBg.Properties.Mask.SaveLiteral")));
			this.colBg.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colBg.Properties.Mask.ShowPlaceHolders")));
			this.colBg.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colBg.Properties.Mask.UseMaskAsDisplayFormat")));
			this.colBg.Properties.NullValuePrompt = resources.GetString("colBg.Properties.NullValuePrompt");
			this.colBg.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colBg.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// FProject
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Icon = null;
			this.Name = "FProject";
			this.Controls.SetChildIndex(this.xtraTabControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.elName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elCoord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnDecimaPlaces.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			this.xtraTabPage2.ResumeLayout(false);
			this.xtraTabPage2.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colBg.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.GroupControl groupControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit elName;
		private DevExpress.XtraEditors.TextEdit elDescription;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ButtonEdit elFile;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.ColorEdit colBg;
		private DevExpress.XtraEditors.ButtonEdit elCoord;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SpinEdit spnDecimaPlaces;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit elUnit;
	}
}
