/*
 * Exposes a settable reference DataSourceInfo and an event raised when it changes.
 */
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Events;

namespace ValnoRo.GridControls.Interfaces
{
    public interface IGridMultipleRelations
    {
        DataSourceInfo ReferenceSource { get; set; }

        event ReferenceSourceChangeEventHandler ReferenceSourceChanged;
    }
}
