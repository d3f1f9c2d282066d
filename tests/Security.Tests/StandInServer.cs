using System;
using System.IO;
using LicenseServer;

namespace Security.Tests
{
    /// <summary>
    /// The stand-in license server on a free loopback port, with its files in a new temp folder.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public StandInServer(params string[] licenses)
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllLines(StateFile("licenses.txt"), licenses);
            Server = new NetworkLicenseServer(0, _folder);
            Server.Start();
        }

        public NetworkLicenseServer Server { get; }

        public string StateFile(string name)
        {
            return Path.Combine(_folder, name);
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }
}
