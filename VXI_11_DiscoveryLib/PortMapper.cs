using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace VXI_11_DiscoveryLib
{
    #region RpcStruct

    struct RpcCallPacket
    {
        public uint xid;
        public uint type;
        public call_body cbody;
        public uint prgm;
        public uint vers;
        public uint proto;
        public uint port;
    }

    struct RpcReplyPacket
    {
        public uint xid;
        public uint type;
        public reply_body rbody;
        public uint port;
    }

    #region call_body

    enum auth_flavor : int
    {
        AUTH_NULL = 0,
        AUTH_UNIX = 1,
        AUTH_SHORT = 2,
        AUTH_DES = 3
    };

    struct call_body
    {
        public uint rpcvers;
        public uint prog;
        public uint vers;
        public uint proc;
        public opaque_auth cred;
        public opaque_auth verf;
    };

    struct opaque_auth
    {
        public auth_flavor flavor;
        public uint length;
    };

    #endregion

    #region reply_body

    struct reply_body
    {
        public uint replystate;
        public opaque_auth verf;
        public uint acceptstate;
    };

    #endregion

    #endregion

    /// <summary>
    /// ONC RPC portmapper client: asks each address for the TCP port of the VXI-11 core channel
    /// (GETPORT, portmapper 100000 v2 proc 3, over UDP port 111)
    /// </summary>
    public class PortMapper
    {
        public const int PMAP_PORT = 111;
        const uint PMAP_PROG = 100000;
        const uint PMAP_VERS = 2;
        const uint PMAPPROC_GETPORT = 3;
        const uint RPC_VERS = 2;
        const uint MSG_CALL = 0;
        const uint MSG_REPLY = 1;
        const uint MSG_ACCEPTED = 0;
        const uint ACCEPT_SUCCESS = 0;
        const uint VXI11_CORE_PROG = 0x0607AF;
        const uint VXI11_CORE_VERS = 1;
        const uint IPPROTO_TCP = 6;

        static readonly Random m_Random = new Random();

        string m_strLocalAddress;

        /// <summary>
        /// The calls go out from any local address
        /// </summary>
        public PortMapper()
        {
            m_strLocalAddress = string.Empty;
        }

        /// <summary>
        /// The calls go out from a UDP socket bound to LocalAddress (the address of one local interface)
        /// </summary>
        public PortMapper(string LocalAddress)
        {
            m_strLocalAddress = LocalAddress;
        }

        /// <summary>
        /// Sends GETPORT (VXI-11 core 0x0607AF v1 TCP) to port 111 of every address and collects the replies
        /// for at most waitMs: the addresses that answered their own call with a non-zero port, and that port
        /// </summary>
        public Dictionary<string, uint> GetPort(List<string> addresses, int waitMs)
        {
            Dictionary<string, uint> ports = new Dictionary<string, uint>();
            Dictionary<uint, string> calls = new Dictionary<uint, string>();   // xid -> address called
            uint xid;

            lock (m_Random)
            {
                xid = (uint)m_Random.Next() & 0x7FFF0000;
            }

            using (Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                IPAddress local = IPAddress.Any;
                if (!string.IsNullOrEmpty(m_strLocalAddress))
                {
                    local = IPAddress.Parse(m_strLocalAddress);
                }
                sock.Bind(new IPEndPoint(local, 0));

                foreach (string address in addresses)
                {
                    IPAddress ip;
                    if (!IPAddress.TryParse(address, out ip) || ip.AddressFamily != AddressFamily.InterNetwork)
                    {
                        QuaveVex.Form1.WriteTraceLog("VXI11", "GetPort", "not an IPv4 address: " + address);
                        continue;
                    }
                    string key = ip.ToString();
                    if (calls.ContainsValue(key))
                    {
                        continue;
                    }
                    xid++;
                    try
                    {
                        sock.SendTo(MakeCall(xid), new IPEndPoint(ip, PMAP_PORT));
                        calls.Add(xid, key);
                    }
                    catch (SocketException ex)
                    {
                        QuaveVex.Form1.WriteTraceLog("VXI11", "GetPort", key + " send: " + ex.Message);
                    }
                }

                DateTime limit = DateTime.Now.AddMilliseconds(waitMs);
                byte[] buffer = new byte[1024];
                while (calls.Count > 0)
                {
                    int wait = (int)(limit - DateTime.Now).TotalMilliseconds;
                    if (wait <= 0 || !sock.Poll(wait * 1000, SelectMode.SelectRead))
                    {
                        break;
                    }
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int length;
                    try
                    {
                        length = sock.ReceiveFrom(buffer, ref from);
                    }
                    catch (SocketException ex)
                    {
                        // an ICMP error of an earlier call (Windows reports it on the next receive)
                        QuaveVex.Form1.WriteTraceLog("VXI11", "GetPort", "receive: " + ex.Message);
                        continue;
                    }

                    RpcReplyPacket reply;
                    string sender = ((IPEndPoint)from).Address.ToString();
                    string called;
                    if (!ReadReply(buffer, length, out reply) || !calls.TryGetValue(reply.xid, out called) || called != sender)
                    {
                        QuaveVex.Form1.WriteTraceLog("VXI11", "GetPort", "ignored " + length + " bytes from " + sender);
                        continue;
                    }
                    calls.Remove(reply.xid);
                    if (reply.rbody.replystate == MSG_ACCEPTED && reply.rbody.acceptstate == ACCEPT_SUCCESS && reply.port != 0)
                    {
                        ports[sender] = reply.port;
                    }
                    QuaveVex.Form1.WriteTraceLog("VXI11", "GetPort", sender + " replystate " + reply.rbody.replystate +
                        " acceptstate " + reply.rbody.acceptstate + " port " + reply.port);
                }
            }
            return ports;
        }

        /// <summary>
        /// The GETPORT call (56 bytes, big-endian)
        /// </summary>
        private static byte[] MakeCall(uint xid)
        {
            RpcCallPacket call = new RpcCallPacket();
            call.xid = xid;
            call.type = MSG_CALL;
            call.cbody.rpcvers = RPC_VERS;
            call.cbody.prog = PMAP_PROG;
            call.cbody.vers = PMAP_VERS;
            call.cbody.proc = PMAPPROC_GETPORT;
            call.cbody.cred.flavor = auth_flavor.AUTH_NULL;
            call.cbody.cred.length = 0;
            call.cbody.verf.flavor = auth_flavor.AUTH_NULL;
            call.cbody.verf.length = 0;
            call.prgm = VXI11_CORE_PROG;
            call.vers = VXI11_CORE_VERS;
            call.proto = IPPROTO_TCP;
            call.port = 0;

            uint[] words = new uint[]
            {
                call.xid, call.type,
                call.cbody.rpcvers, call.cbody.prog, call.cbody.vers, call.cbody.proc,
                (uint)call.cbody.cred.flavor, call.cbody.cred.length,
                (uint)call.cbody.verf.flavor, call.cbody.verf.length,
                call.prgm, call.vers, call.proto, call.port
            };
            byte[] packet = new byte[words.Length * 4];
            for (int i = 0; i < words.Length; i++)
            {
                PutUInt(packet, i * 4, words[i]);
            }
            return packet;
        }

        /// <summary>
        /// Reads a reply to an RPC call; false when the data is no such reply. A denied call
        /// (replystate not 0) carries no verf, acceptstate and port: they stay 0
        /// </summary>
        private static bool ReadReply(byte[] data, int length, out RpcReplyPacket reply)
        {
            reply = new RpcReplyPacket();
            if (length < 12)
            {
                return false;
            }
            reply.xid = GetUInt(data, 0);
            reply.type = GetUInt(data, 4);
            reply.rbody.replystate = GetUInt(data, 8);
            if (reply.type != MSG_REPLY)
            {
                return false;
            }
            if (reply.rbody.replystate != MSG_ACCEPTED)
            {
                return true;
            }
            if (length < 24)
            {
                return false;
            }
            reply.rbody.verf.flavor = (auth_flavor)GetUInt(data, 12);
            reply.rbody.verf.length = GetUInt(data, 16);
            if (reply.rbody.verf.length > 400)
            {
                return false;
            }
            int offset = 20 + (int)((reply.rbody.verf.length + 3) / 4 * 4);
            if (length < offset + 4)
            {
                return false;
            }
            reply.rbody.acceptstate = GetUInt(data, offset);
            if (reply.rbody.acceptstate == ACCEPT_SUCCESS)
            {
                if (length < offset + 8)
                {
                    return false;
                }
                reply.port = GetUInt(data, offset + 4);
            }
            return true;
        }

        private static void PutUInt(byte[] data, int offset, uint value)
        {
            data[offset] = (byte)(value >> 24);
            data[offset + 1] = (byte)(value >> 16);
            data[offset + 2] = (byte)(value >> 8);
            data[offset + 3] = (byte)value;
        }

        private static uint GetUInt(byte[] data, int offset)
        {
            return ((uint)data[offset] << 24) | ((uint)data[offset + 1] << 16) | ((uint)data[offset + 2] << 8) | data[offset + 3];
        }
    }
}
