namespace LicenseClient
{
    /// <summary>
    /// A feature of the server with its licences summed: seats, seats in use and commuters.
    /// </summary>
    public class FeatureInfo
    {
        public string ProductName { get; set; }
        public string FeatureName { get; set; }
        public string PrivateVendorInfoVersion { get; set; }
        public int NumberOfSeats { get; set; }
        public int NumberOfSeatsInUse { get; set; }
        public int NumberOfCommuters { get; set; }
        public string StartDate { get; set; }
        public string ExpiryDate { get; set; }
        public int MaxNumberOfCommuters { get; set; }
        public int CommuterTimeLengthInDays { get; set; }
    }
}
