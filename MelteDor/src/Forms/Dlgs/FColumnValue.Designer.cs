namespace MelteDor.Forms.Dlgs
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;
    using MelteDor.Properties;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public partial class FColumnValue
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FColumnValue));

            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.elAlias = new TextEdit();
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.elValue = new TextEdit();
            this.chbDefault = new CheckEdit();
            this.groupControl1 = new GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.elAlias.Properties).BeginInit();
            ((ISupportInitialize)this.elValue.Properties).BeginInit();
            ((ISupportInitialize)this.chbDefault.Properties).BeginInit();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            manager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.elAlias, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.elValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chbDefault, 1, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            manager.ApplyResources(this.elAlias, "elAlias");
            this.elAlias.BackgroundImage = null;
            this.elAlias.EditValue = null;
            this.elAlias.Name = "elAlias";
            this.elAlias.Properties.AccessibleDescription = null;
            this.elAlias.Properties.AccessibleName = null;
            this.elAlias.Properties.AutoHeight = (bool)manager.GetObject("elAlias.Properties.AutoHeight");
            this.elAlias.Properties.Mask.AutoComplete = (AutoCompleteType)manager.GetObject("elAlias.Properties.Mask.AutoComplete");
            this.elAlias.Properties.Mask.BeepOnError = (bool)manager.GetObject("elAlias.Properties.Mask.BeepOnError");
            this.elAlias.Properties.Mask.EditMask = manager.GetString("elAlias.Properties.Mask.EditMask");
            this.elAlias.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("elAlias.Properties.Mask.IgnoreMaskBlank");
            this.elAlias.Properties.Mask.MaskType = (MaskType)manager.GetObject("elAlias.Properties.Mask.MaskType");
            this.elAlias.Properties.Mask.PlaceHolder = (char)manager.GetObject("elAlias.Properties.Mask.PlaceHolder");
            this.elAlias.Properties.Mask.SaveLiteral = (bool)manager.GetObject("elAlias.Properties.Mask.SaveLiteral");
            this.elAlias.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("elAlias.Properties.Mask.ShowPlaceHolders");
            this.elAlias.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("elAlias.Properties.Mask.UseMaskAsDisplayFormat");
            this.elAlias.Properties.NullValuePrompt = manager.GetString("elAlias.Properties.NullValuePrompt");
            this.elAlias.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("elAlias.Properties.NullValuePromptShowForEmptyValue");
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            manager.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            manager.ApplyResources(this.elValue, "elValue");
            this.elValue.BackgroundImage = null;
            this.elValue.EditValue = null;
            this.elValue.Name = "elValue";
            this.elValue.Properties.AccessibleDescription = null;
            this.elValue.Properties.AccessibleName = null;
            this.elValue.Properties.AutoHeight = (bool)manager.GetObject("elValue.Properties.AutoHeight");
            this.elValue.Properties.Mask.AutoComplete = (AutoCompleteType)manager.GetObject("elValue.Properties.Mask.AutoComplete");
            this.elValue.Properties.Mask.BeepOnError = (bool)manager.GetObject("elValue.Properties.Mask.BeepOnError");
            this.elValue.Properties.Mask.EditMask = manager.GetString("elValue.Properties.Mask.EditMask");
            this.elValue.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("elValue.Properties.Mask.IgnoreMaskBlank");
            this.elValue.Properties.Mask.MaskType = (MaskType)manager.GetObject("elValue.Properties.Mask.MaskType");
            this.elValue.Properties.Mask.PlaceHolder = (char)manager.GetObject("elValue.Properties.Mask.PlaceHolder");
            this.elValue.Properties.Mask.SaveLiteral = (bool)manager.GetObject("elValue.Properties.Mask.SaveLiteral");
            this.elValue.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("elValue.Properties.Mask.ShowPlaceHolders");
            this.elValue.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("elValue.Properties.Mask.UseMaskAsDisplayFormat");
            this.elValue.Properties.NullValuePrompt = manager.GetString("elValue.Properties.NullValuePrompt");
            this.elValue.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("elValue.Properties.NullValuePromptShowForEmptyValue");
            manager.ApplyResources(this.chbDefault, "chbDefault");
            this.chbDefault.BackgroundImage = null;
            this.chbDefault.Name = "chbDefault";
            this.chbDefault.Properties.AccessibleDescription = null;
            this.chbDefault.Properties.AccessibleName = null;
            this.chbDefault.Properties.AutoHeight = (bool)manager.GetObject("chbDefault.Properties.AutoHeight");
            this.chbDefault.Properties.Caption = ResourceTexts.String2;
            this.chbDefault.Properties.DisplayValueChecked = manager.GetString("chbDefault.Properties.DisplayValueChecked");
            this.chbDefault.Properties.DisplayValueGrayed = manager.GetString("chbDefault.Properties.DisplayValueGrayed");
            this.chbDefault.Properties.DisplayValueUnchecked = manager.GetString("chbDefault.Properties.DisplayValueUnchecked");
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            manager.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            base.Appearance.BackColor = SystemColors.Control;
            base.Appearance.Options.UseBackColor = true;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.groupControl1);
            base.Icon = null;
            base.Name = "FColumnValue";
            base.Controls.SetChildIndex(this.groupControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.elAlias.Properties).EndInit();
            ((ISupportInitialize)this.elValue.Properties).EndInit();
            ((ISupportInitialize)this.chbDefault.Properties).EndInit();
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private GroupControl groupControl1;
        private Label label1;
        private TextEdit elValue;
        private CheckEdit chbDefault;
        private TextEdit elAlias;
        private Label label3;
    }
}
