/*
 * Mutable holder of one integer display index per user column, from expiry date through the
 * combined product-and-module column.
 */
namespace LicenseManager.Csv
{
    internal sealed class DisplayIndexes
    {
        public int ExpiryDateDisplayIndex { get; set; }
        public int NameDisplayIndex { get; set; }
        public int MachineDisplayIndex { get; set; }
        public int StartTimeDisplayIndex { get; set; }
        public int DurationDisplayIndex { get; set; }
        public int IsCommuterDisplayIndex { get; set; }
        public int ProductAndModuleDisplayIndex { get; set; }
    }
}
