/*
 * Coordinates open contact windows and change notifications. Windows are registered, unregistered
 * by their owning form and looked up by contact id. Callers raise value-changed, reload and
 * layout-reload events through the Notify methods, and notification can be turned off as a whole
 * or per provider.
 */
namespace ValnoRo.Contacts
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using ValnoRo.Contacts.BusinessObjects;

    public interface IContactController
    {
        /// <summary>
        /// Adds the contact to a query that is used by the generic address query
        /// </summary>
        /// <param name="contactId">The contact ID.</param>
        /// <param name="superId">The super ID.</param>
        void AddContactToAddressQuery(int contactId, int superId);

        IEnumerable<ContactWindowStore> ContactWindows { get; }

        bool IsContactWindowOpen(int contactId);

        event EventHandler<ContactValueChangedArgs> ContactValueChanged;

        event EventHandler<ListChangedEventArgs> CurrentContactChanged;

        void RegisterContactWindow(ContactWindowStore contactWindow);

        /// <summary>
        /// Removal goes by the owning Form, not by the ContactWindowStore that was passed to
        /// RegisterContactWindow.
        /// </summary>
        void UnregisterContactWindow(System.Windows.Forms.Form owner);

        ContactWindowStore GetContactWindow(int contactId);

        void NotifyContactValueChanged(ContactValueChangedArgs args);

        /// <summary>
        /// Takes a provider Guid and a flag, so change events from one source can be muted and
        /// later restored.
        /// </summary>
        void IgnoreChangingEventsFromProvider(Guid providerIdentifier, bool ignore);

        bool IsContactChanged(int contactId);

        event EventHandler<ContactReloadArgs> ReloadContact;

        /// <summary>
        /// The three overloads differ only in their trailing flags; the shorter ones leave
        /// alwaysReload and reloadContact to the implementation.
        /// </summary>
        void NotifyReloadContacts(object sender, int contactId, bool alwaysReload, bool reloadContact);

        void NotifyReloadContacts(object sender, int contactId, bool alwaysReload);

        void NotifyReloadContacts(object sender, int contactId);

        event EventHandler<EventArgs> ReloadLayout;

        void NotifyReloadLayout();

        void NotifiyDocumentChanged(int contactId, object value, string datamember = null);

        void EnableNotifyEvents(bool enable);
        void BringToFront(int recordId);
    }
}
