/*
 * Tests the License and User models built from FeatureInfo, LicenseInfo and ClientInfo records. It
 * checks when a licence counts as active, the status text of sub-licences, and how a user's
 * duration, product label and commuter expiry are derived.
 */
using System;
using LicenseClient;
using LicenseManager.Models;
using Xunit;

namespace Security.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The two sub-licences have states 0 and 2 so that both status texts can be checked.
        /// </summary>
        private static License LicenseExpiring(string expiryDate)
        {
            return new License(new FeatureInfo { ExpiryDate = expiryDate }, new[]
            {
                new LicenseInfo { licenseState = 0 },
                new LicenseInfo { licenseState = 2 }
            });
        }

        [Fact]
        public void LicenseIsActiveUntilItsExpiryAndSubLicensesShowTheirState()
        {
            Assert.False(LicenseExpiring(DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")).IsLicenseActive);
            Assert.True(LicenseExpiring(DateTime.Now.AddDays(1).ToString("yyyy-MM-dd")).IsLicenseActive);
            var unparseable = LicenseExpiring("never");
            // An expiry date that cannot be parsed leaves the licence active.
            Assert.True(unparseable.IsLicenseActive);
            // State 0 shows as "Inactive" and state 2 as "Active".
            Assert.Equal(new[] { "Inactive", "Active" }, new[] { unparseable.SubLicenses[0].Status, unparseable.SubLicenses[1].Status });
        }

        [Fact]
        public void UserDurationGoesPast24HoursAndOnlyCommutersHaveAnExpiry()
        {
            // The start is 26 h 5 min 30 s ago. Duration gives the total hours past 24, then
            // minutes, and drops the seconds, so it reads "26:05".
            var start = DateTimeOffset.Now.AddHours(-26).AddMinutes(-5).AddSeconds(-30).ToUnixTimeSeconds();
            var feature = new FeatureInfo { ProductName = "Acme", FeatureName = "CAD" };

            var commuter = new User(feature, new ClientInfo
            {
                SortStartDate = (ulong)start, IsCommuted = true, EndTime = "Jan 01, 2030 00:00", SortEndTime = 1893456000
            });
            // This user is not a commuter, so the EndTime and SortEndTime given here are ignored:
            // ExpiryDate comes out empty and SortExpiryDate 0.
            var user = new User(feature, new ClientInfo { SortStartDate = (ulong)start, EndTime = "ignored", SortEndTime = 5 });

            Assert.Equal("26:05", commuter.Duration);
            // The product and feature names are joined with " | ".
            Assert.Equal("Acme | CAD", commuter.ProductAndModule);
            Assert.Equal((true, "Jan 01, 2030 00:00", 1893456000UL), (commuter.IsCommuter, commuter.ExpiryDate, commuter.SortExpiryDate));
            Assert.Equal((false, "", 0UL), (user.IsCommuter, user.ExpiryDate, user.SortExpiryDate));
        }
    }
}
