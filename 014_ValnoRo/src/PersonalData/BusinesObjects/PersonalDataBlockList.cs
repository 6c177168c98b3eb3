/*
 * Maps a block-list header to PERSONALDATA_DATABLOCKLIST, with audit stamps for creation and
 * modification. Its entries are PersonalDataBlockListItem rows reached through the aggregated
 * "BlockListItems" association, so they are saved and deleted with the header. ToString joins the
 * entry values into one comma-separated line.
 */
using DevExpress.Xpo;
using System;
namespace ValnoRo.PersonalData.BusinesObjects
{
    [Persistent("PERSONALDATA_DATABLOCKLIST")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class PersonalDataBlockList : XPLiteObject
    {
        #region Konstruktoren
        public PersonalDataBlockList(Session session) : base(session)
        {
        }
        #endregion

        #region Felder

        private int _id;
        private string _createdBy;
        private DateTime _dateCreate;
        private string _modifiedBy;
        private DateTime _dateModified;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// With Persistent given no name, XPO uses the property name ID as the column name;
        /// Key(true) has the database generate the value.
        /// </summary>
        [Key(true)]
        [Persistent]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }


        [Persistent("CREATEDBY")]
        public string CreatedBy
        {
            get { return _createdBy; }
            set { SetPropertyValue("CreatedBy", ref _createdBy, value); }
        }

        [Persistent("DATECREATE")]
        public DateTime DateCreate
        {
            get { return _dateCreate; }
            set { SetPropertyValue("DateCreate", ref _dateCreate, value); }
        }

        [Size(50)]
        [Persistent("MODIFIEDBY")]
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
        }

        [Persistent("DATEMODIFIED")]
        public DateTime DateModified
        {
            get { return _dateModified; }
            set { SetPropertyValue("DateModified", ref _dateModified, value); }
        }


        /// <summary>
        /// Aggregated makes the items part of this object, so deleting the list deletes its items
        /// too.
        /// </summary>
        [Association("BlockListItems")]
        [Aggregated]
        public XPCollection<PersonalDataBlockListItem> Items =>
            GetCollection<PersonalDataBlockListItem>("Items");

        #endregion

        public override string ToString()
        {
            string output = "";
            // Enumerating Items loads the collection from the session on first access.
            foreach (PersonalDataBlockListItem item in Items)
            {
                // Null values add nothing but still leave a separator, so items "a", null, "b"
                // give "a, , b, ".
                output += item.Value + ", ";
            }

            // With at least one item the text contains a comma and is never whitespace, so this
            // check only skips the trim when Items is empty.
            if (!string.IsNullOrWhiteSpace(output))
            {
                // Cuts off the trailing ", " left by the loop; for "a, b, " this yields "a, b".
                output = output.Remove(output.Length - 2, 2);
            }

            return output;
        }
    }
}
