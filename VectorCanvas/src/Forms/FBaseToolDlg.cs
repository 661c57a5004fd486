/*
 * Base tool-window dialog. Designer setup makes it a fixed tool window with no icon or taskbar
 * entry. It grows and shrinks to fit its content, is at least 170 px wide, is placed manually and
 * is 50% opaque.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace VectorCanvas.Forms
{
	public class FBaseToolDlg : XtraForm
	{

        public FBaseToolDlg()
        {
            InitializeComponent();
        }

	    /// <summary>
	    /// Subclasses call this to raise opacity to 85%, overriding the designer's 50%.
	    /// </summary>
	    protected void InitBase()
	    {
	        this.Opacity = 0.85;
	    }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
	    {
	        if (disposing && (components != null))
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
	    {
            this.SuspendLayout();
            // 
            // FBaseToolDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(164, 264);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(170, 0);
            this.Name = "FBaseToolDlg";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

	    }
        #endregion
	}
}
