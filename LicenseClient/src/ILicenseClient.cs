using System;
using System.Collections.Generic;

namespace LicenseClient
{
    /// <summary>
    /// A client of one network license server. Every failure is a <see cref="LicenseClientException"/>
    /// that carries the <see cref="LicenseResult"/> code of the call.
    /// </summary>
    public interface ILicenseClient : IDisposable
    {
        bool IsConnected { get; }

        /// <summary>
        /// Raised when a connect works and on every <see cref="Disconnect"/>.
        /// </summary>
        event EventHandler ConnectionStatusChanged;

        /// <summary>
        /// The lock selectors (LCC_LOCK_* bits) of the server's new and old computer codes.
        /// </summary>
        uint NewLockSelector { get; }
        uint OldLockSelector { get; }

        void InitializeLicensingByServer(string server, int port, bool standalone);
        void Disconnect();
        bool IsStandaloneServer(string server);

        IList<FeatureInfo> GetNetworkFeatures();
        IList<LicenseInfo> GetNetworkLicenses(string featureName);
        IList<ClientInfo> GetNetworkClients(string featureName, string version);
        void InstallNetworkLicense(string licenseString);
        void UninstallNetworkLicense(string featureName, string version, string licenseHash);
        ServerInfo GetNetworkServerInfo();
        ComputerCode GetComputerCode(uint lockSelector);
    }
}
