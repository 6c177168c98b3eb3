// Stand-in for the maker's licence client (Renbetec.LicenseClient.Updates.UpdateManager): reads the update
// information file name only; with no update server, nothing is ever offered.
namespace Renbetec.LicenseClient.Updates
{
    using System.IO;
    using Renbetec.Common.Log4Net;
    using Renbetec.LicenseClient.Licensing;

    public class UpdateManager
    {
        public enum UpdateStates
        {
            NoUpdate,
            UpdateInformationUnreadable
        }

        private readonly ProductInformation _productInformation;
        private readonly DirectoryInfo _systemDirectory;
        private readonly Logger _logger;

        public UpdateManager(ProductInformation productInformation, DirectoryInfo systemDirectory, Logger logger)
        {
            _productInformation = productInformation;
            _systemDirectory = systemDirectory;
            _logger = logger;
        }

        public bool UseAutoUpdater => _productInformation.EnableAutoUpdater;

        /// <summary>
        /// A signed update information file can't be verified here: one present is reported unreadable, none means no update.
        /// </summary>
        public UpdateStates CheckForUpdates(bool showDialog)
        {
            string file = Path.Combine(_systemDirectory.FullName, _productInformation.UpdateInformationFileName);
            UpdateStates state = File.Exists(file) ? UpdateStates.UpdateInformationUnreadable : UpdateStates.NoUpdate;
            _logger?.Info($"{_productInformation.ProductName}: update check gives {state}");
            return state;
        }
    }
}
