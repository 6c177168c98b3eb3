/*
 * Command kinds for grid controls, numbered from 0; Custom is last, with value 10.
 */
namespace ValnoRo.GridControls.Classes;

public enum GridCommandType
{
    ToggleQuery,
    OpenDocument,
    QueryAddress,
    ToggleSubAddressView,
    ReloadTable,
    GotoRecord,
    RecordDeleted,
    ReloadRecord,
    ReloadSymbols,
    ReloadDataSourceControls,
    Custom
}
