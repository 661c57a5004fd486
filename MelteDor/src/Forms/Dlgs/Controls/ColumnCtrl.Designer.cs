namespace MelteDor.Forms.Dlgs.Controls
{
    partial class ColumnCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColumn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbColumn
            // 
            this.cbColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbColumn.Location = new System.Drawing.Point(0, 0);
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, global::MelteDor.Properties.Resources.String1, -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null)});
            this.cbColumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbColumn.Size = new System.Drawing.Size(80, 20);
            this.cbColumn.TabIndex = 1;
            this.cbColumn.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbColumn_ButtonClick);
            // 
            // ColumnCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.cbColumn);
            this.MinimumSize = new System.Drawing.Size(80, 20);
            this.Name = "ColumnCtrl";
            this.Size = new System.Drawing.Size(80, 20);
            ((System.ComponentModel.ISupportInitialize)(this.cbColumn.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cbColumn;
    }
}
