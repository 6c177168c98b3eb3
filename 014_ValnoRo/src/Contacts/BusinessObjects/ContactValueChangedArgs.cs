/*
 * Event data for a changed contact value: contact id, data member, new value and provider id, plus
 * two flags. The four-argument constructor chains to the full one with IgnoreSingleRecord false,
 * and DocumentMode defaults to false, so both flags stay false unless passed. All properties are
 * read-only outside the class.
 */
using System;

namespace ValnoRo.Contacts.BusinessObjects
{
    public class ContactValueChangedArgs : EventArgs
    {
        public ContactValueChangedArgs(int contactId, string dataMember, object newValue, Guid providerIdentifier)
            : this(contactId, dataMember, newValue, providerIdentifier, false)
        {
        }

        public ContactValueChangedArgs(int contactId, string dataMember, object newValue, Guid providerIdentifier, bool ignoreSingleRecord, bool documentMode = false)
        {
            ContactId = contactId;
            DataMember = dataMember;
            NewValue = newValue;
            ProviderIdentifier = providerIdentifier;
            IgnoreSingleRecord = ignoreSingleRecord;
            DocumentMode = documentMode;
        }

        public Guid ProviderIdentifier { get; private set; }

        public int ContactId { get; private set; }

        public string DataMember { get; private set; }

        public object NewValue { get; private set; }

        public bool IgnoreSingleRecord { get; private set; }

        public bool DocumentMode { get; private set; }
    }
}
