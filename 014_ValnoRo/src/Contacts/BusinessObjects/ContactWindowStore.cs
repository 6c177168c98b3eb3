/*
 * Stores a contact id, its owning form and a data source id. The data source id stays -1 when none
 * is passed.
 */
using System.Windows.Forms;

namespace ValnoRo.Contacts.BusinessObjects
{
    public class ContactWindowStore
    {
        public ContactWindowStore(int contactId, Form owner, int dataSourceId = -1)
        {
            ContactId = contactId;
            Owner = owner;
            DataSourceId = dataSourceId;
        }

        public int ContactId { get; private set; }

        public int DataSourceId { get; private set; }

        public Form Owner { get; private set; }
    }
}
