/*
 * Event kinds passed with an APEventSource to IAPEventManager listeners and to IAPEvent.OnEvent.
 */
namespace ValnoRo.APServices.Types
{
	public enum APEventType
	{
        NewData         = 0,
        DeleteData      = 1,
        UpdateData      = 2,
        Opening         = 3,
        Opened          = 4,
        Closing         = 5,
        Closed          = 6,
        DragDrop        = 7,
        FocusChange     = 8
	}
}
