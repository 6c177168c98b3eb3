namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// The kind of code a country is given by
    /// </summary>
    public enum CountryCodeType
    {
        /// <summary>
        /// The kind of code is not known
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Car code for a country
        /// </summary>
        CarCode = 1,

        /// <summary>
        /// Iso-2 code (2 alpha)
        /// </summary>
        Iso2 = 2,

        /// <summary>
        /// Iso-3 code (3 alpha)
        /// </summary>
        Iso3 = 3,

        /// <summary>
        /// Match by the first characters of the name
        /// </summary>
        FirstCharacterMatch = 4
    }
}
