using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using QuaveVex;

namespace VXI_11_DiscoveryLib
{
    /// <summary>
    /// VXI-11 discovery: the portmapper GETPORT to the addresses of the local IPv4 subnets,
    /// then *IDN? to each address that answered
    /// </summary>
    public class Vxi11Search
    {
        Dictionary<string, uint> m_Ports;

        public Vxi11Search()
        {
            m_Ports = new Dictionary<string, uint>();
        }

        /// <summary>
        /// address -> VXI-11 core port of every device the last Search found
        /// </summary>
        public Dictionary<string, uint> Ports
        {
            get { return m_Ports; }
        }

        /// <summary>
        /// The local interfaces that are up with an IPv4 address, one entry per address
        /// (Linux reports the loopback's state as Unknown although it carries traffic: it counts as up)
        /// </summary>
        public static List<InterfaceInfo> GetInterfaces()
        {
            List<InterfaceInfo> list = new List<InterfaceInfo>();
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    bool loopback = (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback);
                    if (ni.OperationalStatus != OperationalStatus.Up && !(loopback && ni.OperationalStatus == OperationalStatus.Unknown))
                    {
                        continue;
                    }
                    string mac = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes());
                    foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily != AddressFamily.InterNetwork)
                        {
                            continue;
                        }
                        string mask = string.Empty;
                        try
                        {
                            if (ip.IPv4Mask != null)
                            {
                                mask = ip.IPv4Mask.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            Form1.WriteTraceLog("VXI11", "GetInterfaces", ni.Name + " " + ip.Address + " mask: " + ex.Message);
                        }
                        list.Add(new InterfaceInfo(ni.Name, ip.Address.ToString(), mac, mask));
                    }
                }
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("VXI11", "GetInterfaces", ex.Message);
            }
            return list;
        }

        /// <summary>
        /// "198.18.1.1-198.18.1.4,198.18.2.1" -> each address: ranges first-last within one /24, or single
        /// addresses, comma separated; an entry that is neither is left out (traced)
        /// </summary>
        public static List<string> ExpandAddresses(string setting)
        {
            List<string> list = new List<string>();
            foreach (string item in (setting ?? string.Empty).Split(','))
            {
                string entry = item.Trim();
                if (entry == string.Empty)
                {
                    continue;
                }
                string[] range = entry.Split('-');
                uint first;
                uint last;
                if (range.Length > 2 || !ParseIPv4(range[0].Trim(), out first))
                {
                    Form1.WriteTraceLog("VXI11", "ExpandAddresses", "not an address or range: " + entry);
                    continue;
                }
                last = first;
                if (range.Length == 2 && (!ParseIPv4(range[1].Trim(), out last) || (first >> 8) != (last >> 8) || last < first))
                {
                    Form1.WriteTraceLog("VXI11", "ExpandAddresses", "not a range within one /24: " + entry);
                    continue;
                }
                for (uint a = first; a <= last; a++)
                {
                    string address = ToIPv4(a);
                    if (!list.Contains(address))
                    {
                        list.Add(address);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Finds the VXI-11 devices among the addresses: sends GETPORT to those that lie in the IPv4 subnet
        /// of a local interface (from that interface's address), waits at most waitMs for the replies, and asks
        /// each responder *IDN?. The devices come back in address order; Ports holds their VXI-11 core ports
        /// </summary>
        public List<DeviceInfo> Search(List<string> addresses, int waitMs)
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            m_Ports = new Dictionary<string, uint>();

            // the addresses to call, by the local interface address whose subnet holds them
            List<InterfaceInfo> interfaces = GetInterfaces();
            Dictionary<string, List<string>> calls = new Dictionary<string, List<string>>();
            foreach (string address in addresses)
            {
                uint ip;
                if (!ParseIPv4(address.Trim(), out ip))
                {
                    Form1.WriteTraceLog("VXI11", "Search", "not an IPv4 address: " + address);
                    continue;
                }
                InterfaceInfo found = null;
                uint foundMask = 0;
                foreach (InterfaceInfo inf in interfaces)
                {
                    uint local;
                    uint mask;
                    if (ParseIPv4(inf.m_strIpAddress, out local) && ParseIPv4(inf.m_strSubnetMask, out mask) && mask != 0 &&
                        (ip & mask) == (local & mask) && (found == null || mask > foundMask))
                    {
                        found = inf;
                        foundMask = mask;
                    }
                }
                if (found == null)
                {
                    Form1.WriteTraceLog("VXI11", "Search", address + " is in no local subnet: not called");
                    continue;
                }
                if (!calls.ContainsKey(found.m_strIpAddress))
                {
                    calls.Add(found.m_strIpAddress, new List<string>());
                }
                calls[found.m_strIpAddress].Add(ToIPv4(ip));
            }

            // one PortMapper per interface, all waiting at the same time
            List<Thread> threads = new List<Thread>();
            List<Dictionary<string, uint>> results = new List<Dictionary<string, uint>>();
            foreach (KeyValuePair<string, List<string>> call in calls)
            {
                string local = call.Key;
                List<string> targets = call.Value;
                Dictionary<string, uint> result = new Dictionary<string, uint>();
                results.Add(result);
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        Form1.WriteTraceLog("VXI11", "Search", "GETPORT from " + local + " to " + string.Join(",", targets.ToArray()));
                        foreach (KeyValuePair<string, uint> port in new PortMapper(local).GetPort(targets, waitMs))
                        {
                            result.Add(port.Key, port.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        Form1.WriteTraceLog("VXI11", "Search", local + " " + ex.Message);
                    }
                });
                thread.IsBackground = true;
                thread.Start();
                threads.Add(thread);
            }
            foreach (Thread thread in threads)
            {
                thread.Join();
            }

            List<string> responders = new List<string>();
            foreach (Dictionary<string, uint> result in results)
            {
                foreach (KeyValuePair<string, uint> port in result)
                {
                    m_Ports[port.Key] = port.Value;
                    responders.Add(port.Key);
                }
            }
            responders.Sort((a, b) =>
            {
                uint x;
                uint y;
                ParseIPv4(a, out x);
                ParseIPv4(b, out y);
                return x.CompareTo(y);
            });

            foreach (string address in responders)
            {
                devices.Add(GetDeviceInfo(address));
            }
            NIVISA.Instatnce.ComClose_processed();
            return devices;
        }

        /// <summary>
        /// Asks an address *IDN? as an address that is no known module (ModuleNo 999, VXI-11 connection);
        /// the fields stay empty when it does not answer
        /// </summary>
        private static DeviceInfo GetDeviceInfo(string address)
        {
            NIVISA.ComOpenData data = NIVISA.AddressOpenData(address);

            string reply = string.Empty;
            NIVISA.Instatnce.SetForceVxi11(true);
            try
            {
                if (NIVISA.Instatnce.ComAutoQuery(data, "*IDN?", out reply) == false)
                {
                    Form1.WriteTraceLog("VXI11", "GetDeviceInfo", address + " does not answer *IDN?");
                    reply = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Form1.WriteTraceLog("VXI11", "GetDeviceInfo", address + " " + ex.Message);
                reply = string.Empty;
            }
            finally
            {
                NIVISA.Instatnce.SetForceVxi11(false);
            }

            string[] field = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
            string[] token = reply.Split(',');
            for (int i = 0; i < field.Length && i < token.Length; i++)
            {
                field[i] = token[i].Trim();
            }
            Form1.WriteTraceLog("VXI11", "GetDeviceInfo", address + " " + reply);
            return new DeviceInfo(address, field[0], field[1], field[2], field[3]);
        }

        /// <summary>
        /// "a.b.c.d" -> a number that orders as the address does; false when it is no IPv4 address
        /// </summary>
        private static bool ParseIPv4(string text, out uint value)
        {
            value = 0;
            IPAddress ip;
            if (string.IsNullOrEmpty(text) || !IPAddress.TryParse(text, out ip) || ip.AddressFamily != AddressFamily.InterNetwork ||
                text.Split('.').Length != 4)
            {
                return false;
            }
            byte[] b = ip.GetAddressBytes();
            value = ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            return true;
        }

        private static string ToIPv4(uint value)
        {
            return string.Format("{0}.{1}.{2}.{3}", value >> 24, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
        }
    }
}
