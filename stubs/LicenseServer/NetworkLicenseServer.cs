// STAND-IN: the network license server, which cannot be had here. It listens on loopback and keeps
// its state in two plain files of its state folder: licenses.txt, the installed licence strings one
// a line (install and uninstall rewrite it), and clients.txt, the clients that hold licences now one
// a line (it only reads it: the tester writes it). It answers the stand-in licensing API
// (stubs/LicensingApi) from that state. It grants no licence to anyone: it has no checkout.
//   licence string: product;feature;version;seats;start;expiry;max commuters;commuter days
//                   (dates yyyy-MM-dd, seats at least 1)
//   client line:    feature;version;user;host;start;commuter end (Unix seconds; no end: not commuted)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using LicenseClient;

namespace LicenseServer
{
    public sealed class NetworkLicenseServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _licensesFile;
        private readonly string _clientsFile;

        public NetworkLicenseServer(int port, string stateFolder)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _licensesFile = Path.Combine(stateFolder, "licenses.txt");
            _clientsFile = Path.Combine(stateFolder, "clients.txt");
        }

        /// <summary>
        /// The port listened on; with port 0 given, the free one that was taken.
        /// </summary>
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = _listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                    return;
                }

                using (tcp)
                {
                    var reader = new StreamReader(tcp.GetStream(), Encoding.UTF8);
                    var writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false));
                    var records = new List<string>();
                    int result;
                    string message;
                    try
                    {
                        result = Answer((reader.ReadLine() ?? "").Split('\t'), records, out message);
                    }
                    catch (Exception ex)
                    {
                        records.Clear();
                        result = LicenseResult.LCC_INTERNAL_ERROR;
                        message = ex.Message;
                    }

                    writer.WriteLine(result + "\t" + message);
                    foreach (var record in records)
                        writer.WriteLine(record);
                    writer.Flush();
                }
            }
        }

        private int Answer(string[] request, List<string> records, out string message)
        {
            message = "";
            var licenses = ReadLines(_licensesFile).Select(InstalledLicense.Parse).Where(l => l != null).ToList();
            switch (request[0])
            {
                case "VERSION":
                    records.Add(new Version(LicenseResult.LCC_PRODUCT_VERSION_MAJOR, LicenseResult.LCC_PRODUCT_VERSION_MINOR,
                                            LicenseResult.LCC_PRODUCT_VERSION_POINT, LicenseResult.LCC_PRODUCT_VERSION_BUILD).ToString());
                    return LicenseResult.LCC_SUCCESS;

                case "FEATURES":
                    var held = HeldLicenses();
                    foreach (var feature in licenses.GroupBy(l => (l.Feature, l.Version)))
                    {
                        var clients = held[feature.Key].ToList();
                        var active = feature.Where(l => l.IsActive).ToList();
                        records.Add(Record(feature.First().Product, feature.Key.Feature, feature.Key.Version,
                                           active.Sum(l => l.Seats), clients.Count, clients.Count(c => c.End != null),
                                           Date(feature.Min(l => l.Start)), Date(feature.Max(l => l.Expiry)),
                                           active.Sum(l => l.MaxCommuters), feature.Max(l => l.CommuterDays)));
                    }
                    return LicenseResult.LCC_SUCCESS;

                case "LICENSES":
                    var ofFeature = licenses.Where(l => l.Feature == request[1]).ToList();
                    if (ofFeature.Count == 0)
                    {
                        message = $"No licence of the feature '{request[1]}' is installed";
                        return LicenseResult.LCC_NO_SUCH_FEATURE;
                    }
                    records.AddRange(ofFeature.Select(l => Record(l.Seats, l.IsActive ? 1 : 0, Date(l.Start), Date(l.Expiry),
                                                                  l.Hash, l.Feature, l.Version)));
                    return LicenseResult.LCC_SUCCESS;

                case "CLIENTS":
                    if (!licenses.Any(l => l.Feature == request[1] && l.Version == request[2]))
                    {
                        message = $"No licence of the feature '{request[1]}' version '{request[2]}' is installed";
                        return LicenseResult.LCC_NO_SUCH_FEATURE;
                    }
                    records.AddRange(HeldLicenses()[(request[1], request[2])].Select(c => Record(
                        c.User, c.Host, c.Start, c.End != null ? 1 : 0,
                        c.End == null ? "" : DateTimeOffset.FromUnixTimeSeconds(c.End.Value).LocalDateTime.ToString("MMM dd, yyyy HH:mm"),
                        c.End ?? 0)));
                    return LicenseResult.LCC_SUCCESS;

                case "INSTALL":
                    var license = InstalledLicense.Parse(request[1]);
                    if (license == null)
                    {
                        message = "The license string is malformed";
                        return LicenseResult.LCC_INVALID_LICENSE;
                    }
                    if (licenses.Any(l => l.Text == license.Text))
                    {
                        message = "The license is already installed";
                        return LicenseResult.LCC_DUPLICATE_LICENSE;
                    }
                    File.WriteAllLines(_licensesFile, licenses.Append(license).Select(l => l.Text));
                    return LicenseResult.LCC_SUCCESS;

                case "UNINSTALL":
                    var installed = licenses.FirstOrDefault(l => l.Feature == request[1] && l.Version == request[2] &&
                                                                 l.Hash == request[3]);
                    if (installed == null)
                    {
                        message = "No such license is installed";
                        return LicenseResult.LCC_NO_SUCH_LICENSE;
                    }
                    File.WriteAllLines(_licensesFile, licenses.Where(l => l != installed).Select(l => l.Text));
                    return LicenseResult.LCC_SUCCESS;

                case "LOCKCODE":
                    records.Add(LockCode(uint.Parse(request[1])));
                    return LicenseResult.LCC_SUCCESS;

                default:
                    message = $"Unknown request '{request[0]}'";
                    return LicenseResult.LCC_CALLING_ERROR;
            }
        }

        /// <summary>
        /// The clients file, read once, by feature and version.
        /// </summary>
        private ILookup<(string, string), HeldLicense> HeldLicenses()
        {
            return ReadLines(_clientsFile).Where(line => line.Trim().Length > 0).Select(HeldLicense.Parse)
                                          .ToLookup(c => (c.Feature, c.Version));
        }

        /// <summary>
        /// This machine's lock code for the selector's LCC_LOCK_* bits: of them it reads the host name,
        /// the IP addresses and the Ethernet addresses; the selector itself is part of the code.
        /// </summary>
        private static string LockCode(uint selector)
        {
            var values = new List<string> { selector.ToString() };
            var interfaces = NetworkInterface.GetAllNetworkInterfaces()
                                             .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback).ToList();
            if ((selector & LicenseResult.LCC_LOCK_HOSTNAME) != 0)
                values.Add(Environment.MachineName);
            if ((selector & LicenseResult.LCC_LOCK_IP_ADDR) != 0)
                values.AddRange(interfaces.SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(a => a.Address.ToString()));
            if ((selector & LicenseResult.LCC_LOCK_ETHERNET) != 0)
                values.AddRange(interfaces.Select(n => n.GetPhysicalAddress().ToString()));

            return $"{selector:X}-{Hash(string.Join("|", values))}";
        }

        private static IEnumerable<string> ReadLines(string file)
        {
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        private static string Record(params object[] fields)
        {
            return string.Join("\t", fields);
        }

        private static string Date(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The first 16 hex digits of the SHA-1 of the text.
        /// </summary>
        private static string Hash(string text)
        {
            using (var sha1 = SHA1.Create())
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)), 0, 8).Replace("-", "");
        }

        private sealed class InstalledLicense
        {
            public string Text;
            public string Product;
            public string Feature;
            public string Version;
            public int Seats;
            public DateTime Start;
            public DateTime Expiry;
            public int MaxCommuters;
            public int CommuterDays;

            public string Hash => NetworkLicenseServer.Hash(Text);

            public bool IsActive => Start <= DateTime.Today && DateTime.Today <= Expiry;

            /// <summary>
            /// Null when the string is malformed.
            /// </summary>
            public static InstalledLicense Parse(string text)
            {
                var f = text.Split(';');
                if (f.Length != 8 || f.Take(3).Any(string.IsNullOrWhiteSpace) ||
                    !int.TryParse(f[3], out var seats) || seats < 1 ||
                    !TryParseDate(f[4], out var start) || !TryParseDate(f[5], out var expiry) || expiry < start ||
                    !int.TryParse(f[6], out var maxCommuters) || maxCommuters < 0 ||
                    !int.TryParse(f[7], out var commuterDays) || commuterDays < 0)
                    return null;

                return new InstalledLicense
                {
                    Text = text, Product = f[0], Feature = f[1], Version = f[2], Seats = seats, Start = start,
                    Expiry = expiry, MaxCommuters = maxCommuters, CommuterDays = commuterDays
                };
            }

            private static bool TryParseDate(string text, out DateTime date)
            {
                return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }
        }

        private sealed class HeldLicense
        {
            public string Feature;
            public string Version;
            public string User;
            public string Host;
            public long Start;
            public long? End;

            public static HeldLicense Parse(string line)
            {
                var f = line.Split(';');
                return new HeldLicense
                {
                    Feature = f[0], Version = f[1], User = f[2], Host = f[3], Start = long.Parse(f[4]),
                    End = f.Length > 5 && f[5].Length > 0 ? long.Parse(f[5]) : (long?)null
                };
            }
        }
    }
}
