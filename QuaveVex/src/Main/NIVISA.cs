using System;
using System.Collections.Generic;
using NationalInstruments.VisaNS;

namespace QuaveVex
{
    /// <summary>
    /// Instrument I/O through NI-VISA
    /// </summary>
    public class NIVISA
    {
        public struct ComOpenData
        {
            public string ConnectIf;        // "IPv4" / "GPIB"
            public int ModuleNo;            // < 0: no module in the slot, 999: an address that is no known module
            public string IpAddress;
            public int GpibAddress;
            public string DnsHostName;
            public string DnsDomainName;
        }

        public enum ComAutoType
        {
            eQUERY
        }

        static NIVISA m_Instance = null;
        public static NIVISA Instatnce
        {
            get
            {
                if (m_Instance == null) m_Instance = new NIVISA();
                return m_Instance;
            }
        }

        static readonly string m_CommandPort = Form1.GetSetting("CommandPort", "5025");

        MessageBasedSession m_Session = null;
        string m_ResourceName = "";
        string m_Language = "";
        string m_Terminator = "\n";
        bool m_ForceVxi11 = false;

        public int NIVISA_Timeout { get; set; }

        public int TimeOut
        {
            get { return (m_Session != null) ? m_Session.Timeout : NIVISA_Timeout; }
            set { if (m_Session != null) m_Session.Timeout = value; else NIVISA_Timeout = value; }
        }

        public int DefalutBufferSize
        {
            get { return (m_Session != null) ? m_Session.DefaultBufferSize : 4096; }
        }

        public NIVISA()
        {
            NIVISA_Timeout = 5000;
        }

        /// <summary>
        /// The parameters of an address that is no known module (ModuleNo 999)
        /// </summary>
        public static ComOpenData AddressOpenData(string address)
        {
            ComOpenData data = new ComOpenData();
            data.ConnectIf = "IPv4";
            data.IpAddress = address;
            data.ModuleNo = 999;
            data.DnsHostName = "";
            data.DnsDomainName = "";
            return data;
        }

        public void SetForceVxi11(bool force)
        {
            m_ForceVxi11 = force;
        }

        private string GetResourceName(ComOpenData data)
        {
            if (data.ConnectIf == "GPIB")
            {
                return "GPIB0::" + data.GpibAddress + "::INSTR";
            }
            string address = data.IpAddress;
            if (string.IsNullOrEmpty(address))
            {
                address = string.IsNullOrEmpty(data.DnsDomainName) ? data.DnsHostName : data.DnsHostName + "." + data.DnsDomainName;
            }
            if (m_ForceVxi11)
            {
                return "TCPIP0::" + address + "::inst0::INSTR";
            }
            return "TCPIP0::" + address + "::" + m_CommandPort + "::SOCKET";
        }

        #region --- Session ---
        public bool ComOpen(ComOpenData data)
        {
            string resource = GetResourceName(data);
            if (m_Session != null && m_ResourceName == resource)
            {
                return true;
            }
            ComClose();
            try
            {
                m_Session = (MessageBasedSession)ResourceManager.GetLocalManager().Open(resource);
                m_Session.Timeout = NIVISA_Timeout;
                m_Session.TerminationCharacter = (byte)'\n';
                m_Session.TerminationCharacterEnabled = true;
                m_ResourceName = resource;
                return true;
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("NIVISA", "ComOpen", resource + " " + ex.Message);
                m_Session = null;
                return false;
            }
        }

        public void ComClose()
        {
            if (m_Session != null)
            {
                m_Session.Dispose();
                m_Session = null;
            }
            m_ResourceName = "";
            m_Language = "";
            m_Terminator = "\n";
        }

        public void ComClose_processed()
        {
            ComClose();
        }

        /// <summary>
        /// Takes the instrument's terminator (TRM?) for the session's writes and reads
        /// </summary>
        public bool TRM_Read(ComOpenData data)
        {
            string trm;
            if (!ComOpen(data) || !ComQuery("TRM?", out trm))
            {
                return false;
            }
            m_Terminator = (trm == "CRLF") ? "\r\n" : "\n";
            return true;
        }

        public bool Write(string command)
        {
            try
            {
                m_Session.Write(command + m_Terminator);
                return true;
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("NIVISA", "Write", m_ResourceName + " " + command + " " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads a reply without its terminator; bTerm false: a raw chunk of up to DefalutBufferSize
        /// </summary>
        public bool Read(out string reply, bool bTerm = true)
        {
            reply = "";
            try
            {
                m_Session.TerminationCharacterEnabled = bTerm;
                reply = m_Session.ReadString();
                if (bTerm)
                {
                    reply = reply.TrimEnd('\r', '\n');
                }
                return true;
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("NIVISA", "Read", m_ResourceName + " " + ex.Message);
                return false;
            }
            finally
            {
                m_Session.TerminationCharacterEnabled = true;
            }
        }

        public bool ComQuery(string command, out string reply)
        {
            reply = "";
            return Write(command) && Read(out reply);
        }
        #endregion

        #region --- ComAuto ---
        /// <summary>
        /// Opens the session to the module if needed and makes the command of a key:
        /// the long SCPI form when the instrument speaks SCPI, the arguments after one space
        /// </summary>
        private bool AutoOpen(ComOpenData data, string key, string[] args, out string command)
        {
            command = "";
            if (!ComOpen(data))
            {
                return false;
            }
            m_Session.Timeout = NIVISA_Timeout;
            if (m_Language == "" && !ComQuery("SYST:LANG?", out m_Language))
            {
                ComClose();
                return false;
            }
            int space = key.IndexOf(' ');
            string head = (space < 0) ? key : key.Substring(0, space);
            if (m_Language == "SCPI" && CommandSCPI.SCPI.ContainsKey(head))
            {
                head = CommandSCPI.SCPI[head];
            }
            command = head + ((space < 0) ? "" : key.Substring(space));
            if (args.Length > 0)
            {
                command += " " + string.Join(",", args);
            }
            return true;
        }

        public bool ComAutoQuery(ComOpenData data, string key, out string reply, params string[] args)
        {
            string command;
            reply = "";
            if (!AutoOpen(data, key, args, out command) || !ComQuery(command, out reply))
            {
                ComClose();
                return false;
            }
            return true;
        }

        public bool ComAutoWrite(ComOpenData data, string key, params string[] args)
        {
            string command;
            if (!AutoOpen(data, key, args, out command) || !Write(command))
            {
                ComClose();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the keys of commands in order: a query stores its reply under its key, any other key is written;
        /// the argument of a key is args[key] when there is one
        /// </summary>
        public bool ComAutoDict(ComOpenData data, ComAutoType type, Dictionary<string, string> commands, Dictionary<string, string> args)
        {
            foreach (string key in new List<string>(commands.Keys))
            {
                string arg;
                string[] param = args.TryGetValue(key, out arg) ? new string[] { arg } : new string[0];
                if (key.Split(' ')[0].EndsWith("?"))
                {
                    string reply;
                    if (!ComAutoQuery(data, key, out reply, param))
                    {
                        return false;
                    }
                    commands[key] = reply;
                }
                else if (!ComAutoWrite(data, key, param))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
