/*
 * Fills a scrolling maintenance page for a chassis with up to four module slots by querying the
 * unit through NIVISA.Instatnce.ComAutoQuery, and exports what the page shows to a log file.
 * DispMaintenanceInfo drives each refresh. It blanks every field through ClearMaintenanceInfo and
 * finds the first present module. It then runs the chassis-wide queries over that module's
 * connection and walks the remaining slots, chaining the per-module queries. Parsed values go
 * either straight into labels or into the public data arrays, which are then assigned to the
 * matching user controls. The export reads back only labels, the list box and the controls, so it
 * records the last refresh without querying any device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace QuaveVex
{
    public partial class MaintenanceInfo : UserControl
    {
        /// <summary>
        /// One connection record per module slot, indexed 0 to 3. A slot counts as present only
        /// when its ModuleNo is zero or more. Common.FindFirstModuleNo receives this array by
        /// reference before anything is queried.
        /// </summary>
        public NIVISA.ComOpenData[] ComOpenParam = new NIVISA.ComOpenData[4];
        /// <summary>
        /// Self-test results per module slot 0 to 3. Each field holds -1 for unknown, 0 for OK and
        /// 1 for NG, as produced by ChangeOkNgTo01.
        /// </summary>
        public ucInforSelf.strInforSelf[] InforSelfData = new ucInforSelf.strInforSelf[4];
        /// <summary>
        /// Version data with five slots: slot 0 is the chassis and slot posNo+1 is module posNo,
        /// matching the order of ListUcInforVer. For example, module slot 2 is written to index 3
        /// and shown by ucInforVerM3.
        /// </summary>
        public ucInforVer.strInforVer[] InforVerData = new ucInforVer.strInforVer[5];
        public ucInforAddr.strInforAddr[] InforAddrData = new ucInforAddr.strInforAddr[4];
        public ucInforUsage.strInforUsage[] InforUsageData = new ucInforUsage.strInforUsage[4];        
        public ucInforCounter.strInforCounter[] InforCntData = new ucInforCounter.strInforCounter[4];
        /// <summary>
        /// Running time with the same five-slot layout as InforVerData: chassis at 0, module posNo
        /// at posNo+1.
        /// </summary>
        public ucRunTime.strRunTime[] InforRunTimeData = new ucRunTime.strRunTime[5];

        /// <summary>
        /// These lists map a slot index to its control so methods can address controls by number.
        /// The order set in the constructor is the mapping, and changing it would move values into
        /// the wrong column.
        /// </summary>
        private List<ucInforSelf> ListUcInforSelf;
        private List<ucInforUsage> ListUcInforUsage;
        private List<ucInforCounter> ListUcInforCounter;
        private List<ucInforVer> ListUcInforVer;
        private List<ucRunTime> ListUcRunTime;
        private List<Label> ListlblTrigger;

        /// <summary>
        /// Index of the lowest present module slot, set by Common.FindFirstModuleNo. Every
        /// chassis-wide query is sent over ComOpenParam at this index.
        /// </summary>
        public int FirstModuleNo;

        /// <summary>
        /// Unit serial text inserted into the export file name. It is empty until setUnitSnString
        /// is called.
        /// </summary>
        private string UnitSnString = "";

   
        public MaintenanceInfo()
        {
            InitializeComponent();

            // Modules 1 to 4 in slot order, so ListUcInforSelf[posNo] is the column for
            // ComOpenParam[posNo].
            ListUcInforSelf = new List<ucInforSelf> 
            { 
                ucInforSelfM1, 
                ucInforSelfM2, 
                ucInforSelfM3,
                ucInforSelfM4, 
            };
            
            ListUcInforUsage = new List<ucInforUsage>
            {
                ucUsageM1,
                ucUsageM2,
                ucUsageM3,
                ucUsageM4,
            };

            ListUcInforCounter = new List<ucInforCounter>
            {
                ucInforCounterM1, 
                ucInforCounterM2, 
                ucInforCounterM3, 
                ucInforCounterM4, 
            };

            // Chassis first, then the modules, giving five entries. Callers add one to a module
            // slot to index this list and ListUcRunTime.
            ListUcInforVer = new List<ucInforVer>
            { 
                ucInforVerChs, 
                ucInforVerM1, 
                ucInforVerM2, 
                ucInforVerM3, 
                ucInforVerM4, 
            };

            ListUcRunTime = new List<ucRunTime>
            {
                ucRunTimeChs,
                ucRunTimeM1,
                ucRunTimeM2,
                ucRunTimeM3,
                ucRunTimeM4,
            };

            // Trigger direction labels in slot order. DispTriggerSet and SaveTriggerSet both index
            // this list by module slot.
            ListlblTrigger = new List<Label>
            {
                lblTrigerSetM1, 
                lblTrigerSetM2, 
                lblTrigerSetM3, 
                lblTrigerSetM4,
            };

            //Save Log
            m_saveFileDialog.Title = "Export Log File";
            // The export dialog opens in the user's documents folder and offers only .log files.
            // The suggested name is set on each click in btnSaveLog_Click_1.
            m_saveFileDialog.InitialDirectory =
              Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            m_saveFileDialog.Filter = "Log File(*.log)|*.log";
            m_saveFileDialog.ShowHelp = true;
        }


        /// <summary>
        /// Stores the serial text that is later formatted into the export file name; no displayed
        /// field changes.
        /// </summary>
        public void setUnitSnString(String name)
        {
            UnitSnString = name;
        }


        public string ExportDir { private get; set; }

        public Form1 MainForm { get; set; }

       #region Display
        /// <summary>
        /// Runs a full refresh on the UI thread. Clearing happens first, so if
        /// Common.FindFirstModuleNo reports no usable module the page is left blank. The
        /// chassis-wide steps all run against FirstModuleNo, regardless of each other's result.
        /// </summary>
        public void DispMaintenanceInfo()
        {
            bool bRslt = true;

            // Clearing must come first. SetCurrentPrefix only writes while its label is blank, and
            // the license list only appends. Without this step a second refresh would keep the old
            // prefix and repeat the license lines.
            ClearMaintenanceInfo();


            // Support device check           
            if (!Common.FindFirstModuleNo(ref ComOpenParam, ref FirstModuleNo))
            {
                // Abort       
                return;
            }

            // Each chassis-level result is assigned to bRslt and then overwritten by the next
            // call, so a failure in one step does not stop the others. Their order matters only
            // where they share a slot: DispInforVerBasmaster refills InforVerData[0] last, and it
            // is the step that pushes that slot to ucInforVerChs.
            bRslt = DispReportTime();
            bRslt = DispMFPOWERCOUNT();
            bRslt = DispDateTime();            
            bRslt = DispInfoVer_basmaster();
            bRslt = DispUsageRunningTime_basmaster();
            bRslt = DispNetworkIpPropaties();
            bRslt = DispNetworkIpPropaties_Ipv4_busmaster();
            bRslt = DispNetworkIpPropaties_Ipv6_busmaster();
            bRslt = DispNetworkInformation_HostName();
            bRslt = DispLicenseInfor_basmaster();
            bRslt = DispRefSet();
            bRslt = DispRefClockVal();
            bRslt = DispTemp_basmaster();
            bRslt = DispInforVerBasmaster();



            // Starts at the first present slot and checks each later slot. Empty slots, whose
            // ModuleNo is below zero, are skipped without a query.
            for (int i = FirstModuleNo; i < 4; i++)
            {
               
                // if module exist, Get Information
                if (ComOpenParam[i].ModuleNo >= 0)
                {
                    string rcvMsg = "";
                    // *IDN? serves as a liveness check and its reply is discarded. A failed query
                    // skips the whole slot, leaving the cleared values in place.
                    bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[i], "*IDN?",out rcvMsg);
                    if (!bRslt)
                        continue;
                    // Later steps run only when earlier ones succeed. A failed self-test or usage
                    // step skips everything else for this slot, and from DispInformation on each
                    // failure skips the rest of the chain. DispInformation must run before
                    // DispNetworkInfor because the GPIB step reads the package version that
                    // DispInformation stores.
                    bRslt = DispSelf(i);
                    if (bRslt)
                    {
                        // for non freeze
                        Application.DoEvents();

                        // DoEvents between the blocking queries pumps the message queue. A click
                        // on Export can therefore run mid-refresh and save a partly filled page.
                        bRslt = DispUsage(i);

                        if (bRslt)
                        {
                            // for non freeze
                            Application.DoEvents();

                            bRslt = DispInformation(i);
                            if (!bRslt) continue;

                            // for non freeze
                            Application.DoEvents();

                            // Network values for this module are read only after its version
                            // column is filled. DispNetworkIpPropaties_Gpib depends on that
                            // version column.
                            bRslt = DispNetworkInfor(i);
                            if (!bRslt) continue;

                            // for non freeze
                            Application.DoEvents();

                            // This module's license lines are appended after the chassis groups
                            // that DispLicenseInfor_basmaster added. The list therefore reads
                            // chassis first, then modules in slot order.
                            bRslt = DispLicenseInfor(i);
                            if (!bRslt) continue;

                            bRslt = DispTriggerSet(i);
                            if (!bRslt) continue;

                            // Temperature is the last step, so it is reached only when every
                            // earlier step for this module succeeded.
                            bRslt = DispTemp(i);
                            // for non freeze
                            Application.DoEvents();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Stamps the local PC time in the form 2012/01/02 12:34:56 and always returns true.
        /// </summary>
        private bool DispReportTime()
        {
            lblReportTime.Text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            return true;
        }
        /// <summary>
        /// Queries SYSTEST? and splits the comma-separated reply. Field 0 is the chassis EEPROM
        /// result, shown only while processing FirstModuleNo. Fields 1 to 4 are the module's
        /// EEPROM, RAM, correction memory and FPGA configuration, and fields 5 to 7 their audio
        /// counterparts. If the query fails or the reply has no comma, the method returns false
        /// without touching the control, which keeps what ClearSelMemCheck set.
        /// </summary>
        private bool DispSelf(int posNo)
        {
            string stStatus = "";
            bool bRslt = true;
                       
            // The chassis indicator is reset only once per refresh, by the first module, because
            // only that module's reply is used for it.
            if (posNo == FirstModuleNo)
                ucOkNgE2promCheck.SetOkNg(-1);
            // The data slot is reset to unknown before the query, so a failed query leaves no
            // results from an earlier refresh in InforSelfData.
            InforSelfData[posNo].ModNo = posNo;
            InforSelfData[posNo].E2prom = -1;
            InforSelfData[posNo].Ram = -1;
            InforSelfData[posNo].CorrectMem = -1;
            InforSelfData[posNo].FpgaConfig = -1;
            InforSelfData[posNo].AudioMem = -1;
            InforSelfData[posNo].AudioCorrectMem = -1;
            InforSelfData[posNo].AudioFpgaConfig = -1;

            // SYSTEST? reports the chassis and module checks in one reply. A reply without a comma
            // is treated as unusable.
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSTEST?", out stStatus);           
            if (!bRslt) return bRslt;
            // Chassis, Module
            if (!stStatus.Contains(","))
            {
                bRslt = false;
                return bRslt;
            }

            // The reply must have at least five fields for the indexes used here. For example, a
            // five-field reply fills the chassis check and the four module checks and leaves the
            // audio entries at -1.
            string[] arrSelfChk = stStatus.Split(',');
            if (posNo == FirstModuleNo)
                ucOkNgE2promCheck.SetOkNg(ChangeOkNgTo01(arrSelfChk[0].Trim()));

            InforSelfData[posNo].ModNo = posNo;
            InforSelfData[posNo].E2prom = ChangeOkNgTo01(arrSelfChk[1].Trim());
            InforSelfData[posNo].Ram = ChangeOkNgTo01(arrSelfChk[2].Trim());
            InforSelfData[posNo].CorrectMem = ChangeOkNgTo01(arrSelfChk[3].Trim());
            InforSelfData[posNo].FpgaConfig = ChangeOkNgTo01(arrSelfChk[4].Trim());
            // Audio results are read only when the reply has exactly 13 fields. Any other length,
            // including 8, marks all three audio checks unknown.
            if(arrSelfChk.Length == 13)
            {
            InforSelfData[posNo].AudioMem = ChangeOkNgTo01(arrSelfChk[5].Trim());
            InforSelfData[posNo].AudioCorrectMem = ChangeOkNgTo01(arrSelfChk[6].Trim());
            InforSelfData[posNo].AudioFpgaConfig = ChangeOkNgTo01(arrSelfChk[7].Trim());
            }
            else
            {
            InforSelfData[posNo].AudioMem = -1;
            InforSelfData[posNo].AudioCorrectMem = -1;
            InforSelfData[posNo].AudioFpgaConfig = -1;
            }

            // The data is assigned to the control before SetSelf is called. The other user
            // controls in this file follow the same assign-then-call pattern.
            this.ListUcInforSelf[posNo].InforSelf = this.InforSelfData[posNo];
            this.ListUcInforSelf[posNo].SetSelf();

            return bRslt;
        }
        /// <summary>
        /// Maps one self-test field to 0 for OK or Pass, 1 for NG or Fail, and -1 for anything
        /// else, using exact, case-sensitive matching. A field containing a colon is treated as a
        /// prefixed, quoted value: the text starts two characters after the colon and ends before
        /// the last double quote. For example, in EEPROM:"OK" the colon is at 6, the value starts
        /// at 8 and the last quote is at 10, so the two characters OK give 0.
        /// </summary>
        private int ChangeOkNgTo01(string stOkNg)
        {
            string strVal = "";
            int nRtn = 0;
            int foundPos, foundPos2;
            foundPos = stOkNg.IndexOf(":");
            foundPos2 = stOkNg.LastIndexOf("\"");
            if (foundPos >= 0)
            {
                // Skipping two characters steps over the colon and the opening quote, so the
                // format allows no space after the colon. For example, X: "OK" has its colon at 1,
                // starts at the quote at 3 and ends at 6. That yields the three characters "OK
                // (opening quote included) and therefore -1.
                foundPos += 2;
                // It has prefix.
                strVal = stOkNg.Substring(foundPos, foundPos2 - foundPos);
            }
            else
            {
                strVal = stOkNg;
            }
            if (strVal == "OK" || strVal == "Pass")
                nRtn = 0;
            else if (strVal == "NG" || strVal == "Fail")
                    nRtn = 1;
            else
                nRtn = -1;
            return nRtn;
        }

        /// <summary>
        /// Maps calibration results by exact uppercase match: PASS gives 0, FAIL 1, UNEXECUTED 2,
        /// and anything else (Pass, for instance) gives -1.
        /// </summary>
        private int ChangePassFailTo01(string stPFU)
        {
            if (stPFU == "PASS")
                return 0;
            else if (stPFU == "FAIL")
                return 1;
            else if (stPFU == "UNEXECUTED")
                return 2;
            else
                return -1;
 
        }

        /// <summary>
        /// Runs counter, then calibration, then running time. The first failure stops the rest, so
        /// the later usage columns keep their cleared values.
        /// </summary>
        private bool DispUsage(int posNo)
        {
            bool Stat = true;
            // Display Counter
            Stat = DispUsageCounter(posNo);
            if (!Stat) return Stat;
            // Display Cal
            Stat = DispUsageCal(posNo);
            if (!Stat) return Stat;
            // Display Running Time
            Stat = DispUsageRunningTime(posNo);

            return Stat;
        }
        /// <summary>
        /// Reads the instrument power-on count from FirstModuleNo. A reply longer than 10
        /// characters is shown as *** instead; for example, 1234567890 is shown as is, but an
        /// 11-character reply is not. On failure the label stays as ClearUsageCounter left it.
        /// </summary>
        private bool DispMFPOWERCOUNT()
        {
            string stStatus;
            bool bRslt = true;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFPOWERONCNT?", out stStatus);
            if (!bRslt){stStatus = "-1";  return bRslt;}
            if (stStatus.Length > 10)
                stStatus = "***";		// Max number of Digits is 10
            lblPwrOnCnt.Text = stStatus;

            return bRslt;

        }

        // Counter
        private bool DispUsageCounter(int posNo)
        {
            // Reads the module's power-on count and insertion count with long.Parse, so each reply
            // must be a plain integer for this method to finish. The pair is handed to the slot's
            // counter control only after both reads succeed.
            string stStatus;
            bool bRslt = true;
            // Power ON Count
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSPOWERONCNT?", out stStatus);
            if (!bRslt) { stStatus = "-1"; return bRslt; }
            InforCntData[posNo].PowerOnCnt = long.Parse(stStatus);
            // MODULE Plug Count	:0 to 4294967295 integer SYSPLUGCNT?
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSPLUGCNT?", out stStatus);
            if (!bRslt) { stStatus = "-1"; return bRslt; }
            InforCntData[posNo].RemoveCnt = long.Parse(stStatus);

            this.ListUcInforCounter[posNo].InforCounter = this.InforCntData[posNo];

            this.ListUcInforCounter[posNo].SetInforCnt(posNo);

            return bRslt;
        }
        // Cal
        private bool DispUsageCal(int posNo)
        {
            // Reads band and then full calibration results for the slot, converts each with
            // ChangePassFailTo01 and passes the pair to the slot's usage control. A failed query
            // returns before the control is updated.
            string stStatus;
            bool bRslt = true;
            InforUsageData[posNo].ModNo = posNo;

            // Check BandCal
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "BANDCALRESULT?", out stStatus);
            if (!bRslt) { stStatus = "---"; return bRslt; }
            InforUsageData[posNo].BandCal = ChangePassFailTo01(stStatus);

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "FULLCALRESULT?", out stStatus);
            if (!bRslt) { stStatus = "---"; return bRslt; }
            InforUsageData[posNo].FullCal = ChangePassFailTo01(stStatus);

            this.ListUcInforUsage[posNo].SetUsage(this.InforUsageData[posNo]);

            return bRslt;
        }
        // Runtime
       
        private bool DispUsageRunningTime_basmaster()
        {
           // Chassis running time goes to slot 0 of InforRunTimeData and ListUcRunTime. Parsing
           // goes through long.TryParse and is folded into the result, so a reply that is not a
           // whole number leaves the control untouched and raises no exception.
           bool  bRslt = false;
            string stStatus = "";

            InforRunTimeData[0].ModNo = 0;

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFTMCNT?", out stStatus);
            bRslt = bRslt && long.TryParse(stStatus, out InforRunTimeData[0].RunningTime);
            if (!bRslt) return bRslt;
            
            this.ListUcRunTime[0].InforRunTime = this.InforRunTimeData[0];
            this.ListUcRunTime[0].SetRunTime();

            return bRslt;
        }
        private bool DispUsageRunningTime(int posNo)
        {
            // Module running time uses slot posNo+1 because slot 0 holds the chassis; for example,
            // module slot 0 is written to index 1 and shown by ucRunTimeM1. The reply is parsed
            // with long.Parse, so it must be an integer.
            string stStatus;
            
            bool bRslt = true;

           
            InforRunTimeData[posNo+1].ModNo = posNo+1;

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSTMCNT?", out stStatus);
            if (!bRslt){stStatus = "-1";  return bRslt;}
            InforRunTimeData[posNo+1].RunningTime = long.Parse(stStatus);

            this.ListUcRunTime[posNo+1].InforRunTime = this.InforRunTimeData[posNo+1];
            this.ListUcRunTime[posNo+1].SetRunTime();
            
            return bRslt;
        }

        /// <summary>
        /// Sets the manufacturer text and then loads this module's version column. The manufacturer
        /// label is rewritten with the same constant on every module pass.
        /// </summary>
        private bool DispInformation(int posNo)
        {
            bool bSt = true;

            lblCorporation.Text = "RENDALOR";

            bSt = DispInforVer(posNo);            
            if (!bSt) return bSt;
            return bSt;
        }
        /// <summary>
        /// Fills InforVerData[0] with the chassis name, serial and main frame FPGA version read
        /// through FirstModuleNo, and blanks the fields a chassis does not report. No control is
        /// updated here; DispInforVerBasmaster repeats the same reads later and displays them.
        /// </summary>
        private bool DispInfoVer_basmaster()
        {
            bool bRslt = false;
            string stStatus = "";


            InforVerData[0].ModNo = 0;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"2");

            if (!bRslt) return bRslt;

            InforVerData[0].ModName = stStatus;

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFSERIAL?", out stStatus);
            if (!bRslt) return bRslt;

            InforVerData[0].ModSn = stStatus;

            InforVerData[0].OsVer = "";

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"6");
            if (!bRslt) return bRslt;
            InforVerData[0].FpgaVer = "";
             
           
                // The FPGA reply lists a count followed by that many entries of the form
                // quoted-name/version. For example, 2,"Main Frame FPGA"/abc,"X"/def has count 2.
                // Its first entry splits into the quoted name and abc, so FpgaVer becomes abc. A
                // count of 0 leaves FpgaVer blank.
                string[] strs = stStatus.Split(new char[] { ',' });
                string[] strs2;
                int fpgaCnt = int.Parse(strs[0]);
                if (fpgaCnt > 0)
                {
                    for (int i = 0; i < fpgaCnt; i++)
                    {
                        strs2 = strs[i+1].Split(new char[] { '/' });

                        // The name is compared together with its surrounding double quotes, as
                        // sent in the reply, and the first match wins.
                        if (strs2[0] == "\"Main Frame FPGA\"")
                        {
                            InforVerData[0].FpgaVer = strs2[1];
                            break;
                        }

                    }

                }


                InforVerData[0].FirmVer = "";
                InforVerData[0].AudioFirmVer = "";
                InforVerData[0].PackVer = "";
                InforVerData[0].ActApl = "";

                return bRslt;
        }

        /// <summary>
        /// Makes the same chassis reads as DispInfoVer_basmaster, then assigns the slot to
        /// ucInforVerChs and calls SetVer. As the last chassis-wide step of a refresh, its values
        /// are what the chassis column shows. Any failed query returns false before the control is
        /// updated.
        /// </summary>
        private bool DispInforVerBasmaster()
        {
            string stStatus = "";
            bool bSt = true;

            int posNo = 0;

            InforVerData[posNo].ModNo = posNo;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus, "2");

            if (!bSt) return bSt;

            InforVerData[posNo].ModName = stStatus;

            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFSERIAL?", out stStatus);
            if (!bSt) return bSt;

            InforVerData[posNo].ModSn = stStatus;

            InforVerData[posNo].OsVer = "";
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"6");            
            if (!bSt) return bSt;

            InforVerData[posNo].FpgaVer = "";
             
           
                string[] strs = stStatus.Split(new char[] { ',' });
                string[] strs2;
                int fpgaCnt = int.Parse(strs[0]);
                if (fpgaCnt > 0)
                {
                    for (int i = 0; i < fpgaCnt; i++)
                    {
                        strs2 = strs[i+1].Split(new char[] { '/' });

                        if (strs2[0] == "\"Main Frame FPGA\"")
                        {
                            InforVerData[posNo].FpgaVer = strs2[1];
                            break;
                        }

                    }

                }

 
                InforVerData[posNo].FirmVer = "";
                InforVerData[posNo].AudioFirmVer = "";
                InforVerData[posNo].PackVer = "";
                InforVerData[posNo].ActApl = "";
              
               

                this.ListUcInforVer[posNo].InforVer = this.InforVerData[posNo];
                this.ListUcInforVer[posNo].SetVer();

            return true;
        }


        /// <summary>
        /// Builds the version column for module posNo in InforVerData[posNo+1]. It fills name,
        /// serial, OS version, three FPGA versions, package version and active application, each
        /// from its own query. DispNetworkIpPropaties_Gpib reads back the package version stored
        /// here, which ties the two steps to this order.
        /// </summary>
        private bool DispInforVer(int posNo)
        {
            string stOsInf;
            string stStatus;
            int iVerS = 0;
            int iVerE = 0;

            bool bRslt = true;

            InforVerData[posNo+1].ModNo = posNo+1;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSINFO?", out stStatus,"2");
            if (!bRslt) return bRslt;

            InforVerData[posNo+1].ModName = stStatus;

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSSERIAL?", out stStatus);
            if (!bRslt) return bRslt;

            InforVerData[posNo+1].ModSn = stStatus;
            // OS Ver
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSINFO?", out stStatus,"4");
            if (!bRslt) return bRslt;
            if (bRslt)
            {
                // The OS version is the text between the word release and the first "(", or
                // failing that the first "/", trimmed; with neither it is ---. For example, in OS
                // release 4.1 (x) the word release is at 3, so the value starts at 10. It ends
                // before the "(" at 15 and trims to 4.1.
                iVerS = stStatus.IndexOf("release");
                iVerE = stStatus.IndexOf("(");
                if (iVerE < 0)
                {
                    iVerE = stStatus.IndexOf("/");
                    if (iVerE < 0)
                        stOsInf = "---";
                    else
                        stOsInf = stStatus.Substring(iVerS + 7, iVerE - iVerS - 7).Trim();
                }
                else
                {
                    stOsInf = stStatus.Substring(iVerS + 7, iVerE - iVerS - 7).Trim();
                }
            }
            else
            {
                stOsInf = "---";
            }

          
             InforVerData[posNo+1].OsVer = stOsInf;
             bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSINFO?", out stStatus,"6");
             if (!bRslt) return bRslt;
           
                InforVerData[posNo+1].FpgaVer = "";
                InforVerData[posNo+1].FirmVer = "";
                InforVerData[posNo+1].AudioFirmVer = "";
             
           
                // Three passes over the same FPGA list pick out the main board, RF and audio
                // entries. These go into FpgaVer, FirmVer and AudioFirmVer, which the export
                // labels FPGA1, FPGA2 and FPGA3.
                string[] strs = stStatus.Split(new char[] { ',' });
                string[] strs2;
                int fpgaCnt = int.Parse(strs[0]);
                if (fpgaCnt > 0)
                {
                    for (int i = 0; i < fpgaCnt; i++)
                    {
                        strs2 = strs[i+1].Split(new char[] { '/' });

                        if (strs2[0] == "\"Main Board FPGA\"")
                        {
                            InforVerData[posNo+1].FpgaVer = strs2[1];
                            break;
                        }

                    }
                    for (int i = 0; i < fpgaCnt; i++)
                    {
                        strs2 = strs[i+1].Split(new char[] { '/' });

                        if (strs2[0] == "\"RF FPGA\"")
                        {
                            InforVerData[posNo+1].FirmVer = strs2[1];
                            break;
                        }

                    }
                    for (int i = 0; i < fpgaCnt; i++)
                    {
                        strs2 = strs[i+1].Split(new char[] { '/' });

                        if (strs2[0] == "\"Audio FPGA\"")
                        {
                            InforVerData[posNo+1].AudioFirmVer = strs2[1];
                            break;
                        }

                    }
                }
            

                // Package Version
                bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSVER?", out stStatus);
                // A failed package version query stops here, so the active application and the
                // control are not updated.
                if (!bRslt) return bRslt;

                InforVerData[posNo+1].PackVer = stStatus;

                // Acrive Application
                bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSSEL?", out stStatus);
                // A failed SYSSEL? query still fills the column, with --- as the application. The
                // method then returns false, so the caller skips the network, license, trigger and
                // temperature steps for this module.
                if (!bRslt)
                {
                    stStatus = "---";
                }

                InforVerData[posNo+1].ActApl = stStatus;

                this.ListUcInforVer[posNo+1].InforVer = this.InforVerData[posNo+1];
                this.ListUcInforVer[posNo+1].SetVer();

                return bRslt;
        }


        // Date Time
        private bool DispDateTime()
        {
            // Shows the unit clock read through FirstModuleNo. The reply has six comma-separated
            // fields, from year to second; for example, 2012,01,02,12,34,56 becomes 2012/01/02
            // 12:34:56. A failed query or a reply of *** shows the dashed placeholder, and only
            // the query failure returns false.
            string stStatus;
            bool bRslt = true;
            string[] strs;
            string st_Ret;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "DATETIME?", out stStatus);
            if (!bRslt)
            {
                st_Ret = "----/--/-- --:--:--";
            }
            else if (stStatus == "***")
            {
                st_Ret = "----/--/-- --:--:--";
            }
            else
            {
                strs = stStatus.Split(new char[] { ',' });
                st_Ret = strs[0].Trim() + "/" + strs[1].Trim() + "/" + strs[2].Trim()
                    + " " + strs[3].Trim() + ":" + strs[4].Trim() + ":" + strs[5].Trim();
            }
            lblNowDateTime.Text = st_Ret;
            return bRslt;
        }


        /// <summary>
        /// Per-module network chain: IPv4 current address, IPv6 current and link-local addresses,
        /// GPIB, delimiter/terminator, then MAC. The first failure skips the rest.
        /// </summary>
        private bool DispNetworkInfor(int posNo)
        {
            bool bSt = true;
            bSt = DispNetworkIpPropaties_Ipv4(posNo);
            if (!bSt) return bSt;

            bSt = DispNetworkIpPropaties_Ipv6(posNo);
            if (!bSt) return bSt;

            bSt = DispNetworkIpPropaties_Gpib(posNo);
            if (!bSt) return bSt;

            bSt = DispNetworkInformation_DelTerm(posNo);
            if (!bSt) return bSt;

            bSt = DispNetworkInformation_MacAddr(posNo);

            return bSt;

        }

        /// <summary>
        /// Maps the IPVER? reply V4, V6 or V4V6 to a readable protocol name. Any other reply is
        /// shown as IPv4.
        /// </summary>
        private bool DispNetworkIpPropaties()
        {
            bool bRslt = true;
            string stStatus = "";
            string stCnvIpVer = "";
            // IPv4/6
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPVER?", out stStatus);
            if (!bRslt)
            {
                return bRslt;
            }
            if (stStatus == "V4") stCnvIpVer = "IPv4";
            else if (stStatus == "V6") stCnvIpVer = "IPv6";
            else if (stStatus == "V4V6") stCnvIpVer = "IPv4+IPv6";
            else stCnvIpVer = "IPv4";
            lblIfProtcol.Text = stCnvIpVer;

            return bRslt;
        }


        /// <summary>
        /// Reads the shared IPv4 settings once through FirstModuleNo. These are the DHCP mode,
        /// static mask and gateway, DNS switch and servers, the four static module addresses in one
        /// reply, and the current mask and gateway. A reply of DHCP is shown as ON, STATIC as OFF,
        /// and anything else as sent. Each failed query returns false and leaves the remaining
        /// labels blank.
        /// </summary>
        private bool DispNetworkIpPropaties_Ipv4_busmaster()
        {
            string strV = "";
            string stCstV = "";
            bool bSt = true;


            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_TYPE?", out strV);
            if (!bSt) return bSt;

            if (strV == "DHCP") stCstV = "ON";
            else if (strV == "STATIC") stCstV = "OFF";
            else stCstV = strV;
            lblDhcp.Text = stCstV;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_STATIC_SUBNETMASK?", out strV);
            if (!bSt) return bSt;
            lblSubnetMask.Text = strV;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_STATIC_DEFAULTGATEWAY?", out strV);
            if (!bSt) return bSt;
            // A reply of 0 is shown blank through changeZeroToSpc. The static subnet mask above is
            // shown as sent.
            lblDefaultGateway.Text = changeZeroToSpc(strV);
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_DNS_AUTO_SW?", out strV);
            if (!bSt) return bSt;
            lblDns.Text = strV;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_DNS_PRIMARY?", out strV);
            if (!bSt) return bSt;
            lblDnsServerAddr1.Text = changeZeroToSpc(strV);
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_DNS_SECONDARY?", out strV);
            if (!bSt) return bSt;
            lblDnsServerAddr2.Text = changeZeroToSpc(strV);

            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_STATIC_ADDR_ALLMODULE?", out strV);
            if (!bSt) return bSt;
            // Module 1 to 4
            if (strV.Contains(","))
            {
                // The all-module reply lists the static addresses in module order, starting with
                // module 1, and must hold four comma-separated entries. A reply without a comma
                // leaves all four static labels blank.
                string[] arrIpAddr = strV.Split(',');
                lblIpAddrM1.Text = arrIpAddr[0].Trim();
                lblIpAddrM2.Text = arrIpAddr[1].Trim();
                lblIpAddrM3.Text = arrIpAddr[2].Trim();
                lblIpAddrM4.Text = arrIpAddr[3].Trim();
            }
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_CURRENT_SUBNETMASK?", out strV);
            if (!bSt) return bSt;
            lblSubnetMaskCurrent.Text = changeZeroToSpc(strV); ;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV4_CURRENT_DEFAULTGATEWAY?", out strV);
            if (!bSt) return bSt;
            lblDefaultGatewayCurrent.Text = changeZeroToSpc(strV);

            return bSt;
        }

        /// <summary>
        /// Shows the current IPv4 address of module posNo in its own column. The label list is
        /// rebuilt on each call and indexed by slot, and the reply passes through Form1.Current_Cnv
        /// before display.
        /// </summary>
        private bool DispNetworkIpPropaties_Ipv4(int posNo)
        {
            string stStatus = "";
            bool bSt = true;
            List<Label> lblIpAddrCurrent = new List<Label>
           { lblIpAddrCurrentM1, lblIpAddrCurrentM2, lblIpAddrCurrentM3, lblIpAddrCurrentM4 };
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "IPV4_CURRENT_ADDR?", out stStatus);
            if (bSt)
            {
                lblIpAddrCurrent[posNo].Text = Form1.Current_Cnv(stStatus);
            }

            return bSt;
        }

        private string changeZeroToSpc(string inStr)
        {
            string wkStr;
            if (inStr == "0")
            {
                wkStr = "";
            }
            else
            {
                wkStr = inStr;
            }
            return wkStr;

        }


        /// <summary>
        /// Reads the shared IPv6 settings through FirstModuleNo, mirroring the IPv4 method. DHCPV6
        /// is shown as ON and STATIC as OFF, and router and DNS addresses of 0 are shown blank. The
        /// all-module static reply must carry at least four address/prefix items, or the method
        /// returns false.
        /// </summary>
        private bool DispNetworkIpPropaties_Ipv6_busmaster()
        {
            string strV = "";
            string stCstV = "";
            string stCnv = "";
            bool bSt = true;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_TYPE?", out strV);
            if (!bSt) return bSt;
            if (strV == "DHCPV6") stCstV = "ON";
            else if (strV == "STATIC") stCstV = "OFF";
            else stCstV = strV;
            lblDhcpV6.Text = stCstV;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_CURRENT_DEFAULTROUTER?", out strV);
            if (!bSt) return bSt;
            lblDefaultRouterCurrentV6.Text = changeZeroToSpc(strV);
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_STATIC_DEFAULTROUTER?", out strV);
            if (!bSt) return bSt;
            lblDefaultRouterV6.Text = changeZeroToSpc(strV);
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_DNS_AUTO_SW?", out strV);
            if (!bSt) return bSt;
            lblDnsV6.Text = strV;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_DNS_PRIMARY?", out strV);
            if (!bSt) return bSt;
            lblDnsServerAddr1V6.Text = changeZeroToSpc(strV);
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_DNS_SECONDARY?", out strV);
            if (!bSt) return bSt;
            lblDnsServerAddr2V6.Text = changeZeroToSpc(strV);

            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "IPV6_STATIC_ADDR_ALLMODULE?", out strV);
            if (!bSt) return bSt;
            if (strV.Contains(","))
            {
                string[] arrIpAddr = strV.Split(',');
                if (arrIpAddr.Length < 4)
                    return false;

                // Each item splits at the slash into address and prefix length; for example,
                // 2001:1000::1/64 gives 2001:1000::1 and 64. An item without a slash returns false
                // and leaves the later labels blank.
                bSt = GetBeforeSlash(arrIpAddr[0], out stCnv);
                if (!bSt) return bSt;
                lblIpAddrM1V6.Text = stCnv;
                bSt = GetBeforeSlash(arrIpAddr[1], out stCnv);
                if (!bSt) return bSt;
                lblIpAddrM2V6.Text = stCnv;
                bSt = GetBeforeSlash(arrIpAddr[2], out stCnv);
                if (!bSt) return bSt;
                lblIpAddrM3V6.Text = stCnv;
                bSt = GetBeforeSlash(arrIpAddr[3], out stCnv);
                if (!bSt) return bSt;
                lblIpAddrM4V6.Text = stCnv;
                // Only module 4's item supplies the displayed static prefix length. The other
                // items' prefixes are not shown.
                bSt = GetAfterSlash(arrIpAddr[3], out stCnv);
                if (!bSt) return bSt;
                lblPrefixV6.Text = stCnv;

            }

            return bSt;
        }

        /// <summary>
        /// Shows module posNo's current IPv6 address without its /prefix suffix and records the
        /// prefix once through SetCurrentPrefix, using the raw reply. The link-local address is
        /// read only when the current-address query succeeded, and its result becomes the return
        /// value.
        /// </summary>
        private bool DispNetworkIpPropaties_Ipv6(int posNo)
        {
            string stStatus = "";
            string stVal;
            bool bSt = true;
            List<Label> lblIpAddrCurrent = new List<Label>
           { lblIpAddrCurrentM1V6, lblIpAddrCurrentM2V6, lblIpAddrCurrentM3V6, lblIpAddrCurrentM4V6 };
            List<Label> lblLinkLocal = new List<Label>
           { lblLinkLocalAddrM1V6, lblLinkLocalAddrM2V6, lblLinkLocalAddrM3V6,lblLinkLocalAddrM4V6 };
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "IPV6_CURRENT_ADDR?", out stStatus);
            if (bSt)
            {
                stVal = Form1.Current_Cnv(stStatus);
                if (stVal.Contains("/"))
                {
                    // For example, a converted value of 2001:1000::5/64 is cut to 2001:1000::5.
                    stVal = stVal.Substring(0, stVal.IndexOf("/"));
                }
                lblIpAddrCurrent[posNo].Text = stVal;
                // The result of SetCurrentPrefix is not checked, so a reply without a slash just
                // leaves the current prefix blank.
                SetCurrentPrefix(stStatus);
                bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "IPV6_CURRENT_LINK_LOCAL_ADDR?", out stStatus);
                if (bSt)
                {
                    lblLinkLocal[posNo].Text = changeZeroToSpc(stStatus);
                }
            }

            return bSt;
        }

        /// <summary>
        /// Returns the trimmed text before the first slash, with 0 turned into an empty string.
        /// With no slash the output is empty and the result is false. For example, " 0/0" gives an
        /// empty string and true.
        /// </summary>
        private bool GetBeforeSlash(string V6Addr, out string bfsV6Addr)
        {
            bool bSt = true;
            string befSlash;

            bfsV6Addr = "";

            if (V6Addr.Contains("/"))
            {
                string[] arrV6Adr = V6Addr.Split('/');
                befSlash = arrV6Adr[0].Trim();
                if (befSlash != "0")
                {
                    bfsV6Addr = befSlash;
                }
            }
            else
            {
                bSt = false;
            }

            return bSt;
        }

        /// <summary>
        /// Works like GetBeforeSlash but returns the second field. For example, 2001:1000::1/64
        /// gives 64, and a prefix of 0 gives an empty string.
        /// </summary>
        private bool GetAfterSlash(string V6Addr, out string aftV6Addr)
        {
            bool bSt = true;
            string aftSlash;

            aftV6Addr = "";

            if (V6Addr.Contains("/"))
            {
                string[] arrV6Adr = V6Addr.Split('/');
                aftSlash = arrV6Adr[1].Trim();
                if (aftSlash != "0")
                {
                    aftV6Addr = aftSlash;
                }
            }
            else
            {
                bSt = false;
            }
            return bSt;
        }

        /// <summary>
        /// Writes the current prefix only while its label is blank, so the first module processed
        /// in a refresh decides it. ClearIpv6Setting blanks the label again at the start of each
        /// refresh.
        /// </summary>
        private bool SetCurrentPrefix(string ipad)
        {
            bool bSt = true;
            string afterSlash;

            if (lblPrefixCurrentV6.Text != "") return true; // already set 

            bSt = GetAfterSlash(ipad, out afterSlash);
            if (!bSt) return bSt;
            lblPrefixCurrentV6.Text = afterSlash;
            return bSt;
        }

        /// <summary>
        /// Chooses how GPIB addresses are read, based on the package version of the first present
        /// module. That version is in InforVerData[FirstModuleNo + 1], which DispInforVer filled
        /// earlier in the same refresh. Form1.GetNumVersion turns the version text into a number,
        /// which is compared with RefAdjust.VerStep21.
        /// </summary>
        private bool DispNetworkIpPropaties_Gpib(int posNo)
        {
            bool bSt = true;

            // check SW ver the this.InforVerData[FirstModuleNo].PackVer
            int ver = Form1.GetNumVersion(InforVerData[FirstModuleNo + 1].PackVer);
            // SW >= 01.30.10
            if (ver >= RefAdjust.VerStep21)
            {
                // At or above the threshold a single all-module query is used. Below it, each
                // module is asked for its own address.
                bSt = DispNetworkIpPropaties_Gpib_All();
            } // SW < 01.30.10
            else
            {
                bSt = DispNetworkIpPropaties_Gpib_Single(posNo);
            }

            return bSt;
        }

        /// <summary>
        /// Reads all four GPIB addresses in one query through FirstModuleNo and splits them in
        /// module order. It runs again on each module's pass and writes the same values each time.
        /// </summary>
        private bool DispNetworkIpPropaties_Gpib_All()
        {
            string stStatus = "";
            string[] arrcurrMsg;
            bool bSt = true;
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "GPIBADDRALL?", out stStatus);
            if (!bSt) return bSt;
            if (stStatus.Contains(","))
            {
                arrcurrMsg = stStatus.Split(',');
                lblGpibAddrM1.Text = arrcurrMsg[0].Trim();
                lblGpibAddrM2.Text = arrcurrMsg[1].Trim();
                lblGpibAddrM3.Text = arrcurrMsg[2].Trim();
                lblGpibAddrM4.Text = arrcurrMsg[3].Trim();
            }
            return bSt;
        }

        /// <summary>
        /// Reads the GPIB address of module posNo into its column. A slot with ModuleNo below zero
        /// gets a blank label and a false result.
        /// </summary>
        private bool DispNetworkIpPropaties_Gpib_Single(int posNo)  
        {
            bool bSt = false;
            string stStatus = "";
            List<Label> lblGpibState = new List<Label>
                { lblGpibAddrM1, lblGpibAddrM2, lblGpibAddrM3, lblGpibAddrM4 };
            if (ComOpenParam[posNo].ModuleNo < 0)
            {
                lblGpibState[posNo].Text = ""; // not exist
            }
            else
            {
                bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "GPIBADDR?", out stStatus);
                lblGpibState[posNo].Text = stStatus;
            }

            return bSt;
        }

        /// <summary>
        /// Delimiter/terminator setting per module. The label changes only on a successful query,
        /// and an absent slot is blanked and reported as false.
        /// </summary>
        private bool DispNetworkInformation_DelTerm(int posNo)
        {
            bool bSt = false;
            string stStatus = "";
            List<Label> lblDelTrmState = new List<Label>
                { lblDelTrmM1, lblDelTrmM2, lblDelTrmM3, lblDelTrmM4 };
            if (ComOpenParam[posNo].ModuleNo < 0)
            {
                lblDelTrmState[posNo].Text = ""; // not exist
            }
            else
            {
                bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "TRM?", out stStatus);
                if (bSt)
                    lblDelTrmState[posNo].Text = stStatus;
            }

            return bSt;
        }

        /// <summary>
        /// Shows module posNo's MAC address reply as sent.
        /// </summary>
        private bool DispNetworkInformation_MacAddr(int posNo)
        {
            bool bSt = false;
            string stStatus = "";
            List<Label> lblMacAddr = new List<Label>
                { lblMacAddrM1, lblMacAddrM2, lblMacAddrM3, lblMacAddrM4 };
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "MACADDR?", out stStatus);
            if (!bSt) return bSt;
            lblMacAddr[posNo].Text = stStatus;

            return bSt;
        }

        /// <summary>
        /// Reads host and domain names through FirstModuleNo. The last two characters of the
        /// host-name reply are dropped before display, so a 10-character reply shows its first 8.
        /// DisplayHostFullName then rebuilds the four per-module full names from the two text
        /// boxes.
        /// </summary>
        private bool DispNetworkInformation_HostName()
        {
            bool bSt = false;
            string stStatus = "";
           
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "HOSTNAME?", out stStatus);
            if (!bSt) return bSt;
            txtDnsHostName.Text = stStatus.Substring(0, stStatus.Length - 2);

            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "DOMAINNAME?", out stStatus);
            if (!bSt) return bSt;
            txtDnsDomainName.Text = stStatus;

            DisplayHostFullName();

            return bSt;
        }




        /// <summary>
        /// Appends four chassis license groups to the list, each a header line followed by the
        /// entries from UpdateLicenseInfo. A failed query stops before that group's header, so the
        /// later groups are missing.
        /// </summary>
        private bool DispLicenseInfor_basmaster()
        {
            bool bRslt = true;
            string stStatus = "";

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"7");
            if (!bRslt) return bRslt;
            this.txtLicenseInfo.Items.Add("- Hardware Options"); 
            this.UpdateLicenseInfo(stStatus);

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"8");
            if (!bRslt) return bRslt;
            this.txtLicenseInfo.Items.Add("- Software Licenses"); 
            this.UpdateLicenseInfo(stStatus);

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"9");
            if (!bRslt) return bRslt;
            this.txtLicenseInfo.Items.Add("- Software Options"); 
            this.UpdateLicenseInfo(stStatus);

            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFINFO?", out stStatus,"10");
            if (!bRslt) return bRslt;
            this.txtLicenseInfo.Items.Add("- SG Wave Licenses"); 
            this.UpdateLicenseInfo(stStatus);

            return bRslt;
        }

        /// <summary>
        /// Adds a header for module posNo+1 (MODULE3 for slot 2, for example), then its hardware
        /// options. The header is added before the query, so a failed query leaves a header with no
        /// entries.
        /// </summary>
        private bool DispLicenseInfor(int posNo)
        {
            bool bRslt = true;
            string stStatus = "";

            this.txtLicenseInfo.Items.Add(string.Format("- MODULE{0} Hardware Options", posNo + 1));
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSINFO?", out stStatus, "7");
            if (!bRslt) return bRslt;
            this.UpdateLicenseInfo(stStatus);
            return bRslt;
        }

        /// <summary>
        /// The reply starts with an entry count, followed by that many comma-separated entries,
        /// which are appended in order. Fields past the count are ignored. For example, 2,A,B
        /// appends A and B, and a reply of exactly 0 appends nothing.
        /// </summary>
        private void UpdateLicenseInfo(string szLicenseInfo)
        {
            if (szLicenseInfo == "0")
                return;

            string[] strs = szLicenseInfo.Split(new char[] { ',' });

            int n = int.Parse(strs[0]);

            for (int i = 1; i <= n; ++i)
            {
                this.txtLicenseInfo.Items.Add(strs[i]);
            }
        }
        // ref Set/Select
        private bool DispRefSet()
        {
            // FREQREF? gives the source text, with INT expanded to INTERNAL. FREQREFSOURCE? gives
            // the lock state, with INT, EXT and EXTU expanded, and other replies shown as sent.
            // The lock state goes to lblRefSource beside the Status caption, and SaveRefSet writes
            // it as the status line.
            string stStStatus;
            bool bRslt = true;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "FREQREF?", out stStStatus);
            if (!bRslt) return bRslt;
            if (stStStatus == "INT") stStStatus = "INTERNAL";
            lblRefSet.Text = stStStatus;
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "FREQREFSOURCE?", out stStStatus);
            if (!bRslt) return bRslt;
            if (stStStatus == "INT") stStStatus = "INTERNAL LOCK";
            else if (stStStatus == "EXT") stStStatus = "EXTERNAL LOCK";
            else if (stStStatus == "EXTU") stStStatus = "EXTERNAL UNLOCK";
            lblRefSource.Text = stStStatus;

            return bRslt;
        }


        /// <summary>
        /// The MFTRIGPORT? query only decides success. The label text depends on the slot number:
        /// INPUT for even slots and OUTPUT for odd ones, with the 0-based slot in brackets. For
        /// example, slot 1 shows OUTPUT (1) in the Module 2 column.
        /// </summary>
        private bool DispTriggerSet(int posNo)
        {
            string stStatus = "";
            bool bRslt = true;


            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "MFTRIGPORT?", out stStatus);
            if (!bRslt) return bRslt;

            if (posNo % 2 == 0) // even
                stStatus = string.Format("INPUT ({0})", posNo);
            else
                stStatus = string.Format("OUTPUT ({0})", posNo);

            ListlblTrigger[posNo].Text = stStatus;

            return bRslt;
        }

        // Reference Signal Adjustment
        private bool DispRefClockVal()
        {
            string stStStatus;
            bool bRslt = true;
            // The adjustment value is shown as sent, and only when the query succeeds.
            bRslt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "ADJREFCLK?", out stStStatus);

            if (bRslt)
                lblRefClockVal.Text = stStStatus;

            return bRslt;
        }

        // Temperature
        private bool DispTemp_basmaster()
        {
            // Chassis temperature read through FirstModuleNo, shown as sent.
            bool bSt = false;
            string stStatus = "";

            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[FirstModuleNo], "MFTEMP?", out stStatus);
            if (!bSt) return bSt;
            lblTempChs.Text = stStatus;

            return bSt;
        }
        /// <summary>
        /// Module temperature goes into the column for posNo. A failed query leaves the label
        /// blank, as ClearTemperature left it.
        /// </summary>
        private bool DispTemp(int posNo)
        {
            string stStatus = "";
            bool bSt = true;
            List<Label> lblTempState = new List<Label>
                { lblTempM1, lblTempM2, lblTempM3, lblTempM4 };
            bSt = NIVISA.Instatnce.ComAutoQuery(ComOpenParam[posNo], "SYSTEMP?", out stStatus);
            if (!bSt) return bSt;
            lblTempState[posNo].Text = stStatus;

            return bSt;
        }

        public void DispAddr()
        {
        }

        public void DispSelf2()
        {
        }

        public void DispUsage2()
        {
        }


        public void DispScreen()
        {
        }

        private void grbxReferenceSettings_Enter(object sender, EventArgs e)
        {

        }

        #endregion

        private void MaintenanceInfo_Load(object sender, EventArgs e)
        {

        }

        #region Clear
        private void label99_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blanks every field the refresh fills, in the same groups as the display methods.
        /// DispMaintenanceInfo calls it first, so no value survives from a previous refresh or from
        /// the sample text set at design time.
        /// </summary>
        public void ClearMaintenanceInfo()
        {
            // Report Time
            ClearReportTime();

            ClearSelf();
            ClearUsage();
            ClearInformation();
            ClearNetworkInfor();
            ClearLicenseInfor();
            ClearRefSet();
            ClearTriggerSet();
            ClearRefClockVal();
            ClearTemperature();
        }

        private void ClearReportTime()
        {
            lblReportTime.Text = "";
        }

        private void ClearSelf()
        {
            // Chassis OK/NG
            ClearSelfCheck();
            // Module OK/NG
            ClearSelMemCheck();
        }

        private void ClearSelfCheck()
        {
            this.ucOkNgE2promCheck.SetOkNg(-1);
        }

        /// <summary>
        /// Walks ListUcInforSelf in slot order. Each module's self-test data is reset to -1
        /// (unknown) with its slot number, assigned to the matching control, and ClearSelf is
        /// called.
        /// </summary>
        private void ClearSelMemCheck()
        {
            int i = 0;
            foreach (ucInforSelf selfCtrl in this.ListUcInforSelf)
            {
                this.InforSelfData[i].ModNo = i;
                this.InforSelfData[i].E2prom = -1;
                this.InforSelfData[i].Ram = -1;
                this.InforSelfData[i].CorrectMem = -1;
                this.InforSelfData[i].FpgaConfig = -1;
                this.InforSelfData[i].AudioMem = -1;
                this.InforSelfData[i].AudioCorrectMem = -1;
                this.InforSelfData[i].AudioFpgaConfig = -1;
                selfCtrl.InforSelf = this.InforSelfData[i];

                selfCtrl.ClearSelf();
                i++;
            }
        }

        private void ClearUsage()
        {
            // Counter
            ClearUsageCounter();

            // Cal(band,full)
            ClearUsageCal();

            // Running Time
            ClearUsageRunningTime();
        }

        /// <summary>
        /// Blanks the instrument power-on count and tells each counter control to clear, passing
        /// its slot number.
        /// </summary>
        private void ClearUsageCounter()
        {
            // Power On counter 
            lblPwrOnCnt.Text = "";
            int i = 0;
            foreach (ucInforCounter countCtrl in this.ListUcInforCounter)
            {
                countCtrl.ClearInforCnt(i);
                i++;
            }
        }

        private void ClearUsageCal()
        {
            int i = 0;
            foreach (ucInforUsage calCtrl in this.ListUcInforUsage)
            {
                calCtrl.ClearUsage(i);
                i++;
            }
        }

        /// <summary>
        /// Walks all five run-time controls, chassis at 0, giving each its slot number before
        /// ClearRunTime.
        /// </summary>
        private void ClearUsageRunningTime()
        {
            int i = 0;
            foreach (ucRunTime timeCtrl in this.ListUcRunTime)
            {
                this.InforRunTimeData[i].ModNo = i;
                timeCtrl.InforRunTime = this.InforRunTimeData[i];
                timeCtrl.ClearRunTime();
                i++;
            }
        }

        private void ClearInformation()
        {
            lblCorporation.Text = "";
            // Version
            ClearInforVer();
            // DateTime
            ClearDateTime();
        }

        /// <summary>
        /// Makes the same five-slot walk for the version controls, chassis first.
        /// </summary>
        private void ClearInforVer()
        {
            int i = 0;

            foreach (ucInforVer verCtrl in this.ListUcInforVer)
            {
                this.InforVerData[i].ModNo = i;
                verCtrl.InforVer = this.InforVerData[i];
                verCtrl.ClearVer();
                i++;
            }

        }

        private void ClearDateTime()
        {
            lblNowDateTime.Text = "";
        }

        /// <summary>
        /// Blanks the protocol label and every network group; the host name step also empties the
        /// full-name box.
        /// </summary>
        private void ClearNetworkInfor()
        {
            lblIfProtcol.Text = "";
            // IPv4
            ClearIpv4Setting();
            // IPv6
            ClearIpv6Setting();
            // GPIB
            ClearGpibSetting();
            //Delimiter/Terminator
            ClearDelTermSetting();
            // MAC
            ClearMacAddress();
            // Host Name
            ClearHostName();
        }

        private void ClearIpv4Setting()
        {
            lblDhcp.Text = "";
            lblSubnetMask.Text = "";
            lblDefaultGateway.Text = "";
            lblDns.Text = "";
            lblDnsServerAddr1.Text = "";
            lblDnsServerAddr2.Text = "";

            lblIpAddrM1.Text = "";
            lblIpAddrM2.Text = "";
            lblIpAddrM3.Text = "";
            lblIpAddrM4.Text = "";

            lblIpAddrCurrentM1.Text = "";
            lblIpAddrCurrentM2.Text = "";
            lblIpAddrCurrentM3.Text = "";
            lblIpAddrCurrentM4.Text = "";
            lblSubnetMaskCurrent.Text = "";
            lblDefaultGatewayCurrent.Text = "";

            
        }

        private void ClearIpv6Setting()
        {
            lblDhcpV6.Text = "";
            lblPrefixV6.Text = "";
            lblDefaultRouterV6.Text = "";
            lblDnsV6.Text = "";
            lblDnsServerAddr1V6.Text = "";
            lblDnsServerAddr2V6.Text = "";
            
           
            
            lblLinkLocalAddrM1V6.Text = "";
            lblLinkLocalAddrM2V6.Text = "";
            lblLinkLocalAddrM3V6.Text = "";
            lblLinkLocalAddrM4V6.Text = "";

            lblIpAddrM1V6.Text = "";
            lblIpAddrM2V6.Text = "";
            lblIpAddrM3V6.Text = "";
            lblIpAddrM4V6.Text = "";

            lblIpAddrCurrentM1V6.Text = "";
            lblIpAddrCurrentM2V6.Text = "";
            lblIpAddrCurrentM3V6.Text = "";
            lblIpAddrCurrentM4V6.Text = "";

            lblPrefixCurrentV6.Text = "";
            lblDefaultRouterCurrentV6.Text = "";
        }

        private void ClearGpibSetting()
        {
            lblGpibAddrM1.Text = "";
            lblGpibAddrM2.Text = "";
            lblGpibAddrM3.Text = "";
            lblGpibAddrM4.Text = "";
        }

        private void ClearDelTermSetting()
        {
            lblDelTrmM1.Text = "";
            lblDelTrmM2.Text = "";
            lblDelTrmM3.Text = "";
            lblDelTrmM4.Text = "";
        }


        private void ClearMacAddress()
        {
            lblMacAddrM1.Text = "";
            lblMacAddrM2.Text = "";
            lblMacAddrM3.Text = "";
            lblMacAddrM4.Text = "";
        }

        private void ClearHostName()
        {
            DisplayHostFullName();
            txtDnsHostName.Text = "";
            txtDnsDomainName.Text = "";
            txtFullName.Text = "";
        }

        /// <summary>
        /// Builds four CRLF-separated lines, one per module, by adding -1 to -4 to the host name
        /// before the domain. For example, host abc and domain lan give abc-1.lan through
        /// abc-4.lan. With both boxes empty it yields -1. through -4.
        /// </summary>
        private void DisplayHostFullName()
        {
            txtFullName.Text = txtDnsHostName.Text + "-1." + txtDnsDomainName.Text + "\r\n"
                             + txtDnsHostName.Text + "-2." + txtDnsDomainName.Text + "\r\n"
                             + txtDnsHostName.Text + "-3." + txtDnsDomainName.Text + "\r\n"
                             + txtDnsHostName.Text + "-4." + txtDnsDomainName.Text;
        }

        private void ClearNetworkIpPropaties()
        {
        }

        private void ClearNetworkDns()
        {
        }

        private void CleanNetworkAddr()
        {
        }

        /// <summary>
        /// Empties the license list, which the display methods only ever append to.
        /// </summary>
        private void ClearLicenseInfor()
        {
            this.txtLicenseInfo.Items.Clear();
        }

        private void ClearRefSet()
        {
            lblRefSet.Text = "";
            lblRefSource.Text = "";
        }

        private void ClearTriggerSet()
        {
            int i = 0;
            foreach (Label lblTrigCtrl in this.ListlblTrigger)
            {
                lblTrigCtrl.Text = "";
                i++;
            }
        }
        // ref clock adj
        private void ClearRefClockVal()
        {
            lblRefClockVal.Text = "";
        }
        // Temperature Display
        private void ClearTemperature()
        {

            lblTempChs.Text = "";
            lblTempM1.Text = "";
            lblTempM2.Text = "";
            lblTempM3.Text = "";
            lblTempM4.Text = "";
        }

        #endregion

        #region SaveLog
        /// <summary>
        /// Builds a suggested file name from StringResources.LOG_FILE_NAME_FORMAT with the unit
        /// serial and a timestamp such as 20120102123456. It asks for a path and writes the
        /// displayed data there. The first line holds the chosen file's name, and the message box
        /// shows that name with a success or error text.
        /// </summary>
        private void btnSaveLog_Click_1(object sender, EventArgs e)
        {
            string timeStr = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            string FileName = string.Format(StringResources.LOG_FILE_NAME_FORMAT, UnitSnString, timeStr);
            string LogMessage = "Information data save:{0}";
            MessageBoxIcon saveMsgIcon = MessageBoxIcon.Information;

            m_saveFileDialog.FileName = FileName;

            if (m_saveFileDialog.ShowDialog() == DialogResult.OK)
            {

                // ログファイル作成
                using (StreamWriter l_f = new StreamWriter(m_saveFileDialog.FileName))
                {
                    // The writer is closed by the using block before the message appears.
                    FileName = Path.GetFileName(m_saveFileDialog.FileName);
                    l_f.WriteLine("FILE_NAME:" + FileName);

                    // A false result switches the message to the error text and icon. The file
                    // still exists, holding everything written before the failing section.
                    if (!SaveAllInformattion(l_f))
                    {
                        LogMessage = "Information data save error:{0}";
                        saveMsgIcon = MessageBoxIcon.Error;
                    }
                }

                //メッセージ表示
                MessageBox.Show(
                    string.Format(LogMessage, FileName),
                    "Message",
                    MessageBoxButtons.OK,
                    saveMsgIcon
                    );
            }
        }

        // For Save Log
        private bool SaveAllInformattion(StreamWriter l_f)
        {
            // Writes the sections in a fixed order and stops at the first one that fails. The
            // order here is the order of the file, so anything reading the log depends on it.
            bool bRslt = true;
            bRslt = SaveReportTime(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveSelf(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveUsage(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveCal(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveRunningTime(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveInformation(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveNetworkInformation(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveRefSet(l_f);

            if (!bRslt) return bRslt;
            bRslt = SaveRefClockVal(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveTriggerSet(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveTemperature(l_f);
            if (!bRslt) return bRslt;
            bRslt = SaveLicenseInfor(l_f);
            return bRslt;
        }

        /// <summary>
        /// Each Save method has the same shape. It writes KEY,value lines from the displayed
        /// controls, logs any exception through Form1.WriteTraceLog with its own name, and returns
        /// false so SaveAllInformattion stops.
        /// </summary>
        private bool SaveReportTime(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("REPORT_TIME," + lblReportTime.Text);
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveReportTime", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the chassis EEPROM line, then seven lines per module with keys MODULE1_ to
        /// MODULE4_, taking each control's values through GetSelf.
        /// </summary>
        private bool SaveSelf(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";
                ucInforSelf.strResultSelf selfVal = new ucInforSelf.strResultSelf();

                l_f.WriteLine("CHASSIS_EEPROM_CHECK," + this.ucOkNgE2promCheck.GetText());

                foreach (ucInforSelf selfCtrl in this.ListUcInforSelf)
                {
                    selfCtrl.GetSelf(out selfVal);
                    utKey = string.Format("MODULE{0}_", i + 1);
                    l_f.WriteLine(utKey + "EEPROM_CHECK," + selfVal.E2prom);
                    l_f.WriteLine(utKey + "RAM_CHECK," + selfVal.Ram);
                    l_f.WriteLine(utKey + "CORRECT-MEMORY_CHECK," + selfVal.CorrectMem);
                    l_f.WriteLine(utKey + "FPGA-CONFIG," + selfVal.FpgaConfig);
                    l_f.WriteLine(utKey + "AUDIO-MEMORY_CHECK," + selfVal.AudioMem);
                    l_f.WriteLine(utKey + "AUDIO-CORRECT-MEMORY_CHECK," + selfVal.AudioCorrectMem);
                    l_f.WriteLine(utKey + "AUDIO-FPGA_CONFIG," + selfVal.AudioFpgaConfig);
                    i++;

                }

            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveSelf", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the chassis power-on count, then each module's power-on and insertion counts from
        /// its counter control.
        /// </summary>
        private bool SaveUsage(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";
                ucInforCounter.strRsltCounter cntVal = new ucInforCounter.strRsltCounter();

                // Chassis
                l_f.WriteLine("CHASSIS_POWER-ON-COUNT," + this.lblPwrOnCnt.Text);

                foreach (ucInforCounter countCtrl in this.ListUcInforCounter)
                {
                    countCtrl.GetInforCnt(out cntVal);
                    utKey = string.Format("MODULE{0}_", i + 1);
                    l_f.WriteLine(utKey + "POWER-ON-COUNT," + cntVal.PowerOnCnt);
                    l_f.WriteLine(utKey + "MOD-INSERTION," + cntVal.RemoveCnt);
                    i++;
                }

            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveUsage", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes band and full calibration results per module, keyed MODULE1_ to MODULE4_ in list
        /// order.
        /// </summary>
        private bool SaveCal(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";
                ucInforUsage.strResultUsage valRslt = new ucInforUsage.strResultUsage();

                foreach (ucInforUsage calCtrl in this.ListUcInforUsage)
                {
                    calCtrl.GetCalResult(out valRslt);
                    utKey = string.Format("MODULE{0}_", i + 1);
                    l_f.WriteLine(utKey + "BAND-CAL," + valRslt.BandCal);
                    l_f.WriteLine(utKey + "FULL-CAL," + valRslt.FullCal);
                    i++;

                }

            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveCal", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the five run-time controls. Index 0 is written as CHASSIS_ and index i as
        /// MODULE{i}_, with no added one, because the chassis takes slot 0.
        /// </summary>
        private bool SaveRunningTime(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";
                ucRunTime.strRsltRunTime valRsltRTime = new ucRunTime.strRsltRunTime();

                foreach (ucRunTime timeCtrl in this.ListUcRunTime)
                {
                    timeCtrl.GetRunTime(out valRsltRTime);
                    if (i == 0)
                        utKey = "CHASSIS_";
                    else
                        utKey = string.Format("MODULE{0}_", i);
                    l_f.WriteLine(utKey + "RUN-TIME," + valRsltRTime.RunningTime);
                    i++;
                }
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveRunningTime", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The chassis writes only name, serial and FPGA1 version. Modules add the OS version, two
        /// more FPGA versions, package version and active application. Module keys use the list
        /// index directly, so index 2 gives MODULE2_.
        /// </summary>
        private bool SaveInformation(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";

                l_f.WriteLine("MANUFACTURE," + this.lblCorporation.Text);
                ucInforVer.strInforVer valRslt = new ucInforVer.strInforVer();

                foreach (ucInforVer verCtrl in this.ListUcInforVer)
                {
                    verCtrl.GetResultVer(out valRslt);
                    if (i == 0) // Chassis
                    {
                        utKey = "CHASSIS_";
                        l_f.WriteLine(utKey + "NAME," + valRslt.ModName);
                        l_f.WriteLine(utKey + "S/N," + valRslt.ModSn);
                        l_f.WriteLine(utKey + "FPGA1-VER," + valRslt.FpgaVer);
                    }
                    else
                    {
                        utKey = string.Format("MODULE{0}_", i);
                        l_f.WriteLine(utKey + "NAME," + valRslt.ModName);
                        l_f.WriteLine(utKey + "S/N," + valRslt.ModSn);
                        l_f.WriteLine(utKey + "OS-VER," + valRslt.OsVer);
                        l_f.WriteLine(utKey + "FPGA1-VER," + valRslt.FpgaVer);
                        l_f.WriteLine(utKey + "FPGA2-VER," + valRslt.FirmVer);
                        l_f.WriteLine(utKey + "FPGA3-VER," + valRslt.AudioFirmVer);
                        l_f.WriteLine(utKey + "PACKAGE-VER," + valRslt.PackVer);
                        l_f.WriteLine(utKey + "ACT-APPLI," + valRslt.ActApl);
                    }
                    i++;
                }

                l_f.WriteLine("UNIT-DATE-TIME," + lblNowDateTime.Text);

            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveInformation", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the network section as fixed keys read straight from the labels, with plain
        /// header lines ending in a colon between groups. A blank label produces a line with
        /// nothing after the comma.
        /// </summary>
        private bool SaveNetworkInformation(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("NETWORK-INFORMATION");
                l_f.WriteLine("INTERNET-PROTOCOL," + this.lblIfProtcol.Text);
                // IPv4
                l_f.WriteLine("IPV4:");
                l_f.WriteLine("DHCP_V4," + this.lblDhcp.Text);
                l_f.WriteLine("MODULE1_IP-ADDR_V4," + lblIpAddrM1.Text);
                l_f.WriteLine("MODULE2_IP-ADDR_V4," + lblIpAddrM2.Text);
                l_f.WriteLine("MODULE3_IP-ADDR_V4," + lblIpAddrM3.Text);
                l_f.WriteLine("MODULE4_IP-ADDR_V4," + lblIpAddrM4.Text);
                l_f.WriteLine("SUBNET-MASK_V4," + this.lblSubnetMask.Text);
                l_f.WriteLine("DEFAULT-GATEWAY_V4," + this.lblDefaultGateway.Text);
                l_f.WriteLine("MODULE1_IP-ADDR-CURRENT_V4," + lblIpAddrCurrentM1.Text);
                l_f.WriteLine("MODULE2_IP-ADDR-CURRENT_V4," + lblIpAddrCurrentM2.Text);
                l_f.WriteLine("MODULE3_IP-ADDR-CURRENT_V4," + lblIpAddrCurrentM3.Text);
                l_f.WriteLine("MODULE4_IP-ADDR-CURRENT_V4," + lblIpAddrCurrentM4.Text);
                l_f.WriteLine("SUBNET-MASK-CURRENT_V4," + this.lblSubnetMaskCurrent.Text);
                l_f.WriteLine("DEFAULT-GATEWAY-CURRENT_V4," + this.lblDefaultGatewayCurrent.Text);
                l_f.WriteLine("DNS_V4," + this.lblDns.Text);
                l_f.WriteLine("DNS-PRIMARY_V4," + this.lblDnsServerAddr1.Text);
                l_f.WriteLine("DNS-SECONDARY_V4," + this.lblDnsServerAddr2.Text);
                // IPv6
                l_f.WriteLine("IPV6:");
                l_f.WriteLine("DHCP_V6," + this.lblDhcpV6.Text);
                l_f.WriteLine("MODULE1_IP-ADDR_V6," + this.lblIpAddrM1V6.Text);
                l_f.WriteLine("MODULE2_IP-ADDR_V6," + this.lblIpAddrM2V6.Text);
                l_f.WriteLine("MODULE3_IP-ADDR_V6," + this.lblIpAddrM3V6.Text);
                l_f.WriteLine("MODULE4_IP-ADDR_V6," + this.lblIpAddrM4V6.Text);
                l_f.WriteLine("PREFIX_V6," + this.lblPrefixV6.Text);
                l_f.WriteLine("DEFAULT-ROUTER_V6," + this.lblDefaultRouterV6.Text);
                l_f.WriteLine("MODULE1_IP-ADDR-CURRENT_V6," + this.lblIpAddrCurrentM1V6.Text);
                l_f.WriteLine("MODULE2_IP-ADDR-CURRENT_V6," + this.lblIpAddrCurrentM2V6.Text);
                l_f.WriteLine("MODULE3_IP-ADDR-CURRENT_V6," + this.lblIpAddrCurrentM3V6.Text);
                l_f.WriteLine("MODULE4_IP-ADDR-CURRENT_V6," + this.lblIpAddrCurrentM4V6.Text);
                l_f.WriteLine("PREFIX-CURRENT_V6," + this.lblPrefixCurrentV6.Text);
                l_f.WriteLine("DEFAULT-ROUTER-CURRENT_V6," + this.lblDefaultRouterCurrentV6.Text);
                l_f.WriteLine("MODULE1_LINK_LOCAL_ADDRESS_V6," + this.lblLinkLocalAddrM1V6.Text);
                l_f.WriteLine("MODULE2_LINK_LOCAL_ADDRESS_V6," + this.lblLinkLocalAddrM2V6.Text);
                l_f.WriteLine("MODULE3_LINK_LOCAL_ADDRESS_V6," + this.lblLinkLocalAddrM3V6.Text);
                l_f.WriteLine("MODULE4_LINK_LOCAL_ADDRESS_V6," + this.lblLinkLocalAddrM4V6.Text);
                l_f.WriteLine("DNS_V6," + this.lblDnsV6.Text);
                l_f.WriteLine("DNS-PRIMARY_V6," + this.lblDnsServerAddr1V6.Text);
                l_f.WriteLine("DNS-SECONDARY_V6," + this.lblDnsServerAddr2V6.Text);
                // HostName
                l_f.WriteLine("HOST_NAME:");
                l_f.WriteLine("HOSTNAME," + txtDnsHostName.Text);
                l_f.WriteLine("DOMAINNAME," + txtDnsDomainName.Text);
                l_f.WriteLine("HOST_FULL_NAME:");
                // The full-name box holds four CRLF-separated names, so this one call writes four
                // lines without keys.
                l_f.WriteLine(txtFullName.Text);
                // MAC Address
                l_f.WriteLine("MAC-ADDRESS:");
                l_f.WriteLine("MODULE1_MAC-ADDR," + lblMacAddrM1.Text);
                l_f.WriteLine("MODULE2_MAC-ADDR," + lblMacAddrM2.Text);
                l_f.WriteLine("MODULE3_MAC-ADDR," + lblMacAddrM3.Text);
                l_f.WriteLine("MODULE4_MAC-ADDR," + lblMacAddrM4.Text);
                // GPIB
                l_f.WriteLine("GPIB:");
                l_f.WriteLine("MODULE1_GPIB-ADDR," + lblGpibAddrM1.Text);
                l_f.WriteLine("MODULE2_GPIB-ADDR," + lblGpibAddrM2.Text);
                l_f.WriteLine("MODULE3_GPIB-ADDR," + lblGpibAddrM3.Text);
                l_f.WriteLine("MODULE4_GPIB-ADDR," + lblGpibAddrM4.Text);
                // DelimiterTerminat
                l_f.WriteLine("DELIMITER/TERMINATOR:");
                l_f.WriteLine("MODULE1_DELM_TERM," + lblDelTrmM1.Text);
                l_f.WriteLine("MODULE2_DELM_TERM," + lblDelTrmM2.Text);
                l_f.WriteLine("MODULE3_DELM_TERM," + lblDelTrmM3.Text);
                l_f.WriteLine("MODULE4_DELM_TERM," + lblDelTrmM4.Text);

            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveNetworkInformation", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The lock state in lblRefSource is written as STATUS and the source in lblRefSet as
        /// SOURCE. This matches where the two labels sit, beside the Status and Source captions.
        /// </summary>
        private bool SaveRefSet(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("REFERENCE-SIGNAL-STATUS," + lblRefSource.Text);
                l_f.WriteLine("REFERENCE-SIGNAL-SOURCE," + lblRefSet.Text);
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveRefSet", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one TRIGGER-DIRECTION line per module in slot order, copied from the labels
        /// DispTriggerSet wrote.
        /// </summary>
        private bool SaveTriggerSet(StreamWriter l_f)
        {
            try
            {
                int i = 0;
                string utKey = "";

                foreach (Label lblTrigStat in this.ListlblTrigger)
                {
                    utKey = string.Format("MODULE{0}_", i + 1);
                    l_f.WriteLine(utKey + "TRIGGER-DIRECTION," + lblTrigStat.Text);
                    i++;
                }
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveTriggerSet", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }


        private bool SaveRefClockVal(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("REFERENCE-SIGNAL-ADJUSTMENT-VALUE," + lblRefClockVal.Text);
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveRefClockVal", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the chassis and then modules 1 to 4, with values exactly as displayed.
        /// </summary>
        private bool SaveTemperature(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("CHASSIS_TEMP[DEG]," + lblTempChs.Text);
                l_f.WriteLine("MODULE1_TEMP[DEG]," + lblTempM1.Text);
                l_f.WriteLine("MODULE2_TEMP[DEG]," + lblTempM2.Text);
                l_f.WriteLine("MODULE3_TEMP[DEG]," + lblTempM3.Text);
                l_f.WriteLine("MODULE4_TEMP[DEG]," + lblTempM4.Text);
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveTemperature", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each list entry on its own line, headers included, in the order the entries were
        /// appended during the refresh.
        /// </summary>
        private bool SaveLicenseInfor(StreamWriter l_f)
        {
            try
            {
                l_f.WriteLine("LICENSE-INFORMATION:");
                foreach (var i in this.txtLicenseInfo.Items)
                {
                    l_f.WriteLine(i);
                }
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("SYSTEM", "SaveLicenseInfor", " Exception=" + ex.Message);
                return false;
            }
            return true;
        }

#endregion

        /// <summary>
        /// WinForms calls this when a child control gains focus, to pick a new scroll position.
        /// Returning the current AutoScrollPosition keeps this tall page from jumping, for example
        /// when a read-only text box is clicked.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            // keep the current scroll position

            return AutoScrollPosition;
        }


    }
}
