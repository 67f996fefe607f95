using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
    /// <summary>
    /// Shows the details of two targets inside one group box. Every targetNum argument is a
    /// zero-based index into ListUcMpsInfoTrg, so the only valid values are 0 and 1. Any other
    /// value throws ArgumentOutOfRangeException from the list indexer.
    /// </summary>
    public class ucInfoModule : UserControl
    {
        private System.ComponentModel.IContainer components;

        private GroupBoxControl gbInfoModule;
        private ucInfoTarget ucInfoTarget2;
        private ucInfoTarget ucInfoTarget1;
        /// <summary>
        /// List of ucInfoTarget objects for each target (Target or Module) in this module group
        /// </summary> 
        private List<ucInfoTarget> ListUcMpsInfoTrg;       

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

        #region Component Designer generated code

        /// <summary>
        /// Initialize each parts of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.gbInfoModule = new QuaveVex.GroupBoxControl();
            this.ucInfoTarget2 = new QuaveVex.ucInfoTarget();
            this.ucInfoTarget1 = new QuaveVex.ucInfoTarget();
            this.gbInfoModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInfoModule
            // 
            this.gbInfoModule.Controls.Add(this.ucInfoTarget2);
            this.gbInfoModule.Controls.Add(this.ucInfoTarget1);
            this.gbInfoModule.Location = new System.Drawing.Point(0, 0);
            this.gbInfoModule.Name = "gbInfoModule";
            this.gbInfoModule.Size = new System.Drawing.Size(710, 68);
            this.gbInfoModule.TabIndex = 31;
            this.gbInfoModule.TabStop = false;
            this.gbInfoModule.Text = "Module 1";
            // 
            // ucInfoTarget2
            // 
            this.ucInfoTarget2.Location = new System.Drawing.Point(20, 43);
            this.ucInfoTarget2.Name = "ucInfoTarget2";
            this.ucInfoTarget2.Size = new System.Drawing.Size(685, 12);
            this.ucInfoTarget2.TabIndex = 1;
            // 
            // ucInfoTarget1
            // 
            this.ucInfoTarget1.Location = new System.Drawing.Point(20, 23);
            this.ucInfoTarget1.Name = "ucInfoTarget1";
            this.ucInfoTarget1.Size = new System.Drawing.Size(685, 12);
            this.ucInfoTarget1.TabIndex = 0;
            // 
            // ucInfoModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbInfoModule);
            this.Name = "ucInfoModule";
            this.Size = new System.Drawing.Size(710, 68);
            this.gbInfoModule.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Default constructor.
        /// Create ucInfoTarget objects and store them in ListUcMpsInfoTrg
        /// </summary>
        public ucInfoModule()
        {
            InitializeComponent();

            ListUcMpsInfoTrg = new List<ucInfoTarget>();

            // ListUcMpsInfoTrg has 2 elements which are same as targets in instance
            ListUcMpsInfoTrg.Add(this.ucInfoTarget1);
            // This order fixes the index mapping. Index 0 is ucInfoTarget1, the upper row at y =
            // 23, and index 1 is ucInfoTarget2 at y = 43. The loops below assume exactly these two
            // entries.
            ListUcMpsInfoTrg.Add(this.ucInfoTarget2);

            // Change the target caption by index
            for (int i = 0; i < 2; i++)
            {
                // Captions are one-based: index 0 gets "Target 1:" and index 1 gets "Target 2:".
                this.ListUcMpsInfoTrg[i].MpsInfoModTrgLabel.Text = "Target " + string.Format("{0}", i + 1) + ":";
            }
        }
        /// <summary>
        /// Allow read only access to the module group box
        /// </summary>
        public GroupBoxControl MpsInfoModuleGroupBox
        {
            // Returns the same instance, not a copy. Only the reference is read only; callers can
            // still change its properties, such as the "Module 1" caption.
            get { return this.gbInfoModule;}
        }

       
        /// <summary>
        /// Empties all seven value labels of both targets. This differs from SetMpsUnknownValue,
        /// which writes "---" for a single target.
        /// </summary>
        public void ClearValue()
        {
            // Clear all of lable values
            for (int i = 0; i < 2; i++)
            {
                this.ListUcMpsInfoTrg[i].lblInfoSerialVal.Text  = "";
                this.ListUcMpsInfoTrg[i].lblInfoBankVal.Text    = "";
                this.ListUcMpsInfoTrg[i].lblInfoHwVal.Text      = "";
                this.ListUcMpsInfoTrg[i].lblInfoFpgaVal.Text    = "";
                this.ListUcMpsInfoTrg[i].lblInfoSwVal.Text      = "";
                this.ListUcMpsInfoTrg[i].lblInfoRunVal.Text     = "";
                this.ListUcMpsInfoTrg[i].lblInfoMacVal.Text     = "";
            }
        }


        /// <summary>
        /// Set the MN8116A Target Serial number value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsSerialValue(int targetNum, string value = "")
        {
            // With no value given, the default "" empties the label.
            this.ListUcMpsInfoTrg[targetNum].lblInfoSerialVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target Serial number value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsSerialValue(int targetNum)
        {
            // Returns the label text as displayed. After ClearValue this is "", and after
            // SetMpsUnknownValue it is "---", so callers cannot tell a real value from these
            // markers by its type alone.
            return this.ListUcMpsInfoTrg[targetNum].lblInfoSerialVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target Bank number value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsBankValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoBankVal.Text = value;

        }


        /// <summary>
        /// Get the MN8116A Target Bank number value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsBankValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoBankVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target HW version value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsHwVerValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoHwVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target HW version value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsHwVerValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoHwVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target FPGA version value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsFpgaVerValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoFpgaVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target FPGA version value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsFpgaVerValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoFpgaVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target SW version value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsSwVerValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoSwVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target SW version value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsSwVerValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoSwVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target Running time value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsRunTimeValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoRunVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target Running time value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsRunTimeValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoRunVal.Text;
        }
        /// <summary>
        /// Set the MN8116A Target MAC address value corresponding to the specified target number.
        /// </summary> 
        public void SetMpsMacAddrValue(int targetNum, string value = "")
        {
            this.ListUcMpsInfoTrg[targetNum].lblInfoMacVal.Text = value;
        }


        /// <summary>
        /// Get the MN8116A Target MAC address value corresponding to the specified target number.
        /// </summary> 
        public string GetMpsMacAddrValue(int targetNum)
        {
            return this.ListUcMpsInfoTrg[targetNum].lblInfoMacVal.Text;
        }

        /// <summary>
        /// Set the MN8116A Target all value with "---" corresponding to the specified target number.
        /// </summary> 
        public void SetMpsUnknownValue(int targetNum)
        {
            // "---" marks a target whose details are unknown, distinct from the empty text left by
            // ClearValue. All seven labels are overwritten, including any values set earlier.
            this.ListUcMpsInfoTrg[targetNum].lblInfoSerialVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoBankVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoHwVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoFpgaVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoSwVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoRunVal.Text = "---";
            this.ListUcMpsInfoTrg[targetNum].lblInfoMacVal.Text = "---";
        }
    }
}
