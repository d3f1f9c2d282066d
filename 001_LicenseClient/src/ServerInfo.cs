using System;

namespace LicenseClient
{
    public class ServerInfo
    {
        public Version Version { get; set; }
    }
}
