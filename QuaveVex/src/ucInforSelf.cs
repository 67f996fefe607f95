/*
 * Shows the self-check results of one module as a titled group box holding seven OK/NG indicators.
 * Callers fill the public InforSelf struct and call SetSelf, which writes the module number into
 * the title and hands each int result to its indicator. ClearSelf sends -1 to every indicator
 * instead. GetSelf reads the indicators' current text back into a strResultSelf. The base fields
 * are private, so the read-only properties are how derived controls reach them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Windows.Forms;

using NationalInstruments.VisaNS;

namespace QuaveVex
{
    public class ucInforSelf : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpInforSelf;
        private ucOkNg ucOkNgFpgaConfigCheck;
        private ucOkNg ucOkNgCorrectMemCheck;
        private ucOkNg ucOkNgRamCheck;
        private ucOkNg ucOkNgE2promCheck;
        private ucOkNg ucOkNgAudioMemCheck;
        private ucOkNg ucOkNgAudioFpgaConfigCheck;
        private ucOkNg ucOkNgAudioCorrectMemCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the children are added, so positions are worked out once at
        /// ResumeLayout. All indicators sit at x=10, 24 px apart from y=19: E2prom 19, Ram 43,
        /// CorrectMem 67, FpgaConfig 91, then the three audio checks at 115, 139 and 163. The last
        /// one ends at 177, inside the 183-high group. The "Module1" title here is replaced as soon
        /// as SetSelf or ClearSelf runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInforSelf = new System.Windows.Forms.GroupBox();
            this.ucOkNgE2promCheck = new ucOkNg();
            this.ucOkNgFpgaConfigCheck = new ucOkNg();
            this.ucOkNgCorrectMemCheck = new ucOkNg();
            this.ucOkNgRamCheck = new ucOkNg();
            this.ucOkNgAudioMemCheck = new ucOkNg();
            this.ucOkNgAudioCorrectMemCheck = new ucOkNg();
            this.ucOkNgAudioFpgaConfigCheck = new ucOkNg();
            this.grpInforSelf.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpInforSelf
            // 
            this.grpInforSelf.Controls.Add(this.ucOkNgAudioFpgaConfigCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgAudioCorrectMemCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgAudioMemCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgE2promCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgFpgaConfigCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgCorrectMemCheck);
            this.grpInforSelf.Controls.Add(this.ucOkNgRamCheck);
            this.grpInforSelf.Location = new System.Drawing.Point(0, 0);
            this.grpInforSelf.Name = "grpInforSelf";
            this.grpInforSelf.Size = new System.Drawing.Size(100, 183);
            this.grpInforSelf.TabIndex = 17;
            this.grpInforSelf.TabStop = false;
            this.grpInforSelf.Text = "Module1";
            // 
            // ucOkNgE2promCheck
            // 
            this.ucOkNgE2promCheck.Location = new System.Drawing.Point(10, 19);
            this.ucOkNgE2promCheck.Name = "ucOkNgE2promCheck";
            this.ucOkNgE2promCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgE2promCheck.TabIndex = 0;
            // 
            // ucOkNgFpgaConfigCheck
            // 
            this.ucOkNgFpgaConfigCheck.Location = new System.Drawing.Point(10, 91);
            this.ucOkNgFpgaConfigCheck.Name = "ucOkNgFpgaConfigCheck";
            this.ucOkNgFpgaConfigCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgFpgaConfigCheck.TabIndex = 3;
            // 
            // ucOkNgCorrectMemCheck
            // 
            this.ucOkNgCorrectMemCheck.Location = new System.Drawing.Point(10, 67);
            this.ucOkNgCorrectMemCheck.Name = "ucOkNgCorrectMemCheck";
            this.ucOkNgCorrectMemCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgCorrectMemCheck.TabIndex = 2;
            this.ucOkNgCorrectMemCheck.Load += new System.EventHandler(this.ucOkNgCorrectMemCheck_Load);
            // 
            // ucOkNgRamCheck
            // 
            this.ucOkNgRamCheck.Location = new System.Drawing.Point(10, 43);
            this.ucOkNgRamCheck.Name = "ucOkNgRamCheck";
            this.ucOkNgRamCheck.Size = new System.Drawing.Size(36, 18);
            this.ucOkNgRamCheck.TabIndex = 1;
            // 
            // ucOkNgAudioMemCheck
            // 
            this.ucOkNgAudioMemCheck.Location = new System.Drawing.Point(10, 115);
            this.ucOkNgAudioMemCheck.Name = "ucOkNgAudioMemCheck";
            this.ucOkNgAudioMemCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgAudioMemCheck.TabIndex = 4;
            // 
            // ucOkNgAudioCorrectMemCheck
            // 
            this.ucOkNgAudioCorrectMemCheck.Location = new System.Drawing.Point(10, 139);
            this.ucOkNgAudioCorrectMemCheck.Name = "ucOkNgAudioCorrectMemCheck";
            this.ucOkNgAudioCorrectMemCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgAudioCorrectMemCheck.TabIndex = 5;
            // 
            // ucOkNgAudioFpgaConfigCheck
            // 
            this.ucOkNgAudioFpgaConfigCheck.Location = new System.Drawing.Point(10, 163);
            this.ucOkNgAudioFpgaConfigCheck.Name = "ucOkNgAudioFpgaConfigCheck";
            this.ucOkNgAudioFpgaConfigCheck.Size = new System.Drawing.Size(36, 14);
            this.ucOkNgAudioFpgaConfigCheck.TabIndex = 6;
            // 
            // ucInforSelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpInforSelf);
            this.Name = "ucInforSelf";
            this.Size = new System.Drawing.Size(100, 183);
            this.grpInforSelf.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each property returns the same instance that is on screen, so handlers attached or
        /// changes made through it act on the displayed control.
        /// </summary>
        public GroupBox grpInforSelfGroupBox
        {
            get { return grpInforSelf; }
        }
        public ucOkNg ucOkNgE2promCheckucOkNg
        {
            get { return ucOkNgE2promCheck; }
        }
        public ucOkNg ucOkNgRamCheckucOkNg
        {
            get { return ucOkNgRamCheck; }
        }
        public ucOkNg ucOkNgCorrectMemCheckucOkNg
        {
            get { return ucOkNgCorrectMemCheck; }
        }
        public ucOkNg ucOkNgFpgaConfigCheckucOkNg
        {
            get { return ucOkNgFpgaConfigCheck; }
        }
        public ucOkNg ucOkNgAudioMemCheckOkNg
        {
            get { return ucOkNgAudioMemCheck; }
        }
        public ucOkNg ucOkNgAudioCorrectMemCheckOkNg
        {
            get { return ucOkNgAudioCorrectMemCheck; }
        }
        public ucOkNg ucOkNgAudioFpgaConfigCheckOkNg
        {
            get { return ucOkNgAudioFpgaConfigCheck; }
        }

        /// <summary>
        /// Holds the raw int result of each check. SetSelf passes each value unchanged to the
        /// matching indicator, and that indicator decides how the value is shown.
        /// </summary>
        public struct strInforSelf
        {
            public int ModNo;              // モジュール番号
            public int E2prom;             // E2prom[OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int Ram;                // Ram[OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int CorrectMem;         // 補正メモリ[OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int FpgaConfig;         // FPGA Config[OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int AudioMem;           // 専用部 Memory Check [OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int AudioCorrectMem;    // 専用部 補正メモリ [OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
            public int AudioFpgaConfig;    // 専用部 FPGA Configuration Check [OK/NG]（結果はint型ですが、enumのInfinOkngで表示を行って下さい）
        }
        // SetSelfメソッドで表示する値。
        public strInforSelf InforSelf;

        /// <summary>
        /// Filled by GetSelf from the indicators' displayed text, one string per check, in the same
        /// order as strInforSelf but without ModNo.
        /// </summary>
        public struct strResultSelf
        {
            public string E2prom;             // E2prom[OK/NG]
            public string Ram;                // Ram[OK/NG]
            public string CorrectMem;         // 補正メモリ[OK/NG]
            public string FpgaConfig;         // FPGA Config[OK/NG]
            public string AudioMem;           // 専用部 Memory Check [OK/NG]
            public string AudioCorrectMem;    // 専用部 補正メモリ [OK/NG]
            public string AudioFpgaConfig;    // 専用部 FPGA Configuration Check [OK/NG]
        }

        // スタンドアローンマイコンのGPIB関係。
        public NIVISA.ComOpenData ComOpenParam;


        public ucInforSelf()
        {
            InitializeComponent();
        }
        /// <summary>Self値の設定を行います。</summary>
        public void SetSelf()
        {
            // ModNo is zero-based in the title: 0 gives "Module 1" and 3 gives "Module 4".
            // InforSelf must be filled before this call, because its values are read only here.
            grpInforSelf.Text = "Module " + string.Format("{0}", InforSelf.ModNo + 1);
            ucOkNgE2promCheck.SetOkNg(InforSelf.E2prom);
            ucOkNgRamCheck.SetOkNg(InforSelf.Ram);
            ucOkNgCorrectMemCheck.SetOkNg(InforSelf.CorrectMem);
            ucOkNgFpgaConfigCheck.SetOkNg(InforSelf.FpgaConfig);
            ucOkNgAudioMemCheck.SetOkNg(InforSelf.AudioMem);
            ucOkNgAudioCorrectMemCheck.SetOkNg(InforSelf.AudioCorrectMem);
            ucOkNgAudioFpgaConfigCheck.SetOkNg(InforSelf.AudioFpgaConfig);
        }
        
        public void ClearSelf()
        {
            grpInforSelf.Text = "Module " + string.Format("{0}", InforSelf.ModNo + 1);
            // Keeps the ModNo-based title but passes -1 to every indicator. InforSelf itself is
            // not changed, so a later SetSelf puts the stored results back.
            ucOkNgE2promCheck.SetOkNg(-1);
            ucOkNgRamCheck.SetOkNg(-1);
            ucOkNgCorrectMemCheck.SetOkNg(-1);
            ucOkNgFpgaConfigCheck.SetOkNg(-1);
            ucOkNgAudioMemCheck.SetOkNg(-1);
            ucOkNgAudioCorrectMemCheck.SetOkNg(-1);
            ucOkNgAudioFpgaConfigCheck.SetOkNg(-1);
        }
        
        /// <summary>Self値の取得を行います。</summary>
        /// <param name="rstSelf">結果OK/NG用の構造体。</param>
        public void GetSelf(out strResultSelf rstSelf)
        {
            // Reads the indicators, not InforSelf, so the result matches whatever the last SetSelf
            // or ClearSelf displayed. Because this is an out parameter, every field must be
            // assigned before returning; a field added to strResultSelf needs a line here too.
            rstSelf.E2prom           = ucOkNgE2promCheck.GetText();
            rstSelf.Ram              = ucOkNgRamCheck.GetText();
            rstSelf.CorrectMem       = ucOkNgCorrectMemCheck.GetText();
            rstSelf.FpgaConfig       = ucOkNgFpgaConfigCheck.GetText();
            rstSelf.AudioMem         = ucOkNgAudioMemCheck.GetText();
            rstSelf.AudioCorrectMem  = ucOkNgAudioCorrectMemCheck.GetText();
            rstSelf.AudioFpgaConfig  = ucOkNgAudioFpgaConfigCheck.GetText();
        }

        private void ucOkNgCorrectMemCheck_Load(object sender, EventArgs e) {

        }
    }
}
