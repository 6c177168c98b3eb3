// Stand-in for the maker's licence client (Renbetec.LicenseClient.Licensing): the product description a caller hands in.
namespace Renbetec.LicenseClient.Licensing
{
    using System.Collections.Generic;
    using System.Reflection;
    using Renbetec.LicenseClient.LicenseService;

    public class ProductInformation
    {
        public Assembly ProductAssembly { get; set; }
        public string ProductLicenseFileName { get; set; }
        public string LicenseProductName { get; set; }
        public string ProductName { get; set; }
        public List<LicenseCountry> AvailableLicenseCountries { get; set; }
        public string ProductKey { get; set; }
        public string HandbuchUrl { get; set; }
        public ProductTenancies ProductTenancy { get; set; }
        public bool DemoModeEnabled { get; set; }
        public string UpdateInformationFileName { get; set; }
        public string UpdaterFileName { get; set; }
        public string UpdaterSubFolderName { get; set; }
        public bool EnableAutoUpdater { get; set; }
        public string LogPath { get; set; }
    }
}
