/*
 * Reads named strings from the resource set named after this class. Each property calls GetString
 * with its own name on every get, and GetString returns null for a name that the resources lack.
 */
using System.Resources;

namespace LicenseManager.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager(typeof(Resources).FullName, typeof(Resources).Assembly);

        internal static string SettingsViewModel_CompanyName =>
            ResourceManager.GetString(nameof(SettingsViewModel_CompanyName));

        internal static string SettingsViewModel_ValidatePortInput_PortRequired =>
            ResourceManager.GetString(nameof(SettingsViewModel_ValidatePortInput_PortRequired));
    }
}
