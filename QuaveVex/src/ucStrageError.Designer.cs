namespace QuaveVex
{
    partial class ucStrageError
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
            this.txtShortageSize = new System.Windows.Forms.TextBox();
            this.txtTransferSize = new System.Windows.Forms.TextBox();
            this.lblShortageSize = new System.Windows.Forms.Label();
            this.lblTransferSize = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtShortageSize
            // 
            this.txtShortageSize.BackColor = System.Drawing.SystemColors.Control;
            this.txtShortageSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShortageSize.Location = new System.Drawing.Point(160, 28);
            this.txtShortageSize.Name = "txtShortageSize";
            this.txtShortageSize.ReadOnly = true;
            this.txtShortageSize.Size = new System.Drawing.Size(85, 12);
            this.txtShortageSize.TabIndex = 20;
            this.txtShortageSize.TabStop = false;
            this.txtShortageSize.Text = "(size)";
            this.txtShortageSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTransferSize
            // 
            this.txtTransferSize.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransferSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransferSize.Location = new System.Drawing.Point(160, 7);
            this.txtTransferSize.Name = "txtTransferSize";
            this.txtTransferSize.ReadOnly = true;
            this.txtTransferSize.Size = new System.Drawing.Size(85, 12);
            this.txtTransferSize.TabIndex = 19;
            this.txtTransferSize.TabStop = false;
            this.txtTransferSize.Text = "(size)";
            this.txtTransferSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblShortageSize
            // 
            this.lblShortageSize.AutoSize = true;
            this.lblShortageSize.Location = new System.Drawing.Point(7, 28);
            this.lblShortageSize.Name = "lblShortageSize";
            this.lblShortageSize.Size = new System.Drawing.Size(123, 12);
            this.lblShortageSize.TabIndex = 16;
            this.lblShortageSize.Text = "Space required (bytes):";
            // 
            // lblTransferSize
            // 
            this.lblTransferSize.AutoSize = true;
            this.lblTransferSize.Location = new System.Drawing.Point(7, 8);
            this.lblTransferSize.Name = "lblTransferSize";
            this.lblTransferSize.Size = new System.Drawing.Size(150, 12);
            this.lblTransferSize.TabIndex = 15;
            this.lblTransferSize.Text = "Transferred file size (bytes):";
            // 
            // ucStrageError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtShortageSize);
            this.Controls.Add(this.txtTransferSize);
            this.Controls.Add(this.lblShortageSize);
            this.Controls.Add(this.lblTransferSize);
            this.Name = "ucStrageError";
            this.Size = new System.Drawing.Size(250, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblShortageSize;
        private System.Windows.Forms.Label lblTransferSize;
        public System.Windows.Forms.TextBox txtShortageSize;
        public System.Windows.Forms.TextBox txtTransferSize;
    }
}
