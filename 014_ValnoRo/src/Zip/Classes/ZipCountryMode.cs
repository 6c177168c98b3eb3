namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Defines the behaviour of the convertion from CountryCode to displayname for the user
    /// </summary>
    public enum ZipCountryMode
    {
        /// <summary>
        /// Default is the countrys name in current language
        /// </summary>
        Default,
        
        /// <summary>
        /// Iso-2 is the country codes of 2 alpha values
        /// </summary>
        Iso2,

        /// <summary>
        /// Iso-3 code (3 alpha)
        /// </summary>
        Iso3,

        /// <summary>
        /// Car code for a country (like D = Germany)
        /// </summary>
        CarCode
    }
}
