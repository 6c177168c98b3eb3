// Stand-in for the maker's licence client (Renbetec.LicenseClient.LicenseService): the licence states, countries and tenancies.
namespace Renbetec.LicenseClient.LicenseService
{
    /// <summary>
    /// The two Valid states exist because callers test for them; this stand-in never returns them.
    /// </summary>
    public enum LicenseStates
    {
        NoLicenseFile,
        InvalidLicense,
        ValidApiKey,
        ValidVersionedOfflineLicense
    }

    public enum LicenseCountry
    {
        Germany,
        Austria
    }

    public enum ProductTenancies
    {
        SingleTenancy
    }
}
