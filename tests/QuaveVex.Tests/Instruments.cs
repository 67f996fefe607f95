using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace QuaveVex.Tests
{
    [CollectionDefinition("Instruments")]
    public class InstrumentsCollection : ICollectionFixture<Instruments>
    {
    }

    /// <summary>
    /// The instrument stand-in's units of stubs/instrument/units.json, started once for the tests that talk to them
    /// </summary>
    public class Instruments : IDisposable
    {
        public const string Unit1 = "6201234567";     // modules 6201000001 (198.18.1.1), 6201000002 (198.18.1.2)
        public const string Unit2 = "6207654321";     // module 6207000001 (198.18.2.1)

        public static readonly string Root = FindRoot();
        public static readonly string Description = Path.Combine(Root, "stubs", "instrument", "units.json");

        public Instruments()
        {
            Start();
        }

        public void Dispose()
        {
            Units("stop");
        }

        /// <summary>Starts the named units afresh (all when none is named)</summary>
        public static void Start(params string[] serials)
        {
            Units("start \"" + Description + "\" " + string.Join(" ", serials));
        }

        public static void Stop(params string[] serials)
        {
            Units("stop " + string.Join(" ", serials));
        }

        public static NIVISA.ComOpenData Module(string address, int moduleNo = 0)
        {
            NIVISA.ComOpenData data = new NIVISA.ComOpenData();
            data.ConnectIf = "IPv4";
            data.IpAddress = address;
            data.ModuleNo = moduleNo;
            data.DnsHostName = "";
            data.DnsDomainName = "";
            return data;
        }

        static void Units(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "instrument", "units.sh") + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException("units.sh " + arguments + ": " + output);
                }
            }
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "instrument")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
