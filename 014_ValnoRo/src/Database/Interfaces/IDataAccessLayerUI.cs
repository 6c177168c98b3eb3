/*
 * Dialogs and messages the data access layer asks the UI to show.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Data;

    public interface IDataAccessLayerUI
    {
        void ShowSaveAsTemplateDialog();

        void ShowDatabaseCreationWizzard();

        void CreateNewAdlDialog(string servername, string user, bool createAdl);

        void ShowInactiveRecordConfigurationDialog();

        /// <summary>
        /// record defaults to null, and scope is an InactiveScope value.
        /// </summary>
        bool ShowInactiveRecordMessage(string tableLogicalName, InactiveScope scope, ReadOnlyDynamicClass record = null);

        /// <summary>
        /// initialSearchValue defaults to null when omitted.
        /// </summary>
        void ShowEditFindF4Dlg(string initialSearchValue = null);
    }
}
