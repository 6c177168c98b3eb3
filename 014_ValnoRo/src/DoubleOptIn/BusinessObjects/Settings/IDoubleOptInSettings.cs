using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Design;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.General;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.MobileServer;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings
{
    /// <summary>
    /// Hold the settings for double opt-in
    /// </summary>
    public interface IDoubleOptInSettings
    {
        /// <summary>
        /// Version for which the current settings are valid
        /// </summary>
        int Version { get; }

        /// <summary>
        /// Each settings group is exposed through a get-only property. Callers change the groups'
        /// contents, not the references.
        /// </summary>
        DatabaseSettings Database { get; }

        /// <summary>
        /// General settings group, read-only reference.
        /// </summary>
        GeneralSettings General { get; }

        /// <summary>
        /// Design settings group.
        /// </summary>
        DesignSettings Design { get; }

        /// <summary>
        /// Layout of the form fields.
        /// </summary>
        FormularLayoutSettings FormularLayout { get; }

        /// <summary>
        /// Connection data for the mobile server.
        /// </summary>
        MobileServerSettings MobileServer { get; }

        /// <summary>
        /// Template settings.
        /// </summary>
        TemplateSettings Template { get; }

        /// <summary>
        /// State of the view conversion.
        /// </summary>
        ViewConversionSettings ViewConversion { get; }

        /// <summary>
        /// Returns the fixed db-fieldname for the given fieldType
        /// </summary>
        /// <param name="fieldType"></param>
        /// <returns></returns>
        string GetFixedFieldName(DoubleOptInFieldType fieldType);

        /// <summary>
        /// Converts the loaded settings to the latest version. Only needed if there was an error during reading the settings. (Normal settings conversion is done 
        /// in the datalayer implementation, which has knowledge about the service connection required for reading the settings.
        /// </summary>>
        void ConvertSettings();

        /// <summary>
        /// Serializes the settings into a xml string which might later be read with the DataLayer
        /// </summary>
        /// <returns></returns>
        string SaveToString();
    }
}
