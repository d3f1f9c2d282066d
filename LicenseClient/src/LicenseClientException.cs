using System;

namespace LicenseClient
{
    /// <summary>
    /// A call to the license server that ended with a result other than LCC_SUCCESS.
    /// </summary>
    public class LicenseClientException : Exception
    {
        public LicenseClientException(int resultCode, string message)
            : base($"{message} (license result {resultCode})")
        {
            ResultCode = resultCode;
        }

        /// <summary>
        /// One of the result codes of <see cref="LicenseResult"/>.
        /// </summary>
        public int ResultCode { get; }
    }
}
