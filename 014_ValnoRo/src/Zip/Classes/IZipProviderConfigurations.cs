using System.Collections.Generic;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Interface to handle a set of provider configurations
    /// </summary>
    public interface IZipProviderConfigurations
    {
        /// <summary>
        /// The list of available provider configurations
        /// </summary>
        List<IZipProviderConfiguration> ProviderConfiguration { get; }

        /// <summary>
        /// Add a new entry and define the country code
        /// </summary>
        /// <param name="countryCode">Country code for the configuration</param>
        /// <returns>A new configuration</returns>
        IZipProviderConfiguration AddProviderConfiguration(string countryCode);

        /// <summary>
        /// Get the config for a specific country code
        /// </summary>
        /// <param name="countryCode">Country code to identify the configuration</param>
        /// <returns>The existing configuration or null</returns>
        IZipProviderConfiguration GetProviderConfiguration(string countryCode);
    }
}
