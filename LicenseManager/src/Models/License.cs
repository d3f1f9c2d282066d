/*
 * Wraps license-client data. License copies a feature's summary fields and holds that feature's
 * individual license entries as SubLicense objects in an observable collection. Both types are
 * read-only apart from SelectedSubLicenses and the collection's contents. IsLicenseActive compares
 * the feature's expiry string with the local clock.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using LicenseClient;
using LicenseManager.Csv;
using LicenseManager.Helpers;

namespace LicenseManager.Models
{
    public class License
    {
        public string Product { get; }
        public string Module { get; }
        public string Version { get; }
        public int Seats { get; }
        public int SeatsInUse { get; }
        public int Commuters { get; }
        public string StartDate { get; }
        public string ExpiryDate { get; }
        public int MaximumCommuters { get; }
        public int CommuteLength { get; }
        public ObservableCollection<SubLicense> SubLicenses { get; }
        /// <summary>
        /// Neither constructor sets this, so it is null until something assigns it.
        /// </summary>
        public IList SelectedSubLicenses { get; set; }

        /// <summary>
        /// Computed on each read, so it is "UNKNOWN" whenever the feature reported a null product
        /// or module name.
        /// </summary>
        public string ProductAndModule => LicenseInfoFormat.CombineProductAndModule(Product, Module);

        /// <summary>
        /// Copies the feature summary and wraps each entry of licenseInfos as a sub-license;
        /// licenseInfos must not be null.
        /// </summary>
        public License(FeatureInfo featureInfo, IEnumerable<LicenseInfo> licenseInfos)
        {
            Product = featureInfo.ProductName;
            Module = featureInfo.FeatureName;
            Version = featureInfo.PrivateVendorInfoVersion;
            Seats = featureInfo.NumberOfSeats;
            SeatsInUse = featureInfo.NumberOfSeatsInUse;
            Commuters = featureInfo.NumberOfCommuters;
            StartDate = featureInfo.StartDate;
            ExpiryDate = featureInfo.ExpiryDate;
            MaximumCommuters = featureInfo.MaxNumberOfCommuters;
            CommuteLength = featureInfo.CommuterTimeLengthInDays;
            SubLicenses = new ObservableCollection<SubLicense>();
            // The sequence is enumerated once here; later changes to licenseInfos are not
            // reflected in SubLicenses.
            foreach (var licenseInfo in licenseInfos)
            {
                SubLicenses.Add(new SubLicense(licenseInfo));
            }
        }
        /// <summary>
        /// Copies the same summary fields as the other constructor but leaves SubLicenses empty;
        /// items can still be added because the collection itself is mutable.
        /// </summary>
        public License(FeatureInfo featureInfo)
        {
            Product = featureInfo.ProductName;
            Module = featureInfo.FeatureName;
            Version = featureInfo.PrivateVendorInfoVersion;
            Seats = featureInfo.NumberOfSeats;
            SeatsInUse = featureInfo.NumberOfSeatsInUse;
            Commuters = featureInfo.NumberOfCommuters;
            StartDate = featureInfo.StartDate;
            ExpiryDate = featureInfo.ExpiryDate;
            MaximumCommuters = featureInfo.MaxNumberOfCommuters;
            CommuteLength = featureInfo.CommuterTimeLengthInDays;
            SubLicenses = new ObservableCollection<SubLicense>();
        }

        public bool IsLicenseActive
        {
            get
            {
                // TryParse uses the current culture. A date-only expiry such as 2030-01-31 parses
                // to midnight at the start of that day, so the license reports inactive from that
                // moment on.
                if (System.DateTime.TryParse(ExpiryDate, out var endDate))
                {
                    return endDate >= System.DateTime.Now;
                }

                // A null, empty or unparseable expiry string is treated as never expiring.
                return true;
            }
        }
    }


    public class SubLicense
    {
        public SubLicense(LicenseInfo info)
        {
            Seats = info.num_licenses;
            // Only a licenseState of zero maps to Inactive; any other value is reported as Active.
            Status = info.licenseState == 0 ? "Inactive" : "Active";
            StartDate = info.StartDate;
            ExpiryDate = info.ExpiryDate;
            LicenseHash = info.LicenseHash;
            FeatureName = info.FeatureName;
            PrivateVendorInfo = info.PrivateVendorInfoVersion;
        }

        public int Seats { get; }
        public string Status { get; }
        public string StartDate { get; }
        public string ExpiryDate { get; }
        public string LicenseHash { get; }
        public string FeatureName { get; }
        public string PrivateVendorInfo { get; }
    }
}
