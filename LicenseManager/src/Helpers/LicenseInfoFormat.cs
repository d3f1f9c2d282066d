/*
 * Joins product and module as "Product | Module", e.g. "A | B", returning UNKNOWN if either is
 * null.
 */
namespace LicenseManager.Helpers
{
    public static class LicenseInfoFormat
    {
        public static string CombineProductAndModule(string product, string module)
        {
            if (product == null || module == null)
                return "UNKNOWN";
            return $"{product} | {module}";
        }
    }
}
