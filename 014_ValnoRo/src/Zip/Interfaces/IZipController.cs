using ValnoRo.Settings.UserControlConfig.Interfaces;
using ValnoRo.Zip.BusinessObjects;
using ValnoRo.Zip.Classes;
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Main Interface of the project Zip
    /// </summary>
    public interface IZipController
    {
        /// <summary>
        /// Initialize the controller project objects
        /// </summary>
        /// <param name="config">A configuration you bring with you if you read one before. If no values is passed
        /// a call of CurrentConfiguration property will create one with the project default values</param>
        /// <param name="presenter">Your PlZPresenter you want to use in the UI methods</param>
        /// <returns>True if init was successfull</returns>
        bool Init(ZipConfiguration config = null, IZipPresenter presenter = null);

        /// <summary>
        /// Logger Interface of the controller
        /// </summary>
        IZipLogger Logger { get; set; }

        #region Configuration

        /// <summary>
        /// The configuration the project uses
        /// </summary>
        ZipConfiguration CurrentConfiguration { get; }

        #endregion

        #region Operation

        /// <summary>
        /// Resolve a country for a countrycode
        /// </summary>
        /// <param name="countryCode">The code to find the country for (Car, 2 or 3 letter code or complete name)</param>
        /// <returns>An ok code in "Known provider country" else an empty string</returns>
        string ResolveCountry(string countryCode);

        /// <summary>
        /// Is a countrycode supported for a specic feature
        /// </summary>
        /// <param name="countryCode">The countrycode</param>
        /// <param name="feature">The feature to look for</param>
        /// <returns>True if the query is successful for the countrycode/feature</returns>
        bool IsSupported(string countryCode, SupportedZipFeatures feature);

        /// <summary>
        /// Determines whether the zip provider for a country supports a specific field
        /// </summary>
        /// <param name="countryCode">The countryCode to ask from</param>
        /// <param name="zipFieldType">The zip field type.</param>
        /// <returns>
        ///   <c>true</c> if the specified zip field type is supported; otherwise, <c>false</c>.
        /// </returns>
        bool IsFieldSupported(string countryCode, ZipFieldType zipFieldType);
        
        /// <summary>
        /// Gets the supported countries for all provider supports
        /// </summary>
        IEnumerable<string> SupportedCountries { get; }

        /// <summary>
        /// Gets the query object for some provider
        /// </summary>
        /// <param name="countryCode">The countrycode for the provider</param>
        /// <returns>A QueryObject for the provider or null</returns>
        IZipQuery GetQueryObject(string countryCode);

        /// <summary>
        /// Asynchoronously get the list for the specific field from a querieobject 
        /// the providers handling depends on specific feature
        /// FillList will be done in the GUI Thread if provider has not async feature 
        /// at all (there are few providers and none of the async is done cause
        /// there is no dB connection if even PLZ providers need that)
        /// </summary>
        /// <param name="zipQuery">The querye object for a provider</param>
        /// <param name="zipFieldType">The field to get the list for</param>
        /// <param name="cancelPreviousQuery">should the last fill loist task shall be stopped</param>
        /// <returns>a Task that fills the query listresults</returns>
        Task<IEnumerable<string>> FillList(IZipQuery zipQuery, ZipFieldType zipFieldType, bool cancelPreviousQuery=true);

        /// <summary>
        /// Resolve data 
        /// </summary>
        /// <param name="zipQuery">The query you want to resolve</param>
        Task<int> ResolveData(IZipQuery zipQuery);

        /// <summary>
        /// Resolves the data by calling the provider ResolveData method
        /// </summary>
        /// <param name="zipQuery">The zip query.</param>
        /// <returns></returns>
        int ResolvePoBoxData(IZipQuery zipQuery);
        
        /// <summary>
        /// Show the zip dialog of the Zip-Project for a query
        /// </summary>
        /// <param name="zipQuery">The query to use</param>
        /// <returns>true if successful</returns>
        bool ShowZipDialog(IZipQuery zipQuery);

        /// <summary>
        /// Add a new street entry to the service
        /// </summary>
        /// <param name="zipQuery">The query to add the new one</param>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns>Zip Result</returns>
        ZipResult AddNewEntry(IZipQuery zipQuery, ZipFieldType fieldType);

        /// <summary>
        /// Checks the new entry.
        /// Checks if there are some alert relations left that would make the new entry trouble
        /// </summary>
        /// <param name="zipQuery">The zip query.</param>
        /// <param name="fieldType">Type of the field.</param>
        /// <returns></returns>
        ZipResult CheckNewEntry(IZipQuery zipQuery, ZipFieldType fieldType);

        /// <summary>
        /// Get the ranges for a pobox number (by replacing POBoxNumber and re query)
        /// </summary>
        /// <param name="zipQuery">zip query</param>
        IEnumerable<string> GetPoBoxRanges(IZipQuery zipQuery);

        /// <summary>
        /// Get the country name for a country code
        /// </summary>
        /// <param name="countryCode">CountryCode</param>
        /// <param name="codeType">Specific code type the code is</param>
        /// <param name="cultureInfo">CultureInfo</param>
        /// <returns>The name of the country if it is defined in the configuration</returns>
        string GetCountryName(string countryCode, CountryCodeType codeType=CountryCodeType.Unknown, CultureInfo cultureInfo=null);

        /// <summary>
        /// Get the country name for a country code
        /// </summary>
        /// <param name="countryCode">CountryCode</param>
        /// <param name="codeType">Specific code type the code is</param>
        /// <returns>The name of the country if it is defined in the configuration</returns>
        string GetIso2Code(string countryCode, CountryCodeType codeType = CountryCodeType.Unknown);

        /// <summary>
        /// Gets all countries.
        /// </summary>
        /// <returns>A list pf all countries</returns>
        IEnumerable<CountryDescriptor> GetAllCountries();

        /// <summary>
        /// Gets the country descriptor.
        /// </summary>
        /// <param name="countryCode">The country code.</param>
        /// <param name="codeType">Type of the country code.</param>
        /// <returns>Country descriptor</returns>
        CountryDescriptor GetCountryDescriptor(string countryCode, CountryCodeType codeType = CountryCodeType.Unknown);

        /// <summary>
        /// Convert a country code to an available Country description
        /// </summary>
        /// <param name="countryCode">CountryCode</param>
        /// <param name="mode">Mode for conversion</param>
        /// <returns>Converted string or empty</returns>
        string ConvertCountryCode( string countryCode, ZipCountryMode mode );
        #endregion

        #region SettingsManager

        /// <summary>
        /// Gets the settings value.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="defautValue">Value of the deaut if no setting is found.</param>
        /// <param name="settingValue">The setting value, only set if the rsults is true;</param>
        /// <returns>False if any error occurs or the setting is not fount</returns>
        bool GetSettingsValue(ZipSettingsScope scope, string settingName, string defautValue,   ref string settingValue);

        /// <summary>
        /// Sets the settings value.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="settingName">Name of the setting.</param>
        /// <param name="settingValue">The setting value.</param>
        /// <returns>False if any error occurs</returns>
        bool SetSettingsValue(ZipSettingsScope scope, string settingName, string settingValue);

        #endregion

        #region ZipEditEntry XPO object

        /// <summary>
        /// Gets all edit entries.
        /// </summary>
        /// <returns>A list of al edit entries regardless to country or user</returns>
        XPCollection<ZipEditEntry> GetAllEditEntries();
        
        /// <summary>
        /// Get edit entries for current user
        /// </summary>
        /// <returns>A list for all entries for the user</returns>
        XPCollection<ZipEditEntry> GetEditEntriesForCurrentUser();

        #endregion

        /// <summary>
        /// Gets the current zip presenter used by the controller. This is set in init, not in list fill, ZD3 can be opened
        /// before querying lists.
        /// </summary>
        IZipPresenter CurrentPresenter { get; }


        /// <summary>
        /// Modifies the entry value in the edit tables and the provider database.
        /// </summary>
        /// <param name="xpoEntry">The xpo entry.</param>
        /// <param name="type">The type.</param>
        /// <returns>Result of operation</returns>
        ZipResult ModifyEntryValue(ZipEditEntry xpoEntry, ZipFieldType type);

        /// <summary>
        /// Deletes the entry.
        /// </summary>
        /// <param name="xpoEntry">The xpo entry.</param>
        /// <param name="type">The type.</param>
        /// <returns>Result of operation</returns>
        ZipResult DeleteEntry(ZipEditEntry xpoEntry, ZipFieldType type);

        /// <summary>
        /// Get the user message for a ZipResult value
        /// </summary>
        /// <param name="result">ZipResult</param>
        /// <returns>a user string</returns>
        string GetEnumResultMessage(ZipResult result);

        /// <summary>
        /// Loads the config from database.
        /// </summary>
        /// <returns>a valid zip configuration (created with defaults if necessary) or null if load wasn't possible</returns>
        ZipConfiguration LoadConfigFromDatabase();
        
        /// <summary>
        /// Saves the config to database.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <returns></returns>
        bool SaveConfigToDatabase(ZipConfiguration config);

        /// <summary>
        /// Gets the userlevel zip country mode. 
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        string GetUserlevelZipCountryMode(ZipCountryMode mode);

        /// <summary>
        /// Gets the big receiver data.
        /// </summary>
        /// <param name="countryCode">The country code to get the big receiver data from.</param>
        /// <returns>
        /// A DataTable with columns "PostCode","PlaceShort", "PlaceExt" or null if not supported
        /// </returns>
        DataTable GetBigReceiverData(string countryCode);

        /// <summary>
        /// Converts a Street with data in Number + supplement + street/number + supplement into HouseNumber Street HouseNumberSupplement or
        /// Street HouseNumber if Street is empty.
        /// There could be other converts regarding to the whole address (all street fields together) so this method converts the whole query.
        /// Supplement is vice versa.
        /// </summary>
        /// <param name="zipQuery">A query with queryvalues set to convert</param>
        void ConvertStreet(IZipQuery zipQuery);
    }

    /// <summary>
    /// An extended IZipController interface
    /// </summary>
    public interface IZipController2 : IZipController
    {
        /// <summary>
        /// Task to get the whole list of pesible states for the country
        /// </summary>
        Task<IEnumerable<string>> GetFederalStatesList(string countryCode);

        /// <summary>
        /// Task to get the whole street list
        /// </summary>
        /// <param name="zipQuery">The query to get the list for</param>
        /// <param name="cancelPreviousQuery">should the last streetlist task shall be stopped</param>
        Task<IEnumerable<string>> GetStreetList(IZipQuery zipQuery, bool cancelPreviousQuery = true);

        /// <summary>
        /// Task to get the result list with ZipResultItems instaed of value list
        /// is is the PLZ list if Zip is resultItem is containing attributes
        /// but if you type in the street it will contain also cities and so on
        /// </summary>
        /// <param name="zipQuery">The query to get the list for</param>
        /// <param name="type">Type of the field.</param>
        /// <param name="cancelPreviousQuery">should the last fill loist task shall be stopped</param>
        /// <returns>the result list items</returns>
        Task<IEnumerable<IZipResultItem>> GetResultItems(IZipQuery zipQuery, ZipFieldType type, bool cancelPreviousQuery = true);
    }
}
