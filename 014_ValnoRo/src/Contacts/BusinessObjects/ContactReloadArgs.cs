/*
 * Event data carrying one contact id, set only by the constructor.
 */
using System;

namespace ValnoRo.Contacts.BusinessObjects
{
    public class ContactReloadArgs : EventArgs
    {
        public ContactReloadArgs(int contactId)
        {
            ContactId = contactId;
        }

        public int ContactId { get; private set; }
    }
}
