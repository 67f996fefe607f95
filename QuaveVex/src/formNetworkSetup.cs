/*
 * Edits and applies the network settings of a list of measurement units. A static working copy
 * (TempHeader, TempParam) is filled by GetUnitParamArea and then CopyParamMainToNetSet before the
 * form loads, and copied back by CopyParamNetSetToMain. Selecting a tree node loads that unit into
 * the embedded NetworkSettings editor through DispAllParameter. Leaving a changed unit validates
 * it, stores it back through SaveAllParameter and flags it in Net_OUT. Apply cross-checks
 * addresses between units, then SetupAllParam sends each flagged unit's settings as instrument
 * commands through NIVISA, checks "*ESR?" after every write, and ends each unit with a network
 * restart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVex
{
    public partial class formNetworkSetup : Form
    {
        /// <summary>
        /// Index into TempParam of the unit shown in the editor. It is also the tree node index,
        /// because the Load handler adds exactly one node per unit in order. It is static, so it
        /// keeps its value between instances of the form.
        /// </summary>
        public static int NodeNo = 0;
        /// <summary>
        /// Set to 1 when a failed validation forces the selection back. The AfterSelect call raised
        /// by that forced selection then returns at once instead of validating a second time.
        /// </summary>
        public int Ret_Flag;
        /// <summary>
        /// True when the form is closed by a successful Apply or by the timer.
        /// formNetworkSetup_FormClosing then skips its cancel prompt and trace log.
        /// </summary>
        private bool flagApply = false;

        /// <summary>
        /// Text of the selected tree node. Nodes are found again by comparing their Text with it,
        /// so every node with identical text matches.
        /// </summary>
        public static string SelectNodeName;
        public bool flagSave = false;
        public static int UnitCnt = 0;
        /// <summary>
        /// Working copy of the header and units. TempHeader.UnitCnt bounds every loop over
        /// TempParam. Edits land here and reach the caller's array only through
        /// CopyParamNetSetToMain.
        /// </summary>
        public static Form1.structParameter TempHeader;
        public static Form1.structUnit[] TempParam;

        /// <summary>
        /// Save_Color1 holds the colour the node now shown in blue had before it turned blue, and
        /// it is restored when another node is picked. Save_Color2 is the colour captured from the
        /// newly selected node.
        /// </summary>
        public Color Save_Color1 = Color.Black;
        public Color Save_Color2 = Color.Black;

        // Display refresh end flag
        public static int formNetworkSetup_Close = 0;

        /// <summary>
        /// constructor
        /// </summary>
        public formNetworkSetup()
        {
            // SetTreeView needs trvAllUnit, which exists only after InitializeComponent has built
            // the controls.
            InitializeComponent();
            networkSettings1.SetTreeView(trvAllUnit);
        }

        /// <summary>
        /// Cancel button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaving flagApply false makes formNetworkSetup_FormClosing log the cancel. If the
            // editor has unsaved edits, it also asks for confirmation, and a No answer keeps the
            // form open.
            flagApply = false;

            Close();
        }

        /// <summary>
        /// Must run before CopyParamMainToNetSet and before the form is shown. It stores the header
        /// and allocates TempParam with exactly TempHeader.UnitCnt slots, which every later loop
        /// relies on.
        /// </summary>
        public static void GetUnitParamArea(Form1.structParameter hp)
        {
            TempHeader = hp;
            TempParam = new Form1.structUnit[TempHeader.UnitCnt];
        }

        /// <summary>
        /// Copy main parameters
        /// </summary>
        /// <param name="pp"></param>
        public static void CopyParamMainToNetSet(Form1.structUnit[] pp)
        {
            // Array.CopyTo throws if pp has more elements than TempParam has slots, so pp must not
            // be longer than the UnitCnt given to GetUnitParamArea.
            pp.CopyTo(TempParam, 0);
        }

        /// <summary>
        /// Copy to the main parameter
        /// </summary>
        /// <param name="pp"></param>
        public static void CopyParamNetSetToMain(Form1.structUnit[] pp)
        {
            // Overwrites the first TempParam.Length entries of pp. CopyTo throws if pp is shorter
            // than TempParam.
            TempParam.CopyTo(pp, 0);
        }
        /// <summary>
        /// Builds one tree node per unit, so node index i matches TempParam[i]. NodeNo,
        /// DispAllParameter and SaveAllParameter all depend on that mapping.
        /// </summary>
        private void formNetworkSetup_Load_1(object sender, EventArgs e)
        {
            // It is necessary to display the edited unit name in the tree
            networkSettings1.Data_Chang_Flag = 0;
            // Change tracking is cleared before the tree is filled, so opening the form does not
            // count as an edit of any unit.
            networkSettings1.FlagChang = false;
            networkSettings1.chgDispNameSetup(true);

            //// Tree configuration
            trvAllUnit.Nodes.Clear();
            for (int i = 0; i < TempHeader.UnitCnt; i++)
            {
                // Node text comes from UnitSn and FpgaVer. It is also the key matched against
                // SelectNodeName, so two units with the same serial and version give identical,
                // indistinguishable nodes.
                trvAllUnit.Nodes.Add("MT8870A (S/N: " + TempParam[i].UnitSn + ", Ver " + TempParam[i].FpgaVer + ")");
            }

            //// Form display position setting
            // Manual specification
            StartPosition = FormStartPosition.Manual;
            // Position on the screen
            DesktopLocation = new Point(200, 0);
        }

        /// <summary>
        /// Clicked item change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trvAllUnit_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // If the unit being left has changes, they are validated and auto-saved first, and a
            // validation failure forces the selection back to the old node. Only after that is the
            // new unit highlighted in blue and loaded into the editor.
            string ErrParam = "";

            // Data_Chang_Flag 1 means the editor still holds edits for the unit being left. Only
            // then is anything validated or saved; otherwise the new unit is loaded straight away.
            if (networkSettings1.Data_Chang_Flag == 1)
            {
                // Re-entry guard. Example: unit 0 is edited with a bad value and unit 2 is
                // clicked. The error is shown, Ret_Flag is set and node 0 is selected again. That
                // assignment raises this handler for node 0, which lands here, refocuses the tree,
                // clears the flag and returns, so NodeNo stays 0.
                if (Ret_Flag == 1)
                {
                    trvAllUnit.SelectedNode = trvAllUnit.Nodes[NodeNo];
                    trvAllUnit.Focus();
                    Ret_Flag = 0;
                    return;
                }
                // Parameter range check
                if (networkSettings1.CheckParameterError(out ErrParam) == false)
                {
                    MessageBox.Show(string.Format("{0} parameter error", ErrParam), "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Ret_Flag must be set before SelectedNode is assigned, because the assignment
                    // raises AfterSelect synchronously and the nested call tests the flag.
                    Ret_Flag = 1;
                    trvAllUnit.SelectedNode = trvAllUnit.Nodes[NodeNo];
                    return;
                }

                // Parameters are automatically saved
                SaveAllParameter();
                // Marks the unit just left as changed, so SetupAllParam sends it and
                // formNetwork_Disp lists it. Data_Chang_Flag is then cleared so the next selection
                // does not save the same unit again.
                TempParam[NodeNo].Net_OUT = Form1.NetOut_FlagData_Chg;
                networkSettings1.Data_Chang_Flag = 0;

                // Red marks a unit whose edits were stored in TempParam. At this point
                // SelectNodeName still names the node being left, because it is reassigned only
                // below.
                for (int i = 0; i < trvAllUnit.Nodes.Count; i++)
                {
                    if (trvAllUnit.Nodes[i].Text == SelectNodeName)
                    {
                        trvAllUnit.Nodes[i].ForeColor = Color.Red;
                        break;
                    }
                }
            }

            // e.Node.Index is used directly as the TempParam index. An index at or beyond UnitCnt
            // hides the editor and disables the temporary save buttons instead of loading data.
            NodeNo = e.Node.Index;
            if (NodeNo >= TempHeader.UnitCnt)
            {
                btnTempSave.Enabled = false;
                btnTempCancel.Enabled = false;
                networkSettings1.Visible = false;
                return;
            }
            btnTempSave.Enabled = true;
            btnTempCancel.Enabled = true;

            SelectNodeName = e.Node.Text;     //change for blue
            lblNowEditUnit.Text = e.Node.Text;
            networkSettings1.Visible = true;

            // Colour swap example: node 0 (black) is selected, so it turns blue and Save_Color1
            // ends as black. Selecting node 1 records node 1's colour in Save_Color2, turns node 1
            // blue, and restores node 0 from Save_Color1 to black. If node 0 was saved in between,
            // it is red rather than blue and keeps its red.
            for (int x = 0; x < trvAllUnit.Nodes.Count; x++)
            {
                if (trvAllUnit.Nodes[x].Text == SelectNodeName)
                {
                    Save_Color2 = trvAllUnit.Nodes[x].ForeColor;
                    trvAllUnit.Nodes[x].ForeColor = Color.Blue;
                }
                else
                {
                    if (trvAllUnit.Nodes[x].ForeColor == Color.Blue)
                    {
                        trvAllUnit.Nodes[x].ForeColor = Save_Color1;
                    }
                }
            }
            // Carries the pre-selection colour of the new blue node forward, so the next selection
            // can restore it.
            Save_Color1 = Save_Color2;

            // Parameter display
            DispAllParameter();
        }

        /// <summary>
        /// Parameter display all
        /// </summary>
        public void DispAllParameter()
        {
            // The range checks make the method do nothing when NodeNo is outside 0..UnitCnt-1, for
            // example before any valid unit has been selected.
            if (NodeNo < 0)
            {
                return;
            }
            if (NodeNo >= TempHeader.UnitCnt)
            {
                return;
            }

            // Unit Parameter 
            NetworkSettings.structUnitNetwork strUnit = new NetworkSettings.structUnitNetwork();



            //unit setting

            strUnit.IpVer_SET = TempParam[NodeNo].IPVER;
            strUnit.UnitSn = TempParam[NodeNo].UnitSn;

            // Unit Network
            strUnit.DhcpUseFlag = TempParam[NodeNo].DhcpUseFlag;
            strUnit.SubNetMask = TempParam[NodeNo].SubNetMask;
            strUnit.DefaultGateway = TempParam[NodeNo].DefaultGateway;
            strUnit.DnsUseFlag = TempParam[NodeNo].DnsUseFlag;
            strUnit.DnsAddress1 = TempParam[NodeNo].DnsAddress1;
            strUnit.DnsAddress2 = TempParam[NodeNo].DnsAddress2;
            strUnit.DnsHostName = TempParam[NodeNo].DnsHostName;
            strUnit.DnsDomainName = TempParam[NodeNo].DnsDomainName;

            strUnit.DhcpUseFlagV6 = TempParam[NodeNo].DhcpUseFlagV6;
            strUnit.PrefixLengthV6 = TempParam[NodeNo].PrefixLengthV6;
            strUnit.DefaultRouterV6 = TempParam[NodeNo].DefaultRouterV6;
            strUnit.DnsUseFlagV6 = TempParam[NodeNo].DnsUseFlagV6;
            strUnit.DnsAddress1V6 = TempParam[NodeNo].DnsAddress1V6;
            strUnit.DnsAddress2V6 = TempParam[NodeNo].DnsAddress2V6;

            // Unit FTP
            strUnit.FtpAccount = TempParam[NodeNo].FtpAccount;
            strUnit.FtpPassword = TempParam[NodeNo].FtpPassword;

            // Setup Current
            strUnit.SubNetMask_Current = TempParam[NodeNo].SubNetMask_Current;
            strUnit.DefaultGateway_Current = TempParam[NodeNo].DefaultGateway_Current;
            strUnit.PrefixLengthV6_Current = TempParam[NodeNo].PrefixLengthV6_Current;
            strUnit.DefaultRouterV6_Current = TempParam[NodeNo].DefaultRouterV6_Current;

            // The unit values are gathered in a fresh structUnitNetwork and handed to UnitNet in
            // one assignment. UnitSn and the _Current fields are copied for display only;
            // SaveAllParameter does not write them back.
            networkSettings1.UnitNet = strUnit;

            // There are always four module slots. TempParam[NodeNo].ModuleParam and
            // networkSettings1.NetAddrData must each hold at least four entries, and ModNo records
            // the 0-based slot.
            for (int i = 0; i < 4; i++)
            {
                networkSettings1.NetAddrData[i].ModNo = i;
                networkSettings1.NetAddrData[i].IpAddressV4 = TempParam[NodeNo].ModuleParam[i].IpAddress;
                networkSettings1.NetAddrData[i].IpAddressV6 = TempParam[NodeNo].ModuleParam[i].IpAddressV6;
                networkSettings1.NetAddrData[i].GpibAddress = TempParam[NodeNo].ModuleParam[i].GpibAddress;
                networkSettings1.NetAddrData[i].Terminator = TempParam[NodeNo].ModuleParam[i].Terminator;
                networkSettings1.NetAddrData[i].Delimiter = TempParam[NodeNo].ModuleParam[i].Delimiter;
                networkSettings1.NetAddrData[i].ModuleSn = TempParam[NodeNo].ModuleParam[i].ModuleSn;

                // Setup Current
                networkSettings1.NetAddrData[i].IpAddressV4_Current = TempParam[NodeNo].ModuleParam[i].IpAddress_Current;
                networkSettings1.NetAddrData[i].IpAddressV6_Current = TempParam[NodeNo].ModuleParam[i].IpAddressV6_Current;

                //RF input setting
                if (TempParam[NodeNo].ModuleParam[i].ModuleName == "")
                {
                    // A slot counts as in use only when its ModuleName is non-empty.
                    networkSettings1.NetAddrData[i].Use = false;
                }
                else
                {
                    networkSettings1.NetAddrData[i].Use = true;
                }
            }
            // DispScreen runs only after UnitNet and all four NetAddrData entries are filled, so
            // the editor draws one consistent unit.
            networkSettings1.DispScreen();
        }

        /// <summary>
        /// Reverse of DispAllParameter: copies the editor's values into TempParam[NodeNo].
        /// networkSettings1.SaveParameter runs before UnitNet and NetAddrData are read back, and
        /// that order must be kept. The method does no validation, because callers run
        /// CheckParameterError first, and it leaves Net_OUT unchanged.
        /// </summary>
        public void SaveAllParameter()
        {
            // Same range guard as DispAllParameter, so an out-of-range NodeNo leaves TempParam
            // untouched.
            if (NodeNo < 0)
            {
                return;
            }
            if (NodeNo >= TempHeader.UnitCnt)
            {
                return;
            }

            // Parameter save
            networkSettings1.SaveParameter();

            // Unit Parameter 
            NetworkSettings.structUnitNetwork strUnit = new NetworkSettings.structUnitNetwork();

            // Get parameters
            strUnit = networkSettings1.UnitNet;

            // Unit network
            TempParam[NodeNo].IPVER = strUnit.IpVer_SET;
            TempParam[NodeNo].DhcpUseFlag = strUnit.DhcpUseFlag;
            TempParam[NodeNo].SubNetMask = strUnit.SubNetMask;
            TempParam[NodeNo].DefaultGateway = strUnit.DefaultGateway;
            TempParam[NodeNo].DnsUseFlag = strUnit.DnsUseFlag;
            TempParam[NodeNo].DnsAddress1 = strUnit.DnsAddress1;
            TempParam[NodeNo].DnsAddress2 = strUnit.DnsAddress2;

            TempParam[NodeNo].DhcpUseFlagV6 = strUnit.DhcpUseFlagV6;
            TempParam[NodeNo].PrefixLengthV6 = strUnit.PrefixLengthV6;
            TempParam[NodeNo].DefaultRouterV6 = strUnit.DefaultRouterV6;
            TempParam[NodeNo].DnsUseFlagV6 = strUnit.DnsUseFlagV6;
            TempParam[NodeNo].DnsAddress1V6 = strUnit.DnsAddress1V6;
            TempParam[NodeNo].DnsAddress2V6 = strUnit.DnsAddress2V6;

            // Host and domain names are per unit, not per IP version. SetupAllParam sends them
            // once when IPVER is V4, V6 or V4V6.
            TempParam[NodeNo].DnsHostName = strUnit.DnsHostName;
            TempParam[NodeNo].DnsDomainName = strUnit.DnsDomainName;

            // Unit FTP
            TempParam[NodeNo].FtpAccount = strUnit.FtpAccount;
            TempParam[NodeNo].FtpPassword = strUnit.FtpPassword;


            // Network parameters
            for (int i = 0; i < 4; i++)
            {
                // Only address, GPIB, terminator and delimiter values flow back per module.
                // ModuleSn, ModuleName and the _Current values in TempParam stay as loaded.
                TempParam[NodeNo].ModuleParam[i].IpAddress = networkSettings1.NetAddrData[i].IpAddressV4;
                TempParam[NodeNo].ModuleParam[i].IpAddressV6 = networkSettings1.NetAddrData[i].IpAddressV6;
                TempParam[NodeNo].ModuleParam[i].GpibAddress = networkSettings1.NetAddrData[i].GpibAddress;
                TempParam[NodeNo].ModuleParam[i].Terminator = networkSettings1.NetAddrData[i].Terminator;
                TempParam[NodeNo].ModuleParam[i].Delimiter = networkSettings1.NetAddrData[i].Delimiter;
            }
        }

        /// <summary>
        /// Store parameter temporarily
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTempSave_Click(object sender, EventArgs e)
        {
            // After a Yes, this validates the editor, stores it in TempParam, colours the node red
            // and hides the editor. Unlike the automatic save in trvAllUnit_AfterSelect, it
            // neither sets Net_OUT nor clears Data_Chang_Flag. The button starts hidden in the
            // designer.
            DialogResult result;
            bool RangeCheck = true;
            string ErrParam = "";

            // Save the settings temporarily
            result = MessageBox.Show("Save parameter?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            // Parameter range check
            RangeCheck = networkSettings1.CheckParameterError(out ErrParam);
            // On a range error nothing is stored, and the editor stays open with the invalid
            // values so they can be corrected.
            if (RangeCheck == false)
            {
                MessageBox.Show(string.Format("{0} parameter error", ErrParam), "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Parameter save
            SaveAllParameter();

            // The break means only the first node whose text matches is marked.
            for (int i = 0; i < trvAllUnit.Nodes.Count; i++)
            {
                if (trvAllUnit.Nodes[i].Text == SelectNodeName)
                {
                    trvAllUnit.Nodes[i].ForeColor = Color.Red;
                    break;
                }
            }

            // Hide the settings panel
            networkSettings1.Visible = false;
        }

        /// <summary>
        /// Reset the displayed parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTempCancel_Click(object sender, EventArgs e)
        {
            // A Yes reloads the editor from TempParam[NodeNo], dropping edits made since that unit
            // was last stored. TempParam itself is not changed.
            DialogResult result;
            result = MessageBox.Show("Are you sure you want to reset the data set?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Parameter display
                DispAllParameter();
            }
        }


        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Apply validates and stores the current unit, cross-checks its addresses against the
            // other units, copies the data to the main form and sends every flagged unit to the
            // instruments. A validation failure or a No answer returns with the form still open.
            Form1.WriteTraceLog("Operation", "btnUpdate_Click", " NetworkSettings NetworkSettingsUpdate Button Click");
            bool RetFlag = true;
            DialogResult result;
            string ErrParam = "";

            // Check for changes
            bool flagChg = false;
            // Stops at the first unit already flagged as changed by an earlier automatic save.
            for (int i = 0; i < TempHeader.UnitCnt; i++)
            {
                if (TempParam[i].Net_OUT == Form1.NetOut_FlagData_Chg)
                {
                    flagChg = true;
                    break;
                }
            }
            // When nothing is pending anywhere, the current unit is still flagged, a tree redraw
            // is requested and the form closes with flagApply set. No commands are sent, because
            // SetupAllParam is not reached on this path.
            if (networkSettings1.Data_Chang_Flag == 0 && flagChg == false)
            {
                TempParam[NodeNo].Net_OUT = Form1.NetOut_FlagData_Chg;
                networkSettings1.Data_Chang_Flag = 0;
                Form1.flagTVRedrow = true;
                flagApply = true;
                Close();
                return;
            }

            // Check network parameters
            if (networkSettings1.CheckParameterError(out ErrParam) == false)
            {
                MessageBox.Show(string.Format("{0} parameter error", ErrParam), "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            // Setup all
            result = MessageBox.Show("Setup all parameter?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // A No here returns with the form still open and TempParam not yet updated from the
            // editor.
            if (result == DialogResult.No)
            {
                return;
            }

            // Save to RAM All
            SaveAllParameter();
            // SaveAllParameter does not flag the unit, so a unit with unsaved edits is flagged
            // here, before SetupAllParam reads Net_OUT.
            if (networkSettings1.Data_Chang_Flag == 1)
            {
                TempParam[NodeNo].Net_OUT = Form1.NetOut_FlagData_Chg;
                networkSettings1.Data_Chang_Flag = 0;
            }

            for (int x = 0; x < trvAllUnit.Nodes.Count; x++)
            {
                if (trvAllUnit.Nodes[x].Text == SelectNodeName)
                {
                    trvAllUnit.Nodes[x].ForeColor = Color.Red;
                    break;
                }
            }

            // Parameter check
            if (CheckAllParam(out ErrParam) == true)
            {
                // Update parameter
                Form1.CopyNewUnitData();

                // Setup all parameter
                RetFlag = SetupAllParam();
                // Form1.CopyNewUnitData has already run, so the main data is updated even when
                // sending fails. SetupAllParam returns the last RetCode it holds, so a unit
                // skipped after an *ESR? error can still yield true. On false, the form stays open
                // and Form1's tree is not refreshed.
                if (RetFlag == false)
                {
                    return;
                }

                // Update tree
                ((Form1)System.Windows.Forms.Application.OpenForms["Form1"]).ClickIpv4();

                // flagApply makes formNetworkSetup_FormClosing skip its cancel prompt.
                Form1.flagTVRedrow = true;
                flagApply = true;
                Close();
            }
            else
            {
                // The message names the first clash found by CheckAllParam, and the form stays
                // open for correction.
                MessageBox.Show(string.Format("{0} parameter error", ErrParam), "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Parameter check
        /// </summary>
        /// <returns></returns>
        private bool CheckAllParam(out string ErrMsg)
        {
            // Compares the addresses of the unit shown in the editor with those stored in
            // TempParam for every other unit. It returns false with a message at the first clash,
            // and true with an empty message otherwise. Other units are not compared with each
            // other, and the edited unit's own slots are not compared among themselves. ErrFlag
            // stays false, so every early return yields false.
            bool ErrFlag = false;
            int aa = 0;
            int bb = 0;
            int cc = 0;
            string Check_Address = "";

            NetworkSettings.structUnitNetwork strUnit =
                        new NetworkSettings.structUnitNetwork();
            // Get parameters
            strUnit = networkSettings1.UnitNet;

            for (aa = 0; aa < TempHeader.UnitCnt; aa++)
            {
                // The edited unit is skipped, because TempParam[NodeNo] holds the values just
                // saved from the editor.
                if (aa != NodeNo)
                {
                    // An empty address never clashes, because each comparison also requires
                    // Check_Address to be non-empty. Example: a gateway equal to the DnsAddress1
                    // of the unit at aa = 2 returns "DefaultGateway and Unit [3](...) DNS Primary
                    // Address have the same value."
                    Check_Address = strUnit.DefaultGateway;
                    if (TempParam[aa].DnsAddress1 == Check_Address && Check_Address != "")
                    {
                        // The unit number in the message is aa + 1, so it is 1-based. The serial
                        // shown is strUnit.UnitSn, which is the edited unit's serial.
                        ErrMsg = string.Format("DefaultGateway and Unit [{0}]({1}) DNS Primary Address have the same value.",
                                                aa + 1, strUnit.UnitSn);
                        return ErrFlag;
                    }
                    if (TempParam[aa].DnsAddress2 == Check_Address && Check_Address != "")
                    {
                        ErrMsg = string.Format("DefaultGateway and Unit [{0}]({1}) DNS Secondary Address have the same value.",
                                                aa + 1, strUnit.UnitSn);
                        return ErrFlag;
                    }
                    for (cc = 0; cc < 4; cc++)
                    {
                        if (TempParam[aa].ModuleParam[cc].IpAddress == Check_Address && Check_Address != "")
                        {
                            ErrMsg = string.Format("DefaultGateway and Unit [{0}]({1}) IP Address (Slot{2}) have the same value.",
                                                    aa + 1, strUnit.UnitSn, cc + 1);
                            return ErrFlag;
                        }
                    }

                    Check_Address = strUnit.DnsAddress1;
                    if (TempParam[aa].DnsAddress2 == Check_Address && Check_Address != "")
                    {
                        ErrMsg = string.Format("DNS Primary Address and Unit [{0}]({1}) DNS Secondary Address have the same value.",
                                                aa + 1, strUnit.UnitSn);
                        return ErrFlag;
                    }
                    for (cc = 0; cc < 4; cc++)
                    {
                        if (TempParam[aa].ModuleParam[cc].IpAddress == Check_Address && Check_Address != "")
                        {
                            ErrMsg = string.Format("DNS Primary and Unit [{0}]({1}) IP Address (Slot{2}) have the same value.",
                                                    aa + 1, strUnit.UnitSn, cc + 1);
                            return ErrFlag;
                        }
                    }

                    Check_Address = strUnit.DnsAddress2;
                    for (cc = 0; cc < 4; cc++)
                    {
                        if (TempParam[aa].ModuleParam[cc].IpAddress == Check_Address && Check_Address != "")
                        {
                            ErrMsg = string.Format("DNS Secondary and Unit [{0}]({1}) IP Address (Slot{2}) have the same value.",
                                                    aa + 1, strUnit.UnitSn, cc + 1);
                            return ErrFlag;
                        }
                    }
                    // For IPv6 DNS, only the secondary address is checked against module
                    // addresses. The text "0" is also treated as unset here.
                    Check_Address = strUnit.DnsAddress2V6;
                    for (cc = 0; cc < 4; cc++)
                    {
                        if (TempParam[aa].ModuleParam[cc].IpAddressV6 == Check_Address && Check_Address != "" && Check_Address != "0")
                        {
                            ErrMsg = string.Format("V6 DNS Secondary and Unit [{0}]({1}) IP Address (Slot{2}) have the same value.",
                                                    aa + 1, strUnit.UnitSn, cc + 1);
                            return ErrFlag;
                        }
                    }

                    // Each of the edited unit's four IPv4 module addresses, skipping "" and "0",
                    // is compared with all four module addresses of unit aa. Slot numbers in the
                    // message are bb + 1 and cc + 1.
                    for (bb = 0; bb < 4; bb++)
                    {
                        Check_Address = networkSettings1.NetAddrData[bb].IpAddressV4;
                        if (Check_Address != "" && Check_Address != "0")
                        {
                            for (cc = 0; cc < 4; cc++)
                            {
                                if (TempParam[aa].ModuleParam[cc].IpAddress == Check_Address)
                                {
                                    ErrMsg = string.Format("IP Address (Slot{0}) and Unit [{1}]({2}) IP Address (Slot{3}) have the same value.",
                                                            bb + 1, aa + 1, strUnit.UnitSn, cc + 1);
                                    return ErrFlag;
                                }
                            }
                        }
                    }
                    // The same slot-by-slot check is repeated for the IPv6 module addresses.
                    for (bb = 0; bb < 4; bb++)
                    {
                        Check_Address = networkSettings1.NetAddrData[bb].IpAddressV6;
                        if (Check_Address != "" && Check_Address != "0")
                        {
                            for (cc = 0; cc < 4; cc++)
                            {
                                if (TempParam[aa].ModuleParam[cc].IpAddressV6 == Check_Address)
                                {
                                    ErrMsg = string.Format("V6 IP Address (Slot{0}) and Unit [{1}]({2}) IP Address (Slot{3}) have the same value.",
                                                            bb + 1, aa + 1, strUnit.UnitSn, cc + 1);
                                    return ErrFlag;
                                }
                            }
                        }
                    }
                }
            }

            ErrMsg = "";
            return true;
        }

        /// <summary>
        /// Setup all parameter
        /// </summary>
        /// <returns></returns>
        private bool SetupAllParam()
        {
            // Sends settings to each unit whose Net_OUT is NetOut_FlagData_Chg. Every write is
            // followed by the IEEE 488.2 "*ESR?" query and Common.IsESRError. A failed call or an
            // error status jumps to ExitProc and abandons the rest of that unit. The method
            // returns true at once if the user stops after an error; otherwise it returns the last
            // RetCode.
            bool RetCode = true;
            int fstmod = -1;
            string szCmd = "";
            string szRes = "";
            // ComData is reused for every module and unit, so each connection field is assigned
            // again before every use.
            NIVISA.ComOpenData ComData = new NIVISA.ComOpenData();
            int Success_Flag = 0;
            int OutComp_Flag = 0;

            // FORM Display upper
            formNetwork_Disp();

            // The tree is rebuilt before this loop and after each processed unit, so it shows the
            // pending and skipped units while this blocking loop runs.
            for (int count_unit = 0; count_unit < TempHeader.UnitCnt; count_unit++)
            {
                // Success_Flag and fstmod are reset for each unit. fstmod stays -1 until the first
                // slot with a ModuleSn is found.
                Success_Flag = 0;
                fstmod = -1;
                if (TempParam[count_unit].Net_OUT == Form1.NetOut_FlagData_Chg)
                {
                    // GPIB Address & Terminator & Delimiter
                    for (int mod_cnt = 0; mod_cnt < 4; mod_cnt++)
                    {
                        // A slot with an empty ModuleSn holds no module and gets no commands.
                        if (TempParam[count_unit].ModuleParam[mod_cnt].ModuleSn == "")
                        {
                            continue;
                        }
                        // The first populated slot carries every unit-level command below. It is
                        // set before any command can fail, so fstmod is a valid slot whenever a
                        // failure reaches ExitProc.
                        if (fstmod < 0)
                        {
                            fstmod = mod_cnt;
                        }
                        ComData.ConnectIf = TempHeader.ConnectIf;
                        ComData.ModuleNo = mod_cnt;
                        ComData.DnsHostName = TempParam[count_unit].DnsHostName;
                        ComData.DnsDomainName = TempParam[count_unit].DnsDomainName;
                        // The connection address comes from Form1.UnitParam's Old_IpAddress and
                        // GpibAddress, not from the edited TempParam values being sent.
                        ComData.IpAddress = Form1.UnitParam[count_unit].ModuleParam[mod_cnt].Old_IpAddress;
                        ComData.GpibAddress = Form1.UnitParam[count_unit].ModuleParam[mod_cnt].GpibAddress;

                        // GPIB_ADDR
                        szCmd = TempParam[count_unit].ModuleParam[mod_cnt].GpibAddress.ToString();
                        if (szCmd != "" && szCmd != "0")
                        {
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "GPIBADDR", szCmd);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            // Each step is checked twice. RetCode false means the write or query
                            // call itself failed, while IsESRError inspects the reply to *ESR?.
                            // Reading the event status register clears it under IEEE 488.2, so
                            // each reply covers only the command just written.
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: GPIB Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        // TRM GPIB not fixed
                        szCmd = TempParam[count_unit].ModuleParam[mod_cnt].Terminator;
                        // TRM is sent for every populated module, even when Terminator is empty.
                        RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "TRM", szCmd);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: Terminator", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }
                        // The connection is closed after each module's commands, before the next
                        // slot is handled.
                        NIVISA.Instatnce.ComClose_processed();
                    }
                    // A unit with no populated slot is skipped without commands or a display
                    // refresh, and its Net_OUT stays NetOut_FlagData_Chg.
                    if (fstmod < 0)
                    {
                        continue;
                    }

                    // Unit Setup
                    ComData.ConnectIf = TempHeader.ConnectIf;
                    ComData.ModuleNo = fstmod;
                    ComData.DnsHostName = TempParam[count_unit].DnsHostName;
                    ComData.DnsDomainName = TempParam[count_unit].DnsDomainName;
                    ComData.IpAddress = Form1.UnitParam[count_unit].ModuleParam[fstmod].Old_IpAddress;
                    ComData.GpibAddress = Form1.UnitParam[count_unit].ModuleParam[fstmod].GpibAddress;

                    // setup IP Ver
                    if (TempParam[count_unit].IPVER == "V4" || TempParam[count_unit].IPVER == "V4V6")
                    {
                        // IPVER is text. "V4" and "V4V6" enter this IPv4 block, and "V6" and
                        // "V4V6" enter the IPv6 block below. Any other text skips both blocks and
                        // the host-name block, but NETRESTART is still sent.
                        if (TempParam[count_unit].IPVER == "V4")
                        {
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPVER", "V4");
                        }
                        else
                        {
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPVER", "V4V6");
                        }
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }

                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: IP Version", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }

                        // Setup the IP Address
                        if (TempParam[count_unit].DhcpUseFlag == (int)enDhcp.Dhcp_Enable)
                        {
                            szCmd = "DHCP";
                        }
                        else
                        {
                            szCmd = "STATIC";
                        }
                        RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_TYPE", szCmd);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: IPv4 Type", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }
                        // Subnet mask and gateway are sent only for a static setup. An empty mask
                        // is skipped, while the gateway is always sent in quotes, even when empty.
                        if (TempParam[count_unit].DhcpUseFlag == (int)enDhcp.Dhcp_Disable)
                        {
                            // Subnet mask setup
                            szCmd = TempParam[count_unit].SubNetMask;
                            if (szCmd != "")
                            {
                                RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_STATIC_SUBNETMASK", "\"" + szCmd + "\"");
                                if (RetCode == false)
                                {
                                    goto ExitProc;
                                }
                                RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                                if (RetCode == false)
                                {
                                    goto ExitProc;
                                }
                                if (Common.IsESRError(szRes) == true)
                                {
                                    MessageBox.Show("Network Setup Error: Subnet Mask", "Message",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    goto ExitProc;
                                }
                            }
                            // Default Gateway setup
                            szCmd = TempParam[count_unit].DefaultGateway;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_STATIC_DEFAULTGATEWAY", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: Default Gateway", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        // Setup the DNS address
                        if (TempParam[count_unit].DnsUseFlag == (int)enDnsUse.Effective)
                        {
                            szCmd = "ON";
                        }
                        else
                        {
                            szCmd = "OFF";
                        }
                        RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_DNS_AUTO_SW", szCmd);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: DNS Enable", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }
                        // DNS addresses are sent only when DnsUseFlag equals enDnsUse.Invalid, a
                        // case that also sent "OFF" above. With Effective, the primary and
                        // secondary addresses are not written.
                        if (TempParam[count_unit].DnsUseFlag == (int)enDnsUse.Invalid)
                        {
                            // DNS Primary Address setup
                            szCmd = TempParam[count_unit].DnsAddress1;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_DNS_PRIMARY", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: DNS Primary Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                            // DNS Secondary Address setup
                            szCmd = TempParam[count_unit].DnsAddress2;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_DNS_SECONDARY", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: DNS Secondary Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        // All four IPv4 module addresses go in one command as quoted,
                        // comma-separated values. An empty slot becomes "" and keeps its position,
                        // so slot 3 empty gives "a","b","","d".
                        if (TempParam[count_unit].DhcpUseFlag == (int)enDhcp.Dhcp_Disable)
                        {
                            // all modules IPaddress setup
                            szRes = "";
                            szCmd = "\"" + TempParam[count_unit].ModuleParam[0].IpAddress + "\""
                                    + "," + "\"" + TempParam[count_unit].ModuleParam[1].IpAddress + "\""
                                    + "," + "\"" + TempParam[count_unit].ModuleParam[2].IpAddress + "\""
                                    + "," + "\"" + TempParam[count_unit].ModuleParam[3].IpAddress + "\"";
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV4_STATIC_ADDR_ALLMODULE", szCmd);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: IPv4 Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }
                    }
                    // V6
                    if (TempParam[count_unit].IPVER == "V6" || TempParam[count_unit].IPVER == "V4V6")
                    {
                        // For "V4V6", IPVER was already sent in the IPv4 block, so it is sent here
                        // only for "V6".
                        if (TempParam[count_unit].IPVER == "V6")
                        {
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPVER", "V6");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: IP Version", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        // Setup the IP Address
                        switch (TempParam[count_unit].DhcpUseFlagV6)
                        {
                            // Any DhcpUseFlagV6 value not listed, Dhcp6_Disable included, falls
                            // through to STATIC. Dhcp6_Disable is also the value that triggers the
                            // default-router and static-address commands below.
                            case (int)enDhcpV6.Dhcp6_StateLess:
                                szCmd = "RA_EUI64";     break;
                            case (int)enDhcpV6.Dhcp6_StateFul:
                                szCmd = "RA_RANDOM";    break;
                            case (int)enDhcpV6.Dhcp6_PDonly:
                                szCmd = "DHCPV6";       break;
                            default:
                                szCmd = "STATIC";       break;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_TYPE", szCmd);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: IPv6 Type", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }

                        // The default router is sent only for a static IPv6 setup, and is always
                        // quoted, even when empty.
                        if (TempParam[count_unit].DhcpUseFlagV6 == (int)enDhcpV6.Dhcp6_Disable)
                        {
                            // Default Router setup
                            szCmd = TempParam[count_unit].DefaultRouterV6;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_STATIC_DEFAULTROUTER", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: IPv6 Default Router", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }


                        // Setup the DNS address
                        if (TempParam[count_unit].DnsUseFlagV6 == (int)enDnsUse.Effective)
                        {
                            szCmd = "ON";
                        }
                        else
                        {
                            szCmd = "OFF";
                        }
                        RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_DNS_AUTO_SW", szCmd);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                        if (RetCode == false)
                        {
                            goto ExitProc;
                        }
                        if (Common.IsESRError(szRes) == true)
                        {
                            MessageBox.Show("Network Setup Error: DNS Enable", "Message",
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            goto ExitProc;
                        }

                        // As for IPv4, addresses are written only in the Invalid case, which sent
                        // "OFF" above.
                        if (TempParam[count_unit].DnsUseFlagV6 == (int)enDnsUse.Invalid)
                        {
                            // DNS Primary Address setup
                            szCmd = TempParam[count_unit].DnsAddress1V6;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_DNS_PRIMARY", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: DNS Primary Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                            // DNS Secondary Address setup
                            szCmd = TempParam[count_unit].DnsAddress2V6;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_DNS_SECONDARY", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: DNS Secondary Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        if (TempParam[count_unit].DhcpUseFlagV6 == (int)enDhcpV6.Dhcp6_Disable)
                        {
                            // all modules IPaddress setup
                            szRes = "";
                            // Each IPv6 address carries the unit's shared prefix length. With
                            // PrefixLengthV6 64, a slot becomes "fd00::10/64", and an empty slot
                            // becomes "/64".
                            szCmd = "\"" + TempParam[count_unit].ModuleParam[0].IpAddressV6
                                                  + "/" + TempParam[count_unit].PrefixLengthV6 + "\"";
                            szCmd = szCmd + ","
                                          + "\"" + TempParam[count_unit].ModuleParam[1].IpAddressV6
                                                 + "/" + TempParam[count_unit].PrefixLengthV6 + "\"";
                            szCmd = szCmd + ","
                                          + "\"" + TempParam[count_unit].ModuleParam[2].IpAddressV6
                                                 + "/" + TempParam[count_unit].PrefixLengthV6 + "\"";
                            szCmd = szCmd + ","
                                          + "\"" + TempParam[count_unit].ModuleParam[3].IpAddressV6
                                                 + "/" + TempParam[count_unit].PrefixLengthV6 + "\"";
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "IPV6_STATIC_ADDR_ALLMODULE", szCmd);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: IPv6 Address", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }


                    }

                    // Host Name setup
                    if (TempParam[count_unit].IPVER == "V4" || TempParam[count_unit].IPVER == "V6" || TempParam[count_unit].IPVER == "V4V6")
                    {
                        // Host and domain names are sent only when non-empty, and after both IP
                        // blocks, so they come last before the restart.
                        if (TempParam[count_unit].DnsHostName != "")
                        {
                            szCmd = TempParam[count_unit].DnsHostName;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "HOSTNAME", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: Host Name", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }

                        // Domain Name setup
                        if (TempParam[count_unit].DnsDomainName != "")
                        {
                            szCmd = TempParam[count_unit].DnsDomainName;
                            RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "DOMAINNAME", "\"" + szCmd + "\"");
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            RetCode = NIVISA.Instatnce.ComAutoQuery(ComData, "*ESR?", out szRes);
                            if (RetCode == false)
                            {
                                goto ExitProc;
                            }
                            if (Common.IsESRError(szRes) == true)
                            {
                                MessageBox.Show("Network Setup Error: Domain Name", "Message",
                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                goto ExitProc;
                            }
                        }
                    }

                    // network restart
                    ComData.ModuleNo = fstmod;
                    // The restart still connects through the old IP address, but uses the GPIB
                    // address from TempParam.
                    ComData.IpAddress = Form1.UnitParam[count_unit].ModuleParam[fstmod].Old_IpAddress;
                    ComData.GpibAddress = TempParam[count_unit].ModuleParam[fstmod].GpibAddress;
                    RetCode = NIVISA.Instatnce.ComAutoWrite(ComData, "NETRESTART");
                    // Form1.IP_BUF and IP_BUF_Port are emptied, resized to length 0, only when the
                    // restart write reports success.
                    if (RetCode == true)
                    {
                        Array.Resize(ref Form1.IP_BUF, 0);
                        Array.Resize(ref Form1.IP_BUF_Port, 0);
                    }

                    // Success is recorded whether or not NETRESTART succeeded. Only failures
                    // before the restart reach ExitProc with Success_Flag 0.
                    TempParam[count_unit].Net_OUT = Form1.NetOut_Send_End;
                    Success_Flag = 1;
                // Reached both after success and by goto after a failure, so the connection is
                // closed in either case.
                ExitProc:
                    NIVISA.Instatnce.ComClose_processed();

                    if (Success_Flag == 0)
                    {
                        // Send_Error is set before the user chooses. If NET_Error_Cont returns
                        // true, the method returns true at once: later units stay unsent and
                        // formNetwork_Disp_END is skipped. Otherwise the unit becomes Send_Skip
                        // and OutComp_Flag asks for the error dialog at the end.
                        TempParam[count_unit].Net_OUT = Form1.NetOut_Send_Error;

                        if (NET_Error_Cont(count_unit, fstmod) == true)
                        {
                            return true;
                        }

                        TempParam[count_unit].Net_OUT = Form1.NetOut_Send_Skip;
                        OutComp_Flag = 1;
                    }

                    // FORM Display upper
                    formNetwork_Disp();
                    // DoEvents lets the rebuilt tree repaint and the window respond while the loop
                    // is still running.
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            // FORM Display bottom
            formNetwork_Disp_END(OutComp_Flag);

            return RetCode;
        }//bool SetupAllParam()

        private void formNetworkSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes started by Apply or the timer set flagApply first, so no prompt appears.
            // Other closes, such as Cancel or the title bar, log the cancel. If the editor holds
            // unsaved changes they also ask for confirmation, and No cancels the close. The redraw
            // flag and Data_Chang_Flag = 1 are then set in every non-Apply case, even when the
            // close was cancelled.
            if (flagApply)
            {
                return;
            }

            Form1.WriteTraceLog("Operation", "btnCancel_Click", "NetworkSettings All Cancel Button Click");
            if (networkSettings1.Data_Chang_Flag == 1)
            {
                DialogResult result;
                result = MessageBox.Show("Cancel all parameter?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            Form1.flagTVRedrow = true;
            networkSettings1.Data_Chang_Flag = 1;
        }

        /// <summary>
        /// FORM Display upper
        /// </summary>
        private void formNetwork_Disp()
        {
            // It is necessary to display the edited unit name in the tree
            networkSettings1.Data_Chang_Flag = 0;
            // Clears change tracking, then rebuilds the tree to show only units still pending
            // (NetOut_FlagData_Chg, red) or skipped after an error (NetOut_Send_Skip, gray). Units
            // sent successfully, units never to be sent, and any other state are left out.
            networkSettings1.FlagChang = false;
            networkSettings1.chgDispNameSetup(true);

            // i_index counts only the nodes actually added, so it always addresses the node just
            // appended. After this rebuild, a node's index no longer equals its TempParam index.
            int i_index = 0;

            //// Tree configuration
            trvAllUnit.Nodes.Clear();
            for (int i = 0; i < TempHeader.UnitCnt; i++)
            {
                switch (TempParam[i].Net_OUT)
                {
                    case Form1.NetOut_Send_No:
                        continue;

                    case Form1.NetOut_Send_End:
                        continue;

                    case Form1.NetOut_FlagData_Chg:
                        trvAllUnit.Nodes.Add("MT8870A (S/N: " + TempParam[i].UnitSn + ", Ver " + TempParam[i].FpgaVer + ")");
                        trvAllUnit.Nodes[i_index].ForeColor = Color.Red;
                        i_index = i_index + 1;
                        break;

                    case Form1.NetOut_Send_Skip:
                        trvAllUnit.Nodes.Add("MT8870A (S/N: " + TempParam[i].UnitSn + ", Ver " + TempParam[i].FpgaVer + ")");
                        trvAllUnit.Nodes[i_index].ForeColor = Color.Gray;
                        i_index = i_index + 1;
                        break;
                    default:
                        continue;
                }
            }

            //// Form display position setting
            // Manual specification
            StartPosition = FormStartPosition.Manual;
            // Position on the screen
            DesktopLocation = new Point(200, 0);
        }
        /// <summary>
        /// NET_ERROR CONFIGURATION
        /// </summary>
        /// <param name="UnitNo"></param>
        /// <param name="FstMod"></param>
        /// <returns></returns>
        private bool NET_Error_Cont(int UnitNo, int FstMod)
        {
            // Asks whether to continue after a unit failed, naming the unit serial and the serial
            // of module FstMod, so FstMod must be a valid slot. It returns true for No, which
            // stops all sending, and false for Yes, which skips this unit and goes on.
            DialogResult result;

            result = MessageBox.Show(string.Format("Error occurs when the output\r\n" +
                                                   "Unit S/N:{0}\r\n" +
                                                   "Module S/N:{1}\r\n" +
                                                   "Do you want to proceed with the output?",
                                                    TempParam[UnitNo].UnitSn, TempParam[UnitNo].ModuleParam[FstMod].ModuleSn),
                                    "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
              return true;
            }

            return false;

        }
        /// <summary>
        /// FORM DISPLAY LOWER
        /// </summary>
        /// <param name="End_Flag"></param>
        private void formNetwork_Disp_END(int End_Flag)
        {
            // Runs only when at least one unit was skipped. It opens FormNet_Error without
            // blocking and starts timer1 to poll formNetworkSetup_Close every 250 ms. The static
            // flag is cleared first, so a value left from an earlier run cannot close the form.
            if (End_Flag == 1)
            {
                FormNet_Error FormNetError = new FormNet_Error();
                formNetworkSetup_Close = 0;
                this.timer1.Enabled = true;
                this.timer1.Interval = 250;
                FormNetError.Show();
             }
         }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during each check and restarted while the flag is not yet 1, so
            // it polls at most once per interval.
            this.timer1.Enabled = false;
            if (formNetworkSetup_Close == 1)
            {
                // Once formNetworkSetup_Close is 1, Form1's search flags are cleared. The form
                // then closes with flagApply set, so formNetworkSetup_FormClosing does not prompt.
                Form1.FormSearch_Clear = 0;
                Form1.FormSearch_Cancel = 0;
                this.flagApply = true;
                this.Close();
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }
    }
}
