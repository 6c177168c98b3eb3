/*
 * Persists a named, ordered lead source and the opportunities that refer to it. IsInUse reports
 * whether any opportunity is linked. Deleting a lead source detaches its opportunities instead of
 * deleting them, so they remain with no lead source.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_LEAD_SOURCE")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class LeadSource : XPLiteObject
    {
        private Guid _oid;

        private string _name;

        private int _ordinal;

        public LeadSource(Session session) : base(session) { }

        [Key(true), Persistent("LEAD_SOURCE_PK")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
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

        [Association("LeadSource-Opportunites")]
        public XPCollection<Opportunity> Opportunities
        {
            get
            {
                return GetCollection<Opportunity>("Opportunities");
            }
        }

        [MemberDesignTimeVisibility(false)]
        [NonPersistent]
        public Guid LeadSourceId
        {
            get { return Oid; }
        }

        [MemberDesignTimeVisibility(false)]
        [NonPersistent]
        public bool IsInUse
        {
            // Reading Count loads the associated collection, so this check can query the database
            // on first use.
            get { return Opportunities.Count > 0; }
        }

        public override string ToString()
        {
            return Name;
        }

        protected override void OnDeleting()
        {
            // Each pass relies on clearing the reference taking that opportunity out of this
            // collection; if it stayed, Count would never reach zero.
            while (Opportunities.Count > 0)
            {
                Opportunities[0].LeadSource = null;
            }
            base.OnDeleting();
        }

    }
}
