/*
 * Identifies where an event came from; IAPEvent.OnEvent, the event manager and the drag-drop
 * manager all receive it alongside the event.
 */
namespace ValnoRo.APServices.Types
{
    public enum APEventSource
    {
        System			= 0,
        Module			= 1,
        AddressesTable	= 2,
        ContactsTable		= 3,
        AdditionalTable	= 4,
        DocumentsTable	= 5,
        SubTable			= 6,
        AddressLinks		= 7,
        ImageTable		= 8,
        Documents			= 9,
        GenericTable      = 10,
        GardatraTm           = 11,
        Messaging         = 12,
        UserInterface     = 13
    }
}
