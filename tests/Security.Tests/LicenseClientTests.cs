/*
 * Runs the license client from LicenseClientFactory against a StandInServer with seeded licences.
 * xUnit builds a new instance for each test, so each test gets its own server, temp folder and
 * client, and Dispose removes them. Failures come back as LicenseClientException, and ResultOf
 * turns them into LicenseResult codes. Some tests read or seed the server's state files directly
 * to check what it keeps.
 */
using System;
using System.IO;
using System.Linq;
using LicenseClient;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The client's jobs through LicenseClientFactory.CreateClient(), against the stand-in server
    /// on a free loopback port with its files in a temp folder.
    /// </summary>
    public sealed class LicenseClientTests : IDisposable
    {
        /// <summary>
        /// The fields, as read back below, are product, feature, version, seats, start date, expiry
        /// date, max commuters and commuter days.
        /// </summary>
        private const string Cad1 = "Acme;CAD;1.0;5;2020-01-01;2099-12-31;2;7";
        /// <summary>
        /// This is a second CAD licence of the same version that expired in 2021, so its
        /// licenseState differs from Cad1's.
        /// </summary>
        private const string Cad2 = "Acme;CAD;1.0;3;2020-01-01;2021-01-01;1;3";
        private const string View = "Acme;VIEW;2.0;1;2020-01-01;2099-12-31;0;0";

        private readonly StandInServer _standIn = new StandInServer(Cad1, Cad2, View);
        private readonly ILicenseClient _client = LicenseClientFactory.CreateClient();

        public void Dispose()
        {
            _client.Dispose();
            _standIn.Dispose();
        }

        private void Connect()
        {
            _client.InitializeLicensingByServer("localhost", _standIn.Server.Port, false);
        }

        /// <summary>
        /// The test fails unless the call throws LicenseClientException, and then gives that
        /// exception's result code.
        /// </summary>
        private static int ResultOf(Action call)
        {
            return Assert.Throws<LicenseClientException>(call).ResultCode;
        }

        [Fact]
        public void ConnectAndDisconnectRaiseConnectionStatusChanged()
        {
            var raised = 0;
            _client.ConnectionStatusChanged += (sender, args) => raised++;

            Connect();
            Assert.True(_client.IsConnected);
            _client.Disconnect();

            Assert.False(_client.IsConnected);
            // Connecting raises the event once and disconnecting raises it once more.
            Assert.Equal(2, raised);
            // After Disconnect, calls fail instead of reconnecting.
            Assert.Equal(LicenseResult.LCC_NO_SERVER_RUNNING, ResultOf(() => _client.GetNetworkFeatures()));
        }

        [Fact]
        public void FeaturesAreListedWithTheirLicences()
        {
            Connect();

            var features = _client.GetNetworkFeatures();

            // The three licences give two features, because both CAD licences fall under one
            // feature.
            Assert.Equal(new[] { "CAD", "VIEW" }, features.Select(f => f.FeatureName));
            var cad = features[0];
            Assert.Equal(("Acme", "1.0", 5, "2020-01-01", "2099-12-31", 2, 7),
                         (cad.ProductName, cad.PrivateVendorInfoVersion, cad.NumberOfSeats, cad.StartDate, cad.ExpiryDate,
                          cad.MaxNumberOfCommuters, cad.CommuterTimeLengthInDays));
            var licences = _client.GetNetworkLicenses("CAD");
            // Licences come back in file order: Cad1 with 5 seats and state 1, then the expired
            // Cad2 with 3 seats and state 0.
            Assert.Equal(new[] { (5, 1), (3, 0) }, licences.Select(l => (l.num_licenses, l.licenseState)));
            // Each licence gets its own hash, and the remove test passes that hash to
            // UninstallNetworkLicense.
            Assert.Equal(2, licences.Select(l => l.LicenseHash).Distinct().Count());
            Assert.Single(_client.GetNetworkLicenses("VIEW"));
            Assert.Equal(LicenseResult.LCC_NO_SUCH_FEATURE, ResultOf(() => _client.GetNetworkLicenses("NONE")));
        }

        [Fact]
        public void AddIsRefusedForAMalformedAndADuplicateLicence()
        {
            Connect();

            _client.InstallNetworkLicense("Acme;PLOT;3.1;2;2020-01-01;2099-12-31;0;0");

            Assert.Single(_client.GetNetworkLicenses("PLOT"));
            // A line with four fields instead of eight is refused as invalid.
            Assert.Equal(LicenseResult.LCC_INVALID_LICENSE, ResultOf(() => _client.InstallNetworkLicense("Acme;PLOT;3.1;two")));
            // A line that is already installed is refused as a duplicate.
            Assert.Equal(LicenseResult.LCC_DUPLICATE_LICENSE, ResultOf(() => _client.InstallNetworkLicense(View)));
            // The 3 seeded lines plus PLOT make 4, so neither refused add wrote to the file.
            Assert.Equal(4, File.ReadAllLines(_standIn.StateFile("licenses.txt")).Length);
        }

        [Fact]
        public void RemoveTakesOneLicenceAndRefusesAnUnknownOne()
        {
            Connect();
            // Index 1 is Cad2, following file order.
            var expired = _client.GetNetworkLicenses("CAD")[1];

            _client.UninstallNetworkLicense("CAD", "1.0", expired.LicenseHash);

            // Only Cad2's line is gone, and the other lines keep their order.
            Assert.Equal(new[] { Cad1, View }, File.ReadAllLines(_standIn.StateFile("licenses.txt")));
            Assert.Equal(LicenseResult.LCC_NO_SUCH_LICENSE,
                         ResultOf(() => _client.UninstallNetworkLicense("CAD", "1.0", expired.LicenseHash)));
        }

        [Fact]
        public void ClientsOfAFeatureComeFromTheClientsFile()
        {
            // Each line holds feature, version, user, host, start in Unix seconds and, for a
            // commuter, an end time. The file is written before connecting.
            File.WriteAllLines(_standIn.StateFile("clients.txt"), new[]
            {
                "CAD;1.0;alice;pc1;1765000000;1766000000",
                "CAD;1.0;bob;pc2;1765000100",
                "VIEW;2.0;carol;pc3;1765000200"
            });
            Connect();

            var clients = _client.GetNetworkClients("CAD", "1.0");

            // The VIEW client is filtered out. Bob has no sixth field, so he is not commuted and
            // his SortEndTime is 0.
            Assert.Equal(new[] { ("alice", "pc1", 1765000000UL, true, 1766000000UL), ("bob", "pc2", 1765000100UL, false, 0UL) },
                         clients.Select(c => (c.UserName, c.HostName, c.SortStartDate, c.IsCommuted, c.SortEndTime)));
            var cad = _client.GetNetworkFeatures()[0];
            // Both CAD clients count as seats in use, but only alice counts as a commuter.
            Assert.Equal((2, 1), (cad.NumberOfSeatsInUse, cad.NumberOfCommuters));
        }

        [Fact]
        public void ServerVersionIsTheServersOwn()
        {
            Connect();

            var version = _client.GetNetworkServerInfo().Version;

            Assert.Equal((LicenseResult.LCC_PRODUCT_VERSION_MAJOR, LicenseResult.LCC_PRODUCT_VERSION_MINOR,
                          LicenseResult.LCC_PRODUCT_VERSION_POINT, LicenseResult.LCC_PRODUCT_VERSION_BUILD),
                         (version.Major, version.Minor, version.Revision, version.Build));
        }

        [Fact]
        public void TwoSelectorsGiveTwoComputerCodes()
        {
            Connect();

            // The codes are compared by their ToString text.
            var newCode = _client.GetComputerCode(_client.NewLockSelector).ToString();

            // The two lock selectors give different codes, and asking again with the same selector
            // gives the same code.
            Assert.NotEqual(newCode, _client.GetComputerCode(_client.OldLockSelector).ToString());
            Assert.Equal(newCode, _client.GetComputerCode(_client.NewLockSelector).ToString());
        }

        [Fact]
        public void AnUnreachableServerIsRefused()
        {
            var port = _standIn.Server.Port;
            // With the server disposed nothing listens on the port, so the connection is refused,
            // which the client reports as LCC_NO_SERVER_RUNNING.
            _standIn.Server.Dispose();

            Assert.Equal(LicenseResult.LCC_NO_SERVER_RUNNING,
                         ResultOf(() => _client.InitializeLicensingByServer("localhost", port, false)));
            Assert.False(_client.IsConnected);
        }
    }
}
