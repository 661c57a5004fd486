using ValvaTo.Forms.Controls;
namespace MelteDor.Forms.Dlgs.Controls
{
    partial class ColumnValuesCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnValuesCtrl));
            this.greList = new GridEditable();
            this.SuspendLayout();
            // 
            // greList
            // 
            this.greList.AccessibleDescription = null;
            this.greList.AccessibleName = null;
            resources.ApplyResources(this.greList, "greList");
            this.greList.BackgroundImage = null;
            this.greList.Font = null;
            this.greList.Name = "greList";
            this.greList.EditObject += new System.EventHandler<GridEditable.DataEventArgs>(this.greList_EditObject);
            this.greList.AddObject += new System.EventHandler<System.EventArgs>(this.greList_AddObject);
            this.greList.DeleteObject += new System.EventHandler<GridEditable.DataEventArgs>(this.greList_DeleteObject);
            // 
            // ColumnValuesCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.greList);
            this.Font = null;
            this.Name = "ColumnValuesCtrl";
            this.ResumeLayout(false);
        }

        #endregion

        private GridEditable greList;
    }
}
