// Stand-in for the maker's licence client (Renbetec.LicenseClient.Licensing.LicenseManager): it always refuses,
// it knows no key and no licence server, so no licence file is ever accepted.
namespace Renbetec.LicenseClient.Licensing
{
    using System.IO;
    using System.Threading.Tasks;
    using Renbetec.Common.Log4Net;
    using Renbetec.LicenseClient.LicenseService;

    public class LicenseManager
    {
        private readonly ProductInformation _productInformation;
        private readonly DirectoryInfo _systemDirectory;
        private readonly Logger _logger;

        public LicenseManager(ProductInformation productInformation, DirectoryInfo systemDirectory, Logger logger)
        {
            _productInformation = productInformation;
            _systemDirectory = systemDirectory;
            _logger = logger;
        }

        internal ProductInformation ProductInformation => _productInformation;

        /// <summary>
        /// Looks for the product's licence file in the system directory; a missing file gives NoLicenseFile,
        /// any file found gives InvalidLicense, because this stand-in cannot verify one.
        /// </summary>
        public LicenseStates CheckLicense(string userShortname)
        {
            string licenseFile = Path.Combine(_systemDirectory.FullName, _productInformation.ProductLicenseFileName);
            LicenseStates state = File.Exists(licenseFile) ? LicenseStates.InvalidLicense : LicenseStates.NoLicenseFile;
            _logger?.Info($"{_productInformation.LicenseProductName}: licence check for '{userShortname}' gives {state}");
            return state;
        }

        /// <summary>
        /// Logger options for the system directory: the product's log path, else the system directory itself.
        /// </summary>
        public LoggerOptions LoadLoggerOptions()
        {
            return new LoggerOptions { LogPath = _productInformation.LogPath ?? _systemDirectory.FullName };
        }

        /// <summary>
        /// The client log goes to the licence server; there is none, so nothing is sent.
        /// </summary>
        public Task UpdateClientLogAsync()
        {
            _logger?.Info("No licence server: client log not sent");
            return Task.CompletedTask;
        }
    }
}
