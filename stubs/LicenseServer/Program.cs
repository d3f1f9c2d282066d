// STAND-IN: starts the stand-in network license server: LicenseServer.exe [port] [state folder].
using System;
using System.IO;
using System.Threading;

namespace LicenseServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5093;
            var stateFolder = Path.GetFullPath(args.Length > 1 ? args[1] : ".");

            var server = new NetworkLicenseServer(port, stateFolder);
            server.Start();
            Console.WriteLine($"License server stand-in on localhost:{server.Port}, state in {stateFolder}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
