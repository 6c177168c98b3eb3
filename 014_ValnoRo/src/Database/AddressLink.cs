/*
 * Maps rows of the ADDRESSLINKS table to XPO objects, each linking a source Address to a
 * destination Address under an AddressLinkName. The two address references and the name reference
 * are indexed foreign-key columns. Their association names must match the collections on the other
 * classes. Audit columns are filled automatically: creator and creation time once, when a new
 * object is constructed in code, and modifier and modification time on every save. Notes is a
 * delayed column that is read only when it is first accessed.
 */
using System;
using ValnoRo;
using DevExpress.Xpo;

namespace ValnoRo.Database {

    [Persistent("ADDRESSLINKS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AddressLink : XPLiteObject {
        private int fID;
        /// <summary>
        /// Key(true) lets XPO generate the ID on insert, so a new link holds 0 until it is saved.
        /// </summary>
        [Key(true)]
        public int ID 
        {
            get { return fID; }
            set { SetPropertyValue("ID", ref fID, value); }
        }

        private ValnoRo.Database.Data.Address fSourceAddress;
        /// <summary>
        /// Stored in ADR_REF1. The association name pairs this reference with the Address
        /// collection of the same name, so renaming only one side breaks the pairing.
        /// </summary>
        [Association("Adress-SourceAdressLinks"), Persistent("ADR_REF1"), Indexed]
        public ValnoRo.Database.Data.Address SourceAddress
        {
            get { return fSourceAddress; }
            set { SetPropertyValue("SourceAddress", ref fSourceAddress, value); }
        }

        private ValnoRo.Database.Data.Address fDestinationAddress;
        [Association("Adress-DestinationAdressLinks"), Persistent("ADR_REF2"), Indexed]
        public ValnoRo.Database.Data.Address DestinationAddress
        {
            get { return fDestinationAddress; }
            set { SetPropertyValue("DestinationAddress", ref fDestinationAddress, value); }
        }

        private AddressLinkName fLinkName;
        /// <summary>
        /// The other end is AddressLinkName.AdressLinks, which is aggregated, so deleting a link
        /// name through XPO also deletes the links that use it.
        /// </summary>
        [Association("AdressLinkName-AdressLinks"), Persistent("GUID_REF"), Indexed]
        public AddressLinkName LinkName
        {
            get { return fLinkName; }
            set { SetPropertyValue("LinkName", ref fLinkName, value); }
        }


        private string fCreatedBy;
        /// <summary>
        /// Size(20) limits the column to 20 characters; ModifiedBy has the same limit.
        /// </summary>
        [Size(20)]
        public string CreatedBy
        {
            get { return fCreatedBy; }
            set { SetPropertyValue("CreatedBy", ref fCreatedBy, value); }
        }

        private DateTime fDateCreate;
        public DateTime DateCreate
        {
            get { return fDateCreate; }
            set { SetPropertyValue("DateCreate", ref fDateCreate, value); }
        }

        private string fModifiedBy;
        [Size(20)]
        public string ModifiedBy
        {
            get { return fModifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref fModifiedBy, value); }
        }

        private DateTime fDateModified;
        public DateTime DateModified
        {
            get { return fDateModified; }
            set { SetPropertyValue("DateModified", ref fDateModified, value); }
        }


        /// <summary>
        /// Delayed: the text is fetched from the database on the first read of the getter, not
        /// together with the row. nvarchar(max) removes the length limit.
        /// </summary>
        [Delayed(true), DbType("nvarchar(max)")]
        public string Notes
        {
            get { return GetDelayedPropertyValue<string>("Notes"); }
            set { SetDelayedPropertyValue<string>("Notes", value); }
        }

        public AddressLink(Session session) : base(session) { }
        /// <summary>
        /// AfterConstruction runs only for objects created in code, not for rows loaded from the
        /// database, so loaded links keep their stored creator and date.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            DateCreate = DateTime.Now;
            this.CreatedBy = GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        }
        /// <summary>
        /// Runs before every save, including the first, so a new link gets a modification stamp as
        /// well as its creation stamp. The user short name is read at save time.
        /// </summary>
        protected override void OnSaving() {
            base.OnSaving();
            DateModified = DateTime.Now;
            this.ModifiedBy = GardatraMain.GardatraStatusInfo.CurrentUserShortName;
        }
    }
}
