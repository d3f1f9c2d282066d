/*
 * Server details, holding only the version that NetworkLicenseClient splits into four integer
 * parts.
 */
namespace LicenseClient
{
    public class ServerInfo
    {
        public ServerVersion Version { get; set; }
    }

    /// <summary>
    /// A server version as major.minor.revision.build.
    /// </summary>
    public class ServerVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Revision { get; set; }
        public int Build { get; set; }
    }
}
