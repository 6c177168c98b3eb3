namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Special interface for the internal provider
    /// </summary>
    public interface IZipProviderIntern
    {
        /// <summary>
        /// Determines whether the zip database has been installed
        /// </summary>
        /// <returns>true if true</returns>
        bool IsZipDatabaseInstalled();
    }
}
