/*
 * Builds one row for a client holding a feature: product, module, user and host, plus start time,
 * elapsed duration and, for commuted checkouts, an expiry. The display strings are paired with
 * numeric Sort values. The duration is fixed when the object is built and does not advance
 * afterwards.
 */
using System;
using LicenseClient;
using LicenseManager.Helpers;

namespace LicenseManager.Models
{
    public class User
    {
        public User(FeatureInfo featureInfo, ClientInfo clientInfo)
        {
            Product = featureInfo.ProductName;
            Module = featureInfo.FeatureName;
            Name = clientInfo.UserName;
            Machine = clientInfo.HostName;

            // SortStartDate is read as Unix seconds in UTC and converted to local time for
            // display.
            var startDateTime = DateTimeOffset.FromUnixTimeSeconds((long)clientInfo.SortStartDate).LocalDateTime;

            StartTime = startDateTime.ToString("MMM dd, yyyy HH:mm");
            SortStartTime = clientInfo.SortStartDate;

            var durationTime = DateTime.Now.Subtract(startDateTime);
            // Hours are total, not wrapped at 24, so 26.5 hours elapsed gives "26:30".
            Duration = $"{(int)Math.Floor(durationTime.TotalHours):00}:{durationTime.Minutes:00}";
            SortDuration = durationTime.TotalHours;

            // Non-commuters get an empty expiry string and a zero sort key, so they all share one
            // sort value.
            if (clientInfo.IsCommuted)
            {
                IsCommuter = true;
                ExpiryDate = clientInfo.EndTime;
                SortExpiryDate = clientInfo.SortEndTime;
            }
            else
            {
                IsCommuter = false;
                ExpiryDate = string.Empty;
                SortExpiryDate = 0;
            }
        }

        public ulong SortExpiryDate { get; }
        public ulong SortStartTime { get; }
        public double SortDuration { get; }
        public string Name { get; }
        public string Machine { get; }
        public string Product { get; }
        public string Module { get; }
        public string StartTime { get; }
        public string Duration { get; }
        public string ExpiryDate { get; }
        public bool IsCommuter { get; set; }
        public string ProductAndModule => LicenseInfoFormat.CombineProductAndModule(Product, Module);
    }
}
