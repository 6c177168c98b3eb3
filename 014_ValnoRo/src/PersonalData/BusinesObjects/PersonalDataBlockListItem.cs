/*
 * Maps one field/value pair of a block list to PERSONALDATA_DATABLOCKLISTITEM. Each item belongs
 * to a PersonalDataBlockList through Person, the many side of the aggregated "BlockListItems"
 * association. The header's ToString reads Value.
 */
using DevExpress.Xpo;
namespace ValnoRo.PersonalData.BusinesObjects
{
    [Persistent("PERSONALDATA_DATABLOCKLISTITEM")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class PersonalDataBlockListItem : XPLiteObject
    {
        #region Konstruktoren
        public PersonalDataBlockListItem(Session session) : base(session)
        {
        }
        #endregion

        #region Felder

        private int _id;
        private string _field;
        private PersonalDataBlockList _person;
        private string _value;

        #endregion

        #region Eigenschaften

        [Key(true)]
        [Persistent]
        public int ID
        {
            get { return _id; }
            set { SetPropertyValue("ID", ref _id, value); }
        }

        /// <summary>
        /// nvarchar(max) allows values of any length, while Field has no Size attribute and so gets
        /// XPO's default string length.
        /// </summary>
        [DbType("nvarchar(max)")]
        [Persistent("VALUE")]
        public string Value
        {
            get { return _value; }
            set { SetPropertyValue("Value", ref _value, value); }
        }

        [Persistent("FIELD")]
        public string Field
        {
            get { return _field; }
            set { SetPropertyValue("Field", ref _field, value); }
        }

        /// <summary>
        /// Setting Person adds the item to that list's Items; the association name must match the
        /// header's.
        /// </summary>
        [Persistent("PERSON")]
        [Association("BlockListItems")]
        public PersonalDataBlockList Person
        {
            get { return _person; }
            set { SetPropertyValue("Person", ref _person, value); }
        }



        #endregion
    }
}
