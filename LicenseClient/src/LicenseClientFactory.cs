/*
 * Hands out the only ILicenseClient implementation, a new network client on each call.
 */
namespace LicenseClient
{
    public static class LicenseClientFactory
    {
        public static ILicenseClient CreateClient()
        {
            return new NetworkLicenseClient();
        }
    }
}
