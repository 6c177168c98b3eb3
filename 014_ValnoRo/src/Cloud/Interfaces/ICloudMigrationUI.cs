namespace ValnoRo.Cloud.Interfaces
{
    /// <summary>
    /// Interface for the UI implementation of the cloud migration service.
    /// </summary>
    public interface ICloudMigrationUI
    {
        /// <summary>
        /// Shows the cloud migration wizard.
        /// </summary>
        void ShowCloudMigrationWizard();
    }
}
