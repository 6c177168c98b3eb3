/*
 * Persists a named, ordered assignment record through XPO and owns the address links that point to
 * it through the "AdressLink-Assignment" association. Deleting an assignment first deletes every
 * linked address link, then lets the base class delete the record itself.
 */
using System;

using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_ASSIGNMENTS")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class Assignment : XPLiteObject
    {
        private Guid _oid;

        private string _name;

        private int _ordinal;

        public override string ToString()
        {
            return Name;
        }

        protected override void OnDeleting()
        {
            // Deletes the links before the base call so no link is left referring to an assignment
            // row that is gone.
            this.Session.Delete(this.AddressLinks);
            base.OnDeleting();
        }

        [Key(true),
        Persistent("ASSIGNMENTS_PK")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        /// <summary>
        /// Read-only alias of Oid; since it has no setter, XPO does not map it to a column.
        /// </summary>
        public Guid AssignmentId
        {
            get { return Oid; }
        }

        [Size(50), Persistent("NAME")]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        [Persistent("ORDINAL")]
        public int Ordinal
        {
            get { return _ordinal; }
            set { SetPropertyValue<int>("Ordinal", ref _ordinal, value); }
        }

        public Assignment(DevExpress.Xpo.Session session) : base(session) { }

        [Association("AdressLink-Assignment")]
        public XPCollection<OpportunityAddressLink> AddressLinks
        {
            get
            {
                return GetCollection<OpportunityAddressLink>("AddressLinks");
            }
        }
    }
}
