/*
 * Maps one blocking request to PERSONALDATA_BLOCKING_HISTORY. Each row stores the logical field
 * name and value, when it was created and by whom, and links to an Address and a Contact. The two
 * links are separate XPO associations, "Address-BlockingHistory" and "Contact-BlockingHistory", so
 * each row shows up in the matching collection on those classes. Nothing here requires both
 * references to be set, so a row may point to only one of them.
 */
using ValnoRo.Database.Data;
using DevExpress.Xpo;
using System;

namespace ValnoRo.PersonalData.BusinesObjects
{
    /// <summary>
    /// Speichert alle Sperranfragen aus der Software
    /// </summary>
    [Persistent("PERSONALDATA_BLOCKING_HISTORY")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class PersonalDataBlockingHistory : XPLiteObject
    {
        private int _fId;
        private Address _fCurrentAddress;
        private Contact _fCurrentContact;
        private string _fFieldLogicalName;
        private string _fFieldValue;
        private DateTime _fDateCreated;
        private string _fCreatedBy;

        /// <summary>
        /// Key(true) has the database assign Id on save.
        /// </summary>
        [Key(true)]
        [Persistent("ID")]
        public int Id
        {
            get { return _fId; }
            set { SetPropertyValue("Id", ref _fId, value); }
        }

        [DbType("nvarchar(max)")]
        [Persistent("FIELD_LOGICAL_NAME")]
        public string FieldLogicalName
        {
            get { return _fFieldLogicalName; }
            set { SetPropertyValue("FieldLogicalName", ref _fFieldLogicalName, value); }
        }

        /// <summary>
        /// The column name is written with mixed case as Field_Value; XPO uses it exactly as given.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("Field_Value")]
        public string FieldValue
        {
            get { return _fFieldValue; }
            set { SetPropertyValue("FieldValue", ref _fFieldValue, value); }
        }

        [Persistent("DATE_CREATED")]
        public DateTime DateCreated
        {
            get { return _fDateCreated; }
            set { SetPropertyValue("DateCreated", ref _fDateCreated, value); }
        }

        [DbType("nvarchar(max)")]
        [Persistent("CREATED_BY")]
        public string CreatedBy
        {
            get { return _fCreatedBy; }
            set { SetPropertyValue("CreatedBy", ref _fCreatedBy, value); }
        }

        /// <summary>
        /// Association pairs this reference with a collection on Address under the same name; XPO
        /// needs the names to be identical on both ends.
        /// </summary>
        [Persistent("CURRENT_ADDRESS")]
        [Association("Address-BlockingHistory")]
        public Address CurrentAddress
        {
            get { return _fCurrentAddress; }
            set { SetPropertyValue("CurrentAddress", ref _fCurrentAddress, value); }
        }

        /// <summary>
        /// Same pattern for Contact, under its own association name, so the address and contact
        /// links are tracked independently.
        /// </summary>
        [Persistent("CURRENT_CONTACT")]
        [Association("Contact-BlockingHistory")]
        public Contact CurrentContact
        {
            get { return _fCurrentContact; }
            set { SetPropertyValue("CurrentContact", ref _fCurrentContact, value); }
        }

        /// <summary>
        /// Rows are created and loaded through an XPO Session.
        /// </summary>
        public PersonalDataBlockingHistory(Session session) : base(session) { }
    }
}
