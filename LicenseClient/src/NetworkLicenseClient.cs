/*
 * Every request to the license server goes through the pair of private Call methods, which pass
 * string fields to LicensingApi.Call and get back a result code, a message and records of string
 * fields. The instance Call refuses to run until the client is connected. The static Call turns
 * any result other than LCC_SUCCESS into a LicenseClientException. InitializeLicensingByServer
 * must succeed first, because it stores the server and port that later calls reuse. The public
 * getters then map record fields by position into the model classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LicenseClient
{
    /// <summary>
    /// The client of a network license server, reached through the licensing API. Every result
    /// other than LCC_SUCCESS is thrown as a <see cref="LicenseClientException"/>.
    /// </summary>
    internal sealed class NetworkLicenseClient : ILicenseClient
    {
        /// <summary>
        /// Compared ignoring case, so "NO-NET" also counts as standalone.
        /// </summary>
        private const string StandaloneServerName = "no-net";

        private string _server;
        private int _port;

        public bool IsConnected { get; private set; }

        public event EventHandler ConnectionStatusChanged;

        public uint NewLockSelector => (uint)LicenseResult.LCC_LOCK_ALL;

        /// <summary>
        /// A narrower selector than NewLockSelector: only the IP address, host name and Ethernet
        /// bits, combined with OR.
        /// </summary>
        public uint OldLockSelector => (uint)(LicenseResult.LCC_LOCK_IP_ADDR | LicenseResult.LCC_LOCK_HOSTNAME |
                                              LicenseResult.LCC_LOCK_ETHERNET);

        public void InitializeLicensingByServer(string server, int port, bool standalone)
        {
            // Thrown before any request is sent, so a client that is already connected stays
            // connected to its old server.
            if (standalone)
                throw new LicenseClientException(LicenseResult.LCC_NOT_SUPPORTED_IN_NET_ONLY_MODE,
                                                 "A network license client has no standalone mode");

            // The server must answer before the client counts as connected.
            Call(server, port, "VERSION");
            // Reached only when the VERSION probe returned LCC_SUCCESS; a failed probe throws and
            // keeps the previous server, port and flag.
            _server = server;
            _port = port;
            IsConnected = true;
            ConnectionStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Disconnect()
        {
            // No request is sent. The event fires even when the client is already disconnected,
            // while Dispose raises it only for a connected client.
            IsConnected = false;
            ConnectionStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (IsConnected)
                Disconnect();
        }

        public bool IsStandaloneServer(string server)
        {
            return string.Equals(server, StandaloneServerName, StringComparison.OrdinalIgnoreCase);
        }

        public IList<FeatureInfo> GetNetworkFeatures()
        {
            // Fields are read by position, r[0] to r[9]; r[3], r[4], r[5], r[8] and r[9] must
            // parse as int.
            return Call("FEATURES").Select(r => new FeatureInfo
            {
                ProductName = r[0],
                FeatureName = r[1],
                PrivateVendorInfoVersion = r[2],
                NumberOfSeats = int.Parse(r[3]),
                NumberOfSeatsInUse = int.Parse(r[4]),
                NumberOfCommuters = int.Parse(r[5]),
                StartDate = r[6],
                ExpiryDate = r[7],
                MaxNumberOfCommuters = int.Parse(r[8]),
                CommuterTimeLengthInDays = int.Parse(r[9])
            }).ToList();
        }

        public IList<LicenseInfo> GetNetworkLicenses(string featureName)
        {
            return Call("LICENSES", featureName).Select(r => new LicenseInfo
            {
                num_licenses = int.Parse(r[0]),
                licenseState = int.Parse(r[1]),
                StartDate = r[2],
                ExpiryDate = r[3],
                LicenseHash = r[4],
                FeatureName = r[5],
                PrivateVendorInfoVersion = r[6]
            }).ToList();
        }

        public IList<ClientInfo> GetNetworkClients(string featureName, string version)
        {
            // IsCommuted is true only for the exact text "1"; the sort dates must parse as
            // unsigned 64-bit numbers.
            return Call("CLIENTS", featureName, version).Select(r => new ClientInfo
            {
                UserName = r[0],
                HostName = r[1],
                SortStartDate = ulong.Parse(r[2]),
                IsCommuted = r[3] == "1",
                EndTime = r[4],
                SortEndTime = ulong.Parse(r[5])
            }).ToList();
        }

        public void InstallNetworkLicense(string licenseString)
        {
            Call("INSTALL", licenseString);
        }

        public void UninstallNetworkLicense(string featureName, string version, string licenseHash)
        {
            Call("UNINSTALL", featureName, version, licenseHash);
        }

        public ServerInfo GetNetworkServerInfo()
        {
            // The first field of the first record must have four dotted parts: "8.5.3.1234" gives
            // Major 8, Minor 5, Revision 3 and Build 1234.
            var parts = Call("VERSION")[0][0].Split('.').Select(int.Parse).ToList();
            return new ServerInfo
            {
                Version = new ServerVersion { Major = parts[0], Minor = parts[1], Revision = parts[2], Build = parts[3] }
            };
        }

        public ComputerCode GetComputerCode(uint lockSelector)
        {
            // The selector is sent as decimal text; the code is the first field of the first
            // record.
            return new ComputerCode(Call("LOCKCODE", lockSelector.ToString())[0][0]);
        }

        private List<string[]> Call(params string[] request)
        {
            if (!IsConnected)
                throw new LicenseClientException(LicenseResult.LCC_NO_SERVER_RUNNING, "Not connected to a license server");

            return Call(_server, _port, request);
        }

        /// <summary>
        /// Static so that the connect probe can run before _server and _port are set; on success
        /// the records come back as LicensingApi returned them.
        /// </summary>
        private static List<string[]> Call(string server, int port, params string[] request)
        {
            var result = LicensingApi.Call(server, port, request, out var message, out var records);
            if (result != LicenseResult.LCC_SUCCESS)
                throw new LicenseClientException(result, message);

            return records;
        }
    }
}
