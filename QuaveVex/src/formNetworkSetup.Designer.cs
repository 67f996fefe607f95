namespace QuaveVex
{
    partial class formNetworkSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formNetworkSetup));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnTempCancel = new System.Windows.Forms.Button();
            this.btnTempSave = new System.Windows.Forms.Button();
            this.groupAllUnit = new System.Windows.Forms.GroupBox();
            this.trvAllUnit = new System.Windows.Forms.TreeView();
            this.lblNowEditUnit = new System.Windows.Forms.Label();
            this.networkSettings1 = new NetworkSettings();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupAllUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel1.Controls.Add(this.btnUpdate);
            this.splitContainer1.Panel1.Controls.Add(this.btnTempCancel);
            this.splitContainer1.Panel1.Controls.Add(this.btnTempSave);
            this.splitContainer1.Panel1.Controls.Add(this.groupAllUnit);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.lblNowEditUnit);
            this.splitContainer1.Panel2.Controls.Add(this.networkSettings1);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 701);
            this.splitContainer1.SplitterDistance = 345;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(219, 650);
            this.btnCancel.MaximumSize = new System.Drawing.Size(101, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 41);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(10, 650);
            this.btnUpdate.MaximumSize = new System.Drawing.Size(101, 41);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(101, 41);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "Apply";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnTempCancel
            // 
            this.btnTempCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTempCancel.Location = new System.Drawing.Point(108, 670);
            this.btnTempCancel.Name = "btnTempCancel";
            this.btnTempCancel.Size = new System.Drawing.Size(109, 24);
            this.btnTempCancel.TabIndex = 4;
            this.btnTempCancel.Text = "X Cancel";
            this.btnTempCancel.UseVisualStyleBackColor = true;
            this.btnTempCancel.Visible = false;
            this.btnTempCancel.Click += new System.EventHandler(this.btnTempCancel_Click);
            // 
            // btnTempSave
            // 
            this.btnTempSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTempSave.Location = new System.Drawing.Point(113, 640);
            this.btnTempSave.Name = "btnTempSave";
            this.btnTempSave.Size = new System.Drawing.Size(109, 24);
            this.btnTempSave.TabIndex = 3;
            this.btnTempSave.Text = "X Temporary Save";
            this.btnTempSave.UseVisualStyleBackColor = true;
            this.btnTempSave.Visible = false;
            this.btnTempSave.Click += new System.EventHandler(this.btnTempSave_Click);
            // 
            // groupAllUnit
            // 
            this.groupAllUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAllUnit.Controls.Add(this.trvAllUnit);
            this.groupAllUnit.Location = new System.Drawing.Point(0, 0);
            this.groupAllUnit.Name = "groupAllUnit";
            this.groupAllUnit.Size = new System.Drawing.Size(338, 634);
            this.groupAllUnit.TabIndex = 0;
            this.groupAllUnit.TabStop = false;
            this.groupAllUnit.Text = "All Unit";
            // 
            // trvAllUnit
            // 
            this.trvAllUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvAllUnit.Location = new System.Drawing.Point(3, 15);
            this.trvAllUnit.Name = "trvAllUnit";
            this.trvAllUnit.Size = new System.Drawing.Size(332, 616);
            this.trvAllUnit.TabIndex = 0;
            this.trvAllUnit.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvAllUnit_AfterSelect);
            this.trvAllUnit.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvAllUnit_AfterSelect);
            // 
            // lblNowEditUnit
            // 
            this.lblNowEditUnit.AutoSize = true;
            this.lblNowEditUnit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNowEditUnit.Location = new System.Drawing.Point(12, 7);
            this.lblNowEditUnit.Name = "lblNowEditUnit";
            this.lblNowEditUnit.Size = new System.Drawing.Size(160, 16);
            this.lblNowEditUnit.TabIndex = 1;
            this.lblNowEditUnit.Text = "Now Edit Unit Name";
            // 
            // networkSettings1
            // 
            this.networkSettings1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.networkSettings1.AutoScroll = true;
            this.networkSettings1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.networkSettings1.Location = new System.Drawing.Point(-5, 29);
            this.networkSettings1.Name = "networkSettings1";
            this.networkSettings1.Size = new System.Drawing.Size(664, 649);
            this.networkSettings1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // formNetworkSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1016, 701);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "formNetworkSetup";
            this.Text = "Configure Network";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formNetworkSetup_FormClosing);
            this.Load += new System.EventHandler(this.formNetworkSetup_Load_1);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupAllUnit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private NetworkSettings networkSettings1;
        private System.Windows.Forms.GroupBox groupAllUnit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnTempCancel;
        private System.Windows.Forms.Button btnTempSave;
        private System.Windows.Forms.TreeView trvAllUnit;
        private System.Windows.Forms.Label lblNowEditUnit;
        private System.Windows.Forms.Timer timer1;
    }
}
