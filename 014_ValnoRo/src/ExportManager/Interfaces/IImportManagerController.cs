 /*
  * Declares what an import controller offers. It lists import formats and finds them by file name
  * or by membership, group flag and name, and it creates new ones. It also runs, verifies and
  * cleans a chosen IImportFormat. RunFormat and VerifyFormat take event handlers as parameters, so
  * the controller can report cancellation, field-size, unique-key, doublet and identity-field
  * events back to the caller while it works.
  */
 using System;
using System.Collections.Generic;
using ValnoRo.Database.Data;
using System.ComponentModel;
using ValnoRo.ExportManager.Events;
using ValnoRo.PersonalData.Classes;
using ValnoRo.ExportManager.Classes;


namespace ValnoRo.ExportManager.Interfaces
{
    public interface IImportManagerController
    {
        IEnumerable<IImportFormat> GetFormats();
        IEnumerable<IImportFormat> GetFormats(string membership, bool isGroup);
        IEnumerable<IImportFormat> GetAllFormats();
        IImportFormat FindFormat(string fileName);
        IImportFormat FindFormat(string membership, bool isGroup, string name);
        IImportFormat CreateNewFormat(string sourceFileName, bool isGroup, string membership, string name);
        IEnumerable<IImportDataProvider> GetDataProviders();

        /// <summary>
        /// The two Func callbacks and shallProtocolPbd are optional. A caller that leaves them out
        /// passes null for both callbacks and true for shallProtocolPbd.
        /// </summary>
        ImportResult RunFormat(IImportFormat importFormat, EventHandler<CancelEventArgs> cancelHandler, EventHandler<FieldSizeEventArgs> fieldSizeEventHandler, EventHandler<FieldUniqueKeyConstraintEventArgs> fieldUniqueKeyConstraintEventHandler, EventHandler<DoubletCheckEventArgs> doubletEventHandler, bool addToQuery, bool additionalDelete, Func<Address, OverwritePreference> overwritePbdFieldsAction = null, Func<OverwritePreference> canInsertBlacklistetAdress = null, bool shallProtocolPbd = true);
        IEnumerable<string> GetTables(IImportFormat importFormat);
        bool VerifyFormat(IImportFormat importFormat, EventHandler<CancelEventArgs> cancelHandler, EventHandler<FieldSizeEventArgs> fieldSizeEventHandler, EventHandler<IdentityFieldsCheckedSourceDataEventArgs> identityFieldsEventHandler, EventHandler<IdentityFieldsCheckedSourceDestinationDoublettsEventArg> identityFieldsSqlWhereEventHandler);
        void Clean(IImportFormat importFormat);
    }
}
