namespace MelteDor.Forms.Dlgs {
    partial class FFilterItem {
        /// <summary> 
        /// Clean all used resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be cleaned; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form-Designer Code

        /// <summary> 
        /// Required method for Designer support - do not change 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFilterItem));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbAttribute = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblValueNum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblValueText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.seValue = new DevExpress.XtraEditors.SpinEdit();
            this.cbLayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.elValue = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAttribute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cbAttribute, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblValueNum, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblValueText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.seValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbLayer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.elValue, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cbAttribute
            // 
            resources.ApplyResources(this.cbAttribute, "cbAttribute");
            this.cbAttribute.Name = "cbAttribute";
            this.cbAttribute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbAttribute.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbAttribute.Properties.Buttons1"))), MelteDor.Properties.ResourceTexts.String1, ((int)(resources.GetObject("cbAttribute.Properties.Buttons2"))), ((bool)(resources.GetObject("cbAttribute.Properties.Buttons3"))), ((bool)(resources.GetObject("cbAttribute.Properties.Buttons4"))), ((bool)(resources.GetObject("cbAttribute.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cbAttribute.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), MelteDor.Properties.ResourceTexts.String1, null, null, ((bool)(resources.GetObject("cbAttribute.Properties.Buttons7"))))});
            this.cbAttribute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbAttribute.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbAttribute_Properties_ButtonClick);
            this.cbAttribute.SelectedIndexChanged += new System.EventHandler(this.cbAttribute_SelectedIndexChanged);
            // 
            // lblValueNum
            // 
            resources.ApplyResources(this.lblValueNum, "lblValueNum");
            this.lblValueNum.Name = "lblValueNum";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblValueText
            // 
            resources.ApplyResources(this.lblValueText, "lblValueText");
            this.lblValueText.Name = "lblValueText";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // seValue
            // 
            resources.ApplyResources(this.seValue, "seValue");
            this.seValue.Name = "seValue";
            this.seValue.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.seValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("seValue.Properties.Buttons"))), MelteDor.Properties.ResourceTexts.String1, ((int)(resources.GetObject("seValue.Properties.Buttons1"))), ((bool)(resources.GetObject("seValue.Properties.Buttons2"))), ((bool)(resources.GetObject("seValue.Properties.Buttons3"))), ((bool)(resources.GetObject("seValue.Properties.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("seValue.Properties.Buttons5"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), MelteDor.Properties.ResourceTexts.String1, null, null, ((bool)(resources.GetObject("seValue.Properties.Buttons6"))))});
            this.seValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.seValue_ButtonClick);
            // 
            // cbLayer
            // 
            resources.ApplyResources(this.cbLayer, "cbLayer");
            this.cbLayer.Name = "cbLayer";
            this.cbLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbLayer.Properties.Buttons"))))});
            this.cbLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLayer.SelectedIndexChanged += new System.EventHandler(this.cbLayer_SelectedIndexChanged);
            // 
            // elValue
            // 
            resources.ApplyResources(this.elValue, "elValue");
            this.elValue.Name = "elValue";
            this.elValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("elValue.Properties.Buttons"))), MelteDor.Properties.ResourceTexts.String1, ((int)(resources.GetObject("elValue.Properties.Buttons1"))), ((bool)(resources.GetObject("elValue.Properties.Buttons2"))), ((bool)(resources.GetObject("elValue.Properties.Buttons3"))), ((bool)(resources.GetObject("elValue.Properties.Buttons4"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("elValue.Properties.Buttons5"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), MelteDor.Properties.ResourceTexts.String1, null, null, ((bool)(resources.GetObject("elValue.Properties.Buttons6"))))});
            this.elValue.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.elValue_ButtonClick);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // FFilterItem
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "FFilterItem";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAttribute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elValue.Properties)).EndInit();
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
        private System.Windows.Forms.Label lblValueText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblValueNum;
        private DevExpress.XtraEditors.SpinEdit seValue;
        private DevExpress.XtraEditors.ComboBoxEdit cbAttribute;
        private DevExpress.XtraEditors.ComboBoxEdit cbLayer;
        private DevExpress.XtraEditors.ButtonEdit elValue;
    }
}
