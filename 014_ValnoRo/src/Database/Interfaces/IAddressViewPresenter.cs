/*
 * UI callbacks an address view presenter adds on top of IRecordViewPresenter: yes/no questions,
 * hierarchy and template dialogs, and messages for doublet and hierarchy exceptions. Most members
 * return bool.
 */
namespace ValnoRo.Database.Interfaces
{
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Classes;
    using ValnoRo.Database.Data;
    using ValnoRo.Database.Exceptions;
    using ValnoRo.Database.Events.DataSource;
    using ValnoRo.Database.Schema;
    using ValnoRo.TableTemplates;
    
    public interface IAddressViewPresenter : IRecordViewPresenter
    {
        bool AskCreateHierarchyFamily();

        /// <summary>
        /// Takes HierarchyMode flags and whether the address is new, and hands the dialog's results
        /// back through five out parameters.
        /// </summary>
        bool AskHierarchyDialog(int selectedAddressId, 
                                ValnoRo.Database.Classes.HierarchyMode mode, 
                                string adressDisplayString, 
                                bool isNewAddress,
                                out bool isMainRecord,
                                out string template,
                                out string selectedGroups,
                                out bool isPrivate,
                                out string owner);

        AP_TEMPLATE AskTemplateDialog(TableInfo tableInfo);

        /// <summary>
        /// Reports an id through newId alongside its bool result.
        /// </summary>
        bool CreateHierarchyFamily(int dataSourceId, bool buildHMode, out int newId);

        bool HandleSingleAddresses(int dataSourceId, int addressId, out int newAddressId);

        bool ShowDoubletMessage(GardatraDatabaseDoubletException exception);

        bool ShowHierarchyMessage(GardatraDatabaseHierarchyException exception);

        void ShowUnformattedAdressAssignDialog(string currentSystemClipboardData);

        bool ShowMessageRestoreDeletedAddress();

        bool ShowNoMainAddressExistsWarning();

        bool DuplicateAddressQuestion();

        /// <summary>
        /// Declared as a pair: BeginUpdate, then EndUpdate.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
    }

}
