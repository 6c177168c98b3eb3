using ValnoRo.Zip.Classes;
using System;
using System.Collections.Generic;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// The root interface for all countryspecific Zip table providers
    /// </summary>
    public interface IZipProvider
    {
        /// <summary>
        /// Initialize the Provider
        /// </summary>
        /// <param name="existingProviderCountries">Yet processed countries that were initialized</param>
        /// <returns>true if provider is to use</returns>
        bool Init(IEnumerable<string> existingProviderCountries);
        
        /// <summary>
        /// Logger Interface of the controller
        /// </summary>
        IZipLogger Logger { get; set; }
        
        /// <summary>
        /// An guid to identify the instanciated provider
        /// </summary>
        Guid ProviderGuid { get; }

        /// <summary>
        /// Is the Provider Supported for a specific feature of the Service
        /// </summary>
        /// <param name="feature">The feature to query</param>
        /// <returns>true if the feature is supported</returns>
        bool IsSupported(SupportedZipFeatures feature);

        /// <summary>
        /// Gets the supported countries for the provider
        /// </summary>
        IEnumerable<string> SupportedCountries { get; }

        /// <summary>
        /// Gets the query object.
        /// </summary>
        /// <param name="countryCode">The country code.</param>
        /// <returns>QueryObject for the provider</returns>
        IZipQuery GetQueryObject( string countryCode );

        /// <summary>
        /// Resolve data. Fills values from a query
        /// </summary>
        /// <param name="zipQuery">The query.</param>
        int ResolveData(IZipQuery zipQuery);

        /// <summary>
        /// Gets the list for field.
        /// </summary>
        /// <param name="focusField">The field type.</param>
        /// <param name="zipQuery">The query to use</param>
        /// <returns>A list of strings from the provider</returns>
        IEnumerable<string> GetList(ZipFieldType focusField, IZipQuery zipQuery);

        /// <summary>
        /// Converts the street so Street with data in Number + supplement + street/number + supplement gets to HouseNumber Street HouseNumberSupplement or
        /// Street HouseNumber if Street is empty.
        /// The method most depend on the Street. Are there some info (Zip?) that dissallow the convertion than don't do it, or if Street is empty do it
        /// </summary>
        /// <param name="zipQuery">The query to convert</param>
        void ConvertStreet(IZipQuery zipQuery);
    }

    /// <summary>
    /// Extended interface for a provider that delivers federal states, streets and result items
    /// </summary>
    public interface IZipProvider2 : IZipProvider
    {

        /// <summary>
        /// Gets the federal states list.
        /// </summary>
        /// <returns>A list of presentable strings</returns>
        IEnumerable<string> GetFederalStatesList();

        /// <summary>
        /// Gets the street list.
        /// </summary>
        /// <param name="zipQuery">The query to pass</param>
        /// <returns>A list of presentable strings</returns>
        IEnumerable<string> GetStreetList(IZipQuery zipQuery);

        /// <summary>
        /// Gets the zip result items. (for short field only)
        /// </summary>
        /// <param name="zipQuery">The query to pass</param>
        /// <returns>A list of presentable strings</returns>
        IEnumerable<IZipResultItem> GetZipResultItems(IZipQuery zipQuery);
    }

    /// <summary>
    /// Interface a provider must implement if SupportedZipFeatures.AsyncCall is supported. If not
    /// the controller should not call an asyc method
    /// </summary>
    public interface IZipProvider2Async
    {
        /// <summary>
        /// Gets the federal state list async.
        /// </summary>
        System.Threading.Tasks.Task<IEnumerable<string>> GetFederalStatesListAsync();

        /// <summary>
        /// Async gets the street lists.
        /// </summary>
        System.Threading.Tasks.Task<IEnumerable<string>> GetStreetListAsync(IZipQuery zipQuery, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Async gets the city and zip result list
        /// </summary>
        System.Threading.Tasks.Task<IEnumerable<IZipResultItem>> GetZipResultItemsAsync(IZipQuery zipQuery, System.Threading.CancellationToken cancellationToken);
    }
}
