using System.Collections.Generic;

namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Private interface (namespace) for the Configuration you get from a providers configuration
    /// file if it exists
    /// </summary>
    public interface IZipProviderConfiguration
    {
        /// <summary>
        /// The country code defined for the ZipProvider
        /// </summary>
        string CountryCode { get; }

        /// <summary>
        /// List of special field configurations 
        /// </summary>
        IEnumerable<IZipFieldConfiguration> FieldConfigurations { get; }

        /// <summary>
        /// Add a NEW special field configuration
        /// </summary>
        /// <param name="fieldType">The ZipFieldType</param>
        /// <returns>Interface to a new Configuration</returns>
        IZipFieldConfiguration AddFieldConfiguration(ZipFieldType fieldType);

        /// <summary>
        /// Get a field configuration for a ZipFieldType
        /// </summary>
        /// <param name="fieldType">The ZipFieldType to get the configuration for</param>
        /// <returns>Intrtface to a Configuration</returns>
        IZipFieldConfiguration GetFieldConfiguration(ZipFieldType fieldType);
    }
}
