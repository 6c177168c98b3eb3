namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Client settings for Resolve provider and data handling
    /// </summary>
    public class ZipClientSettings
    {
        /// <summary>
        /// Which countries zipCode are provided by the current database
        /// </summary>
        public string DatabaseCountryCode { get; set; }

        /// <summary>
        /// Which countries is the current workstation based on
        /// </summary>
        public string UserCountryCode { get; set; }

        /// <summary>
        /// Is zip resolve disabled ?
        /// </summary>
        public bool ZipResolveNone { get; set; }

        /// <summary>
        /// Only on leave focus resolve ?
        /// </summary>
        public bool ResolveOnlyOnFocusLost { get; set; }

        /// <summary>
        /// Culture name
        /// </summary>
        public string CultureName { get; set; }

        /// <summary>
        /// autom. completes an empty State field with the matching state name to the ZipCode. <seealso cref="ZipCountryMode"/>
        /// </summary>
        public bool AutoFillStateField { get; set; }

        /// <summary>
        /// Automatically updates the country only to new Records in contrast to AutoFillCountry (Does not take into acount, if country is empty or not) <seealso cref="ZipCountryMode"/>
        ///  </summary>
        public bool AutoFillCountryOnNewRecord { get; set; }

        /// <summary>
        /// Countrymode Car/Iso2/Iso3 <seealso cref="ZipCountryMode"/>
        /// </summary>
        public ZipCountryMode CountryMode { get; set; }

        /// <summary>
        /// True means that the zipcode plausibility is needed in every field
        /// </summary>
        public bool CheckOnPlausibility { get; set; }

        /// <summary>
        /// only checks on Zip-Code for plausibility instead of performing a check on the format
        /// </summary>
        public bool PlausibilityJustOnLength { get; set; }

        /// <summary>
        /// Not read anywhere in this class; its effect depends on the callers that check it.
        /// </summary>
        public bool DisableAutomatic { get; set; }

        /// <summary>
        /// Providers to use for current user
        /// </summary>
        public string CurrentSelectedProviderName { get; set; }
    }
}
