// Stand-in for the NI-VISA .NET library (NationalInstruments.VisaNS), which no package registry serves.
// It holds only the members QuaveVex.NIVISA calls. A TCPIP resource opens a plain TCP connection:
// "TCPIP0::<host>::<port>::SOCKET" to <port>, "TCPIP0::<host>::inst0::INSTR" to the command port of the
// instrument stand-in (stubs/instrument, port 5025) in place of a VXI-11 link. Any other resource
// (GPIB0::<n>::INSTR ...) fails as it does on a PC without that interface.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace NationalInstruments.VisaNS
{
    public class VisaException : Exception
    {
        public VisaException(string message) : base(message)
        {
        }
    }

    public class ResourceManager
    {
        const int Vxi11CommandPort = 5025;
        static readonly ResourceManager m_Local = new ResourceManager();

        public static ResourceManager GetLocalManager()
        {
            return m_Local;
        }

        public Session Open(string resourceName)
        {
            string[] part = resourceName.Split(new string[] { "::" }, StringSplitOptions.None);
            int port = 0;
            if (part.Length != 4 || !part[0].StartsWith("TCPIP", StringComparison.OrdinalIgnoreCase) ||
                !((part[3] == "SOCKET" && int.TryParse(part[2], out port)) || (part[3] == "INSTR" && part[2].StartsWith("inst"))))
            {
                throw new VisaException("Insufficient location information or the requested device or resource is not present in the system: " + resourceName);
            }
            if (port == 0)
            {
                port = Vxi11CommandPort;
            }
            return new MessageBasedSession(resourceName, part[1], port);
        }
    }

    public abstract class Session : IDisposable
    {
        public string ResourceName { get; protected set; }
        public int Timeout { get; set; }

        public abstract void Dispose();
    }

    public class MessageBasedSession : Session
    {
        TcpClient m_Client;
        NetworkStream m_Stream;
        readonly List<byte> m_Received = new List<byte>();

        public byte TerminationCharacter { get; set; }
        public bool TerminationCharacterEnabled { get; set; }
        public int DefaultBufferSize { get; set; }

        internal MessageBasedSession(string resourceName, string host, int port)
        {
            ResourceName = resourceName;
            Timeout = 2000;
            TerminationCharacter = 0x0A;
            DefaultBufferSize = 4096;
            m_Client = new TcpClient();
            try
            {
                IAsyncResult connect = m_Client.BeginConnect(host, port, null, null);
                if (!connect.AsyncWaitHandle.WaitOne(Timeout) || !m_Client.Connected)
                {
                    throw new VisaException("Could not open a connection to " + resourceName);
                }
                m_Client.EndConnect(connect);
            }
            catch (SocketException ex)
            {
                m_Client.Close();
                throw new VisaException(ex.Message);
            }
            catch (VisaException)
            {
                m_Client.Close();
                throw;
            }
            m_Client.NoDelay = true;
            m_Stream = m_Client.GetStream();
        }

        public void Write(string data)
        {
            try
            {
                byte[] bytes = Encoding.ASCII.GetBytes(data);
                m_Stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                throw new VisaException(ex.Message);
            }
        }

        public string ReadString()
        {
            return ReadString(DefaultBufferSize);
        }

        /// <summary>
        /// Reads up to count bytes: ends at the termination character when it is enabled,
        /// otherwise when the data that has arrived is used up (END).
        /// </summary>
        public string ReadString(int count)
        {
            byte[] chunk = new byte[8192];
            DateTime limit = DateTime.Now.AddMilliseconds(Timeout);
            while (true)
            {
                int end = TerminationCharacterEnabled ? m_Received.IndexOf(TerminationCharacter) + 1 : 0;
                if (end > 0 || m_Received.Count >= count || (!TerminationCharacterEnabled && m_Received.Count > 0 && !m_Client.Client.Poll(50000, SelectMode.SelectRead)))
                {
                    int take = Math.Min((end > 0) ? end : m_Received.Count, count);
                    string text = Encoding.ASCII.GetString(m_Received.GetRange(0, take).ToArray());
                    m_Received.RemoveRange(0, take);
                    return text;
                }
                int wait = (int)(limit - DateTime.Now).TotalMilliseconds;
                if (wait <= 0 || !m_Client.Client.Poll(wait * 1000, SelectMode.SelectRead))
                {
                    throw new VisaException("Timeout expired before operation completed.");
                }
                int read = m_Stream.Read(chunk, 0, chunk.Length);
                if (read == 0)
                {
                    throw new VisaException("The connection for the given session has been lost.");
                }
                m_Received.AddRange(new ArraySegment<byte>(chunk, 0, read));
            }
        }

        public override void Dispose()
        {
            m_Client.Close();
        }
    }
}
