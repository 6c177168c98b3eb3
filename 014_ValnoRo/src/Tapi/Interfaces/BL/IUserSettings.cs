/*
 * User preferences for the popup window's size, position, effect and corner style. They also cover
 * the contact dialogs for incoming and outgoing calls, call hiding, contact types, call queue
 * timing and address focus, and the interface has its own Save.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using ValnoRo.Tapi.Enums;
	using System;
	using System.Drawing;

	public interface IUserSettings
    {
        string SelectedCallDialogLogicalName { get; set; }

        bool SearchAsk { get; set; }

        Size Size { get; set; }

        Point Position { get; set; }

        bool UseEffect { get; set; }

        PupUpStyle Style { get; set; }
        
        bool ShowOutgoingContactDialog { get; set; }

        bool ShowIncomingContactDialog { get; set; }

        bool ShowDirectOutgoingContactDialog { get; set; }

        bool ShowDirectIncomingContactDialog { get; set; }

        bool HideIncommingCall { get; set; }

        bool HideOutgoingCall { get; set; }

        string OutgoingContactType { get; set; }

        string IncomingContactType { get; set; }

        TimeSpan CallQueueTime { get; set; }

        bool UseCallQueueTime { get; set; }

        AdressFocusStyle AdressFocusStyle { get; set; }

        void Save();
    }
}
