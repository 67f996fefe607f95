/*
 * Shows the per-unit results of a firmware upgrade in a fixed-size dialog with a message, an icon
 * and a read-only five-column grid. The caller constructs the form, then calls SetResult with the
 * unit list and the new version strings to fill the grid, and the Close button dismisses it. The
 * grid, label and icon are built in InitializeComponent and filled only by SetResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
    public class FormMpsUpgradeResult : Form
    {
        /// <summary>
        /// SetResult always shows this message and the Information icon, whatever each unit's
        /// result was.
        /// </summary>
        private const string MSG_COMPLETE           = "Upgrade has finished.\r\nRenewed firmware is applied after a restart of MN8116A.";
        private const string MSG_RESULT_SUCCESS     = "Firmware successfully upgraded";
        private const string MSG_RESULT_FAILURE     = "Firmware upgrade failed";
        private const string MSG_RESULT_CONNECT_ERR = "Connection failed";
        private const string MSG_RESULT_CANCELED    = "Upgrade canceled";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.DataGridView dgvUpgradeResult;
        private System.Windows.Forms.PictureBox pctIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;

        /// <summary>
        /// Free the resource
        /// </summary>
        /// <param name="disposing">If true, resource is freed.</param>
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
        /// Initialize each parts of the form
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column1CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column2CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column3CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column4CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle column5CellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMpsUpgradeResult));
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.dgvUpgradeResult = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pctIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgradeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(244, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMessage.Location = new System.Drawing.Point(95, 30);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(411, 40);
            this.lblMessage.TabIndex = 10;
            this.lblMessage.Text = "complete message";
            // 
            // dgvUpgradeResult
            // 
            this.dgvUpgradeResult.AllowUserToAddRows = false;
            this.dgvUpgradeResult.AllowUserToDeleteRows = false;
            this.dgvUpgradeResult.AllowUserToResizeColumns = false;
            this.dgvUpgradeResult.AllowUserToResizeRows = false;
            this.dgvUpgradeResult.BackgroundColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUpgradeResult.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvUpgradeResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUpgradeResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUpgradeResult.DefaultCellStyle = defaultCellStyle;
            this.dgvUpgradeResult.Location = new System.Drawing.Point(10, 100);
            this.dgvUpgradeResult.MultiSelect = false;
            this.dgvUpgradeResult.Name = "dgvUpgradeResult";
            this.dgvUpgradeResult.ReadOnly = true;
            this.dgvUpgradeResult.RowHeadersVisible = false;
            this.dgvUpgradeResult.RowTemplate.Height = 21;
            this.dgvUpgradeResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvUpgradeResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUpgradeResult.ShowCellErrors = false;
            this.dgvUpgradeResult.ShowCellToolTips = false;
            this.dgvUpgradeResult.ShowEditingIcon = false;
            this.dgvUpgradeResult.ShowRowErrors = false;
            this.dgvUpgradeResult.Size = new System.Drawing.Size(550, 200);
            this.dgvUpgradeResult.TabIndex = 11;
            // 
            // Column1
            // 
            column1CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = column1CellStyle;
            this.Column1.FillWeight = 23.42136F;
            this.Column1.HeaderText = "Serial Number";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            column2CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = column2CellStyle;
            this.Column2.FillWeight = 23.42136F;
            this.Column2.HeaderText = "Switch Bank";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 90;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            column3CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = column3CellStyle;
            this.Column3.FillWeight = 243.6548F;
            this.Column3.HeaderText = "Upgrade Result";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            column4CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column4.DefaultCellStyle = column4CellStyle;
            this.Column4.FillWeight = 109.5025F;
            this.Column4.HeaderText = "FPGA ver";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 90;
            // 
            // Column5
            // 
            column5CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column5.DefaultCellStyle = column5CellStyle;
            this.Column5.HeaderText = "SW ver";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 90;
            // 
            // pctIcon
            // 
            this.pctIcon.Location = new System.Drawing.Point(35, 18);
            this.pctIcon.Name = "pctIcon";
            this.pctIcon.Size = new System.Drawing.Size(53, 56);
            this.pctIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctIcon.TabIndex = 12;
            this.pctIcon.TabStop = false;
            // 
            // FormMpsUpgradeResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 354);
            this.ControlBox = false;
            this.Controls.Add(this.pctIcon);
            this.Controls.Add(this.dgvUpgradeResult);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMpsUpgradeResult";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MN8116A Upgrade Result";
            ((System.ComponentModel.ISupportInitialize)(this.dgvUpgradeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The grid starts empty; rows appear only once SetResult is called.
        /// </summary>
        public FormMpsUpgradeResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows are appended, never cleared, so a second call adds another set of rows after the
        /// first. A null infoList throws when the foreach starts.
        /// </summary>
        public void SetResult(List<MpsUpgrade.stMpsInfo> infoList, string newFpga, string newSw)
        {
            this.lblMessage.Text = MSG_COMPLETE;
            this.pctIcon.Image = SystemIcons.Information.ToBitmap();
            
            int idx;
            string resultMsg;
            foreach( MpsUpgrade.stMpsInfo info in infoList )
            {
                this.dgvUpgradeResult.Rows.Add();
                // AllowUserToAddRows is false, so there is no trailing new-row placeholder and the
                // row just added is always the last one, at Count - 1.
                idx = this.dgvUpgradeResult.Rows.Count - 1;

                // Serial number
                this.dgvUpgradeResult.Rows[idx].Cells[0].Value = info.SerialNumber;
                
                // Switch bank
                this.dgvUpgradeResult.Rows[idx].Cells[1].Value = info.SwitchBank;
                
                // Result
                resultMsg = "";
                // A result value that matches none of these cases leaves the cell as an empty
                // string.
                switch(info.Result)
                {
                    case MpsUpgrade.eMpsUpgradeResult.MPS_UPGRADE_SUCCESS:
                        resultMsg = MSG_RESULT_SUCCESS;
                        break;

                    case MpsUpgrade.eMpsUpgradeResult.MPS_UPGRADE_FAILURE:
                        resultMsg = MSG_RESULT_FAILURE;
                        break;

                    case MpsUpgrade.eMpsUpgradeResult.MPS_UPGRADE_CONNECT_ERROR:
                        resultMsg = MSG_RESULT_CONNECT_ERR;
                        break;

                    case MpsUpgrade.eMpsUpgradeResult.MPS_UPGRADE_CANCEL:
                        resultMsg = MSG_RESULT_CANCELED;
                        break;
                }
                this.dgvUpgradeResult.Rows[idx].Cells[2].Value = resultMsg;

                // FPGA Ver
                if (newFpga != "" && info.FpgaPass == true)
                {
                    // The new FPGA version is shown only when one was supplied and this unit's
                    // FPGA step passed. For example, with newFpga "2.0" and FpgaPass false, the
                    // unit's existing FpgaVer is kept.
                    this.dgvUpgradeResult.Rows[idx].Cells[3].Value = newFpga;
                }
                else
                {
                    this.dgvUpgradeResult.Rows[idx].Cells[3].Value = info.FpgaVer;
                }
                
                // SW Ver
                if (newSw != "" && info.SwPass == true)
                {
                    // The same rule as the FPGA column, using newSw and SwPass, with SwVer as the
                    // fallback.
                    this.dgvUpgradeResult.Rows[idx].Cells[4].Value = newSw;
                }
                else
                {
                    this.dgvUpgradeResult.Rows[idx].Cells[4].Value = info.SwVer;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
