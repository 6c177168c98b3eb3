/*
 * Read-only pair of customer id and license count, set only through the constructor.
 */
namespace ValnoRo.ConfigManager
{
    public class BasicLicenseData
    {
        public BasicLicenseData(int customerId, int licenseCount)
        {
            CustomerId = customerId;
            LicenseCount = licenseCount;
        }

        public int CustomerId { get; }

        public int LicenseCount { get; }
    }
}
