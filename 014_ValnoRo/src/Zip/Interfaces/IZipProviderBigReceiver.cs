using System.Data;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Interface for provider that can deliver big receiver data
    /// </summary>
    public interface IZipProviderBigReceiver
    {
        /// <summary>
        /// Gets the big receiver data.
        /// </summary>
        /// <param name="countryCode">The country code to get the big receiver data from.</param>
        /// <returns>
        /// A DataTable with columns "PostCode","PlaceShort", "PlaceExt" or null if not supported
        /// </returns>
        DataTable GetBigReceiverData(string countryCode);
    }
}
