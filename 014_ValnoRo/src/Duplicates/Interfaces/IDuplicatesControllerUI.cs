/*
 * UI for duplicate checking. An alert window is shown for a record with the ids of its duplicates
 * and the record dialog, and it can be hidden, disabled and re-enabled. There is also a details
 * view and the configuration dialog, whose page is looked up by plugin Guid.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Database.Data;
using ValnoRo.TableTemplates.Interfaces;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IDuplicatesControllerUI
    {
        IDuplicatesConfigurationPage GetActiveConfigurationPage(Guid pluginId);

        bool ShowDuplicateDetails(ReadOnlyDynamicClass rod, List<object> recordIds, IRecordDialog dialog);

        void ShowDuplicatesAlertWindow(ReadOnlyDynamicClass rod, List<object> recordIds, IRecordDialog recordDialog);

        void HideDuplicatesAlertWindow();

        void ShowDuplicatesConfiguration();

        void InitAlert();

        void DisableAlertWindow();

        void EnableAlertWindow();
    }
}
