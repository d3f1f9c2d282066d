namespace LicenseClient
{
    /// <summary>
    /// One licence installed on the server; licenseState is 0 when it is not active.
    /// </summary>
    public class LicenseInfo
    {
        public int num_licenses { get; set; }
        public int licenseState { get; set; }
        public string StartDate { get; set; }
        public string ExpiryDate { get; set; }
        public string LicenseHash { get; set; }
        public string FeatureName { get; set; }
        public string PrivateVendorInfoVersion { get; set; }
    }
}
