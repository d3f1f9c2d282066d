using System.Collections.Generic;
using LicenseClient;

namespace OnlineActivation.Model
{
    /// <summary>
    /// The calls on the license client that online activation needs.
    /// </summary>
    public class LicenseClientFacade
    {
        private readonly ILicenseClient _licenseClient;

        public LicenseClientFacade(ILicenseClient licenseClient)
        {
            _licenseClient = licenseClient;
        }

        public bool IsConnected => _licenseClient.IsConnected;

        public IList<FeatureInfo> GetFeatures()
        {
            return _licenseClient.GetNetworkFeatures();
        }

        /// <summary>
        /// The server's computer code, which the activation service locks the licences to.
        /// </summary>
        public ComputerCode GetComputerCode()
        {
            return _licenseClient.GetComputerCode(_licenseClient.NewLockSelector);
        }

        public void InstallLicense(string licenseString)
        {
            _licenseClient.InstallNetworkLicense(licenseString);
        }
    }
}
