/*
 * Links an opportunity to an address under a given assignment, one row per link. Besides the three
 * association references, it offers two helpers. AddressId reads or sets the address by its
 * integer key within the same session. AddressDisplayString formats the address for the sales
 * projects scope.
 */
using ValnoRo.Database.Data;
using ValnoRo.Opportunity;
using ValnoRo.Opportunity.Types;
using DevExpress.Xpo;
using System;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_ADDRESS_LINK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class OpportunityAddressLink : XPLiteObject
    {
        private Guid _oid;

        private ValnoRo.Database.Data.Address _addressInfo;

        private Opportunity _opportunity;

        private Assignment _assignment;

        [Key(true),
        Persistent("PK_ADDRESS_LINK")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        [Persistent("ADDRESS_ID")]
        [Association("Link-Address")]
        public ValnoRo.Database.Data.Address AddressInfo
        {
            get
            {
                return _addressInfo;
            }
            set
            {
                // The change notification uses the property name, so
                // listeners bound to "AddressInfo" are told of this change.
                SetPropertyValue<ValnoRo.Database.Data.Address>("AddressInfo", ref _addressInfo, value);
            }
        }

        [Persistent("OPPORTINUTY_FK")]
        [Association("Opportunity-AdressLinks")]
        public Opportunity Opportunity
        {
            get { return _opportunity; }
            set { SetPropertyValue<Opportunity>("Opportunity", ref _opportunity, value); }
        }

        [Persistent("ASSIGNMENTS_FK")]
        [Association("AdressLink-Assignment")]
        public Assignment Assignment
        {
            get { return _assignment; }
            set { SetPropertyValue<Assignment>("Assignment", ref _assignment, value); }
        }

        public OpportunityAddressLink(Session session) : base(session) { }

        /// <summary>
        /// Alias that goes through the Assignment setter, so change notification and association
        /// updates are raised under the name "Assignment", not "AssignmentType".
        /// </summary>
        public Assignment AssignmentType
        {
            get { return this.Assignment; }
            set { this.Assignment = value; }
        }

        [NonPersistent, MemberDesignTimeVisibility(false)]
        public int AddressId
        {
            // Yields 0 when no address is linked.
            get { return AddressInfo != null ? AddressInfo.ID : 0; }
            // Looks the address up in this link's own session; if no address has that key, the
            // lookup returns null and the link's address is cleared.
            set { AddressInfo = this.Session.GetObjectByKey<ValnoRo.Database.Data.Address>(value); }
        }

        [MemberDesignTimeVisibility(false)]
        public string AddressDisplayString
        {
            // Read-only, so not stored; gives an empty string rather than null when no address is
            // set.
            get { return AddressInfo != null ? AddressInfo.GetDisplayNameForScope(Database.BusinessObjects.Schema.DisplayFormatScope.SalesProjects, true) : string.Empty; }
        }
    }
}
