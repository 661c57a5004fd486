namespace VectorCanvas
{
    partial class VectorCanvas
    {
        /// <summary>
        /// Освобождение используемых ресурсов.
        /// </summary>
        /// <param name="disposing">Истина для управляемых ресурсов.</param>
        protected override void Dispose(bool disposing)
        {
            m_disposed = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Buttons for moving in different orthogonal directions
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveLeft;
        private System.Windows.Forms.Button btnMoveRight;
        internal Controls.CreatorParameters ctrlCreatorParameters;


        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorCanvas));
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveLeft = new System.Windows.Forms.Button();
            this.btnMoveRight = new System.Windows.Forms.Button();
            this.ctrlCreatorParameters = new global::VectorCanvas.Controls.CreatorParameters();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.Location = new System.Drawing.Point(0, 0);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(22, 22);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.Location = new System.Drawing.Point(0, 0);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(22, 22);
            this.btnMoveDown.TabIndex = 0;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.Location = new System.Drawing.Point(0, 0);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(22, 22);
            this.btnMoveLeft.TabIndex = 0;
            this.btnMoveLeft.UseVisualStyleBackColor = true;
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.Location = new System.Drawing.Point(0, 0);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(22, 22);
            this.btnMoveRight.TabIndex = 0;
            this.btnMoveRight.UseVisualStyleBackColor = true;
            // 
            // ctrlCreatorParameters
            // 
            this.ctrlCreatorParameters.AutoSize = true;
            this.ctrlCreatorParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlCreatorParameters.Location = new System.Drawing.Point(0, 0);
            this.ctrlCreatorParameters.MinimumSize = new System.Drawing.Size(200, 0);
            this.ctrlCreatorParameters.Name = "ctrlCreatorParameters";
            this.ctrlCreatorParameters.Size = new System.Drawing.Size(200, 125);
            this.ctrlCreatorParameters.TabIndex = 0;
            // 
            // VectorCanvas
            // 
            this.Size = new System.Drawing.Size(351, 352);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VectorCanvas_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.VectorCanvas_MouseDoubleClick);
            this.Resize += new System.EventHandler(this.VectorCanvas_Resize);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VectorCanvas_MouseDown);
            this.MouseHover += new System.EventHandler(this.VectorCanvas_MouseHover);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VectorCanvas_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VectorCanvas_MouseUp);
            this.SizeChanged += new System.EventHandler(this.VectorCanvas_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
