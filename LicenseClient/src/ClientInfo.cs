namespace LicenseClient
{
    /// <summary>
    /// A client that holds a licence of a feature; the sort dates are Unix seconds.
    /// </summary>
    public class ClientInfo
    {
        public string UserName { get; set; }
        public string HostName { get; set; }
        public ulong SortStartDate { get; set; }
        public bool IsCommuted { get; set; }
        public string EndTime { get; set; }
        public ulong SortEndTime { get; set; }
    }
}
