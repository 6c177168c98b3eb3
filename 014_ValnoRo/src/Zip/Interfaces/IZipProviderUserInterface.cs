namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Interface a zip provider must implement if it shows its own dialog. The controller will call
    /// the ZipDialog from the UI en you have to show your own ZIp dialog here
    /// </summary>
    public interface IZipProviderUserInterface
    {
        /// <summary>
        /// Shows the zip project dialog.
        /// </summary>
        /// <param name="zipQuery">The zip query.</param>
        /// <returns>false if something went wrong</returns>
        bool ShowDialog(IZipQuery zipQuery);
    }
}
