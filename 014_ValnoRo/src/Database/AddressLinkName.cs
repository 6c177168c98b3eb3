/*
 * Maps the LINKLIST table of named link types, keyed by a GUID column, to XPO objects that
 * AddressLink rows refer to. Each name owns its links through an aggregated association, and names
 * sort and display by their text.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Database {

    [Persistent("LINKLIST")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AddressLinkName : XPLiteObject, IComparable<AddressLinkName> {
        private Guid fID;
        [Key(true), Persistent("GUID")]
        public Guid ID 
        {
            get { return fID; }
            set { SetPropertyValue("GUID", ref fID, value); }
        }

        private string fName;
        [Size(255), Persistent("TEXT1")]
        public string Name 
        {
            get { return fName; }
            set { SetPropertyValue("Name", ref fName, value); }
        }

        /// <summary>
        /// Aggregated: deleting a name through XPO also deletes every AddressLink in this
        /// collection.
        /// </summary>
        [Association("AdressLinkName-AdressLinks"), Aggregated]
        public XPCollection<AddressLink> AdressLinks
        {
            get { return GetCollection<AddressLink>("AdressLinks"); }
        }

        public AddressLinkName(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        public override string ToString() {
            return Name;
        }

        #region IComparable<AddressLinkName> Members

        /// <summary>
        /// Uses the default culture-sensitive, case-sensitive comparison, so a null Name sorts
        /// before any text. other must not be null.
        /// </summary>
        public int CompareTo(AddressLinkName other) {
            return string.Compare(this.Name, other.Name);
        }

        #endregion
    }
}
