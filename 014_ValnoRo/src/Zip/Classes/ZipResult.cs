namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// Enumeration of return values of a Method
    /// </summary>
    public enum ZipResult
    {
        /// <summary>
        /// No specific result or not done yet
        /// </summary>
        None,

        /// <summary>
        /// Zip provider wants to set warning about SQLError
        /// </summary>
        SQLError,

        /// <summary>
        /// Add new entry but it already exists in Zip provider database
        /// </summary>
        StreetExisting,

        /// <summary>
        /// There is no zip provider for a country
        /// </summary>
        ProviderNotFound,

        /// <summary>
        /// Some special function is called but the provider doesn't support this call or feature
        /// </summary>
        FeatureNotSupported,

        /// <summary>
        /// All is done with success
        /// </summary>
        Success,

        /// <summary>
        /// Street from alert detail number button is null
        /// </summary>
        StreetValueNull,

        /// <summary>
        /// The providers ZipQuery object is null and wants to have a warning related to it
        /// </summary>
        ZipQueryNull,

        /// <summary>
        /// NotUnique PLZ query explicated
        /// </summary>
        ZipQueryNotUnique,

        /// <summary>
        /// Delivery of incorrect alert link to Zip
        /// </summary>
        AlortLinkIncorrect,

        /// <summary>
        /// Add new street and city but it already exist in own street table
        /// </summary>
        OwnStreetExisting,
    }
}
