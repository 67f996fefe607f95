namespace QuaveVex
{
    partial class ucOkNg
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
            this.lblOkNg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lblOkNg
            //
            this.lblOkNg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOkNg.Name = "lblOkNg";
            this.lblOkNg.TabIndex = 0;
            this.lblOkNg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ucOkNg
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOkNg);
            this.Name = "ucOkNg";
            this.Size = new System.Drawing.Size(36, 14);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblOkNg;
    }
}
