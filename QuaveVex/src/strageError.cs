/*
 * A modal dialog that reports insufficient free space for a file transfer. It has two entry
 * points. The list method sets the message and adds one grid row per entry. The single-target
 * method hides the grid, shrinks the form and adds a ucStrageError control that shows the two
 * sizes. Both end in ShowDialog, which blocks until OK closes the form.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace QuaveVex
{
	public class strageError : System.Windows.Forms.Form
	{
		public struct FreeSpaceErrorInfo
		{
			public string unitSn;
			public string moduleSn;
			public long transferSize;
			public long shortageSize;
		}

		public strageError()
		{
			InitializeComponent();
		}

		public void ShowFreeSpaceErrorInfo_List(List<FreeSpaceErrorInfo> errInfoList)
		{
			lblErrMsg.Text = "Delete files from the instrument to free space for this file transfer.";

			int r;
			foreach (FreeSpaceErrorInfo err in errInfoList)
			{
				lstErrInfo.Rows.Add();
				// Rows.Add appends at the end, and user row-adding is off, so no placeholder row
				// sits below it and Count - 1 is the new row.
				r = lstErrInfo.Rows.Count - 1;
				lstErrInfo.Rows[r].Cells[0].Value = err.unitSn;
				lstErrInfo.Rows[r].Cells[1].Value = err.moduleSn;
				// Formats with grouping in the current culture, e.g. 1234567 becomes "1,234,567".
				lstErrInfo.Rows[r].Cells[2].Value = String.Format("{0:#,0}", err.transferSize);
				lstErrInfo.Rows[r].Cells[3].Value = String.Format("{0:#,0}", err.shortageSize);
			}
			ShowDialog();
		}

		public void ShowFreeSpaceErrorInfo_Single(string target, long transSize, long shortSize)
		{
			// A colon at index 1 (as in "C:\temp") means a PC drive path. A target shorter than
			// two characters makes Substring throw.
			if (target.Substring(1, 1) == ":")
			{
				lblErrMsg.Text = String.Format("Delete files from the PC to free space for this file transfer. ({0})", target);
			}
			else
			{
				lblErrMsg.Text = String.Format("Delete files from the instrument to free space for this file transfer. ({0})", target);
			}
			lstErrInfo.Visible = false;
			// With the grid hidden, the OK button moves up and the form shrinks to fit.
			btnOk.Location = new Point(btnOk.Location.X, 115);
			Size = new Size(Size.Width, 180);
			ucStrageError usc = new ucStrageError();
			Controls.Add(usc);
			usc.Location = new Point(100, 50);
			usc.txtTransferSize.Text = String.Format("{0:#,0}", transSize);
			usc.txtShortageSize.Text = String.Format("{0:#,0}", shortSize);
			usc.Visible = true;
			ShowDialog();
		}

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void strageError_Load(System.Object sender, System.EventArgs e)
		{
			// The error icon is set on Load, so it shows in both modes.
			pctErrIcon.Image = SystemIcons.Error.ToBitmap();
		}
		
		#region Windows フォーム デザイナで生成されたコード 

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblErrMsg;
		private System.Windows.Forms.DataGridView lstErrInfo;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.PictureBox pctErrIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle column1Style = new DataGridViewCellStyle();
			DataGridViewCellStyle column2Style = new DataGridViewCellStyle();
			DataGridViewCellStyle column3Style = new DataGridViewCellStyle();
			DataGridViewCellStyle column4Style = new DataGridViewCellStyle();
			lblErrMsg = new Label();
			lstErrInfo = new DataGridView();
			btnOk = new Button();
			pctErrIcon = new PictureBox();
			Column1 = new DataGridViewTextBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			Column3 = new DataGridViewTextBoxColumn();
			Column4 = new DataGridViewTextBoxColumn();
			((ISupportInitialize)(lstErrInfo)).BeginInit();
			((ISupportInitialize)(pctErrIcon)).BeginInit();
			SuspendLayout();
			// 
			// lblErrMsg
			// 
			lblErrMsg.AutoSize = true;
			lblErrMsg.Location = new Point(85, 25);
			lblErrMsg.Name = "lblErrMsg";
			lblErrMsg.Size = new Size(86, 12);
			lblErrMsg.TabIndex = 0;
			lblErrMsg.Text = "(error message)";
			// 
			// lstErrInfo
			// 
			lstErrInfo.AllowUserToAddRows = false;
			lstErrInfo.AllowUserToDeleteRows = false;
			lstErrInfo.AllowUserToResizeColumns = false;
			lstErrInfo.AllowUserToResizeRows = false;
			lstErrInfo.BackgroundColor = SystemColors.Control;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			lstErrInfo.ColumnHeadersDefaultCellStyle = headerStyle;
			lstErrInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			lstErrInfo.Columns.AddRange(new DataGridViewColumn[] { Column1, Column2, Column3, Column4 });
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = SystemColors.Highlight;
			cellStyle.SelectionForeColor = SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			lstErrInfo.DefaultCellStyle = cellStyle;
			lstErrInfo.Location = new Point(20, 65);
			lstErrInfo.MultiSelect = false;
			lstErrInfo.Name = "lstErrInfo";
			lstErrInfo.ReadOnly = true;
			lstErrInfo.RowHeadersVisible = false;
			lstErrInfo.RowTemplate.Height = 21;
			lstErrInfo.ScrollBars = ScrollBars.Vertical;
			lstErrInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			lstErrInfo.ShowCellErrors = false;
			lstErrInfo.ShowCellToolTips = false;
			lstErrInfo.ShowEditingIcon = false;
			lstErrInfo.ShowRowErrors = false;
			lstErrInfo.Size = new Size(500, 150);
			lstErrInfo.TabIndex = 1;
			// 
			// btnOk
			// 
			btnOk.Location = new Point(235, 235);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 2;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += new EventHandler(button1_Click);
			// 
			// pctErrIcon
			// 
			pctErrIcon.Location = new Point(30, 3);
			pctErrIcon.Name = "pctErrIcon";
			pctErrIcon.Size = new Size(53, 56);
			pctErrIcon.SizeMode = PictureBoxSizeMode.CenterImage;
			pctErrIcon.TabIndex = 3;
			pctErrIcon.TabStop = false;
			// 
			// Column1
			// 
			column1Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			Column1.DefaultCellStyle = column1Style;
			Column1.FillWeight = 23.42136F;
			Column1.HeaderText = "Unit S/N";
			Column1.Name = "Column1";
			Column1.ReadOnly = true;
			Column1.Resizable = DataGridViewTriState.False;
			Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			Column1.Width = 90;
			// 
			// Column2
			// 
			column2Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			Column2.DefaultCellStyle = column2Style;
			Column2.FillWeight = 23.42136F;
			Column2.HeaderText = "Module S/N";
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			Column2.Resizable = DataGridViewTriState.False;
			Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			Column2.Width = 90;
			// 
			// Column3
			// 
			column3Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			Column3.DefaultCellStyle = column3Style;
			Column3.FillWeight = 243.6548F;
			Column3.HeaderText = "Transferred file size (bytes)";
			Column3.Name = "Column3";
			Column3.ReadOnly = true;
			Column3.Resizable = DataGridViewTriState.False;
			Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			Column3.Width = 160;
			// 
			// Column4
			// 
			Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			column4Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			Column4.DefaultCellStyle = column4Style;
			Column4.FillWeight = 109.5025F;
			Column4.HeaderText = "Space required (bytes)";
			Column4.Name = "Column4";
			Column4.ReadOnly = true;
			Column4.Resizable = DataGridViewTriState.False;
			Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// strageError
			// 
			AcceptButton = btnOk;
			AutoScaleDimensions = new SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(544, 272);
			Controls.Add(pctErrIcon);
			Controls.Add(btnOk);
			Controls.Add(lstErrInfo);
			Controls.Add(lblErrMsg);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "strageError";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Insufficient free space";
			Load += new EventHandler(strageError_Load);
			((ISupportInitialize)(lstErrInfo)).EndInit();
			((ISupportInitialize)(pctErrIcon)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
