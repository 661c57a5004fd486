/*
 * A dialog built on the OK/Cancel base form hosts one cross-shape control and exposes that
 * control's string as Code, for callers to set and read around showing the dialog.
 */
namespace ThemeTS.Forms
{
    using DevExpress.XtraEditors;
    using ValvaTo.Forms;
    using VeldaZa.Settings;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ThemeTS.Control;
    using ThemeTS.Properties;

    public class FCrossShape : FDlgOkCancel
    {
        private IContainer components;
        private CrossShape crossShape1;
        private ISetting m_setting;

        public FCrossShape(ISetting setting)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Delegates to the hosted control, so the value lives there rather than in this form.
        /// </summary>
        public string Code
        {
            get { return crossShape1.Code; }
            set { crossShape1.Code = value; }
        }

        protected override void BtnOkClicked()
        {
            base.BtnOkClicked();
        }

        /// <summary>
        /// Releases designer components only on explicit disposal, not finalization, before the
        /// base form cleans up.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCrossShape));
            this.crossShape1 = new ThemeTS.Control.CrossShape();
            this.SuspendLayout();
            // 
            // crossShape1
            // 
            this.crossShape1.AccessibleDescription = null;
            this.crossShape1.AccessibleName = null;
            resources.ApplyResources(this.crossShape1, "crossShape1");
            this.crossShape1.BackColor = System.Drawing.Color.White;
            this.crossShape1.BackgroundImage = null;
            this.crossShape1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crossShape1.Code = "nnnnnnnn";
            this.crossShape1.Font = null;
            this.crossShape1.Name = "crossShape1";
            // 
            // FCrossShape
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.crossShape1);
            this.Icon = null;
            this.Name = "FCrossShape";
            this.Controls.SetChildIndex(this.crossShape1, 0);
            this.ResumeLayout(false);

        }

    }
}
