/*
 * Persists a named unit of quantity that product links refer to. Deleting a unit detaches its
 * product links instead of deleting them. IsInUse tells whether any link still refers to the unit.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_UNIT_QUANTITY")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class UnitOfQuantity : XPLiteObject
    {
        /// <summary>
        /// Public, fixed Guid value; nothing in this class reads it.
        /// </summary>
        public static Guid DefaultUnitOfQuantityGuid = new Guid("A30D7783-50F6-41B9-8D00-5E1D2373EBF1");
        private Guid _oid;

        private string _name;

        public override string ToString()
        {
            return Name;
        }

        protected override void OnDeleting()
        {
            // Ends only if clearing each link's UnitOfQuantity removes that link from this
            // collection; otherwise Count would stay above zero.
            while (ProductLinks.Count > 0)
            {
                ProductLinks[0].UnitOfQuantity = null;
            }
            base.OnDeleting();
        }

        [Key(true),
        Persistent("UOQ_PK")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        [Size(50), Persistent("UOQ_NAME")]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue("Name", ref _name, value); }
        }

        [Association("UoQ-ProductLinks")]
        public XPCollection<ProductLink> ProductLinks
        {
            get { return GetCollection<ProductLink>("ProductLinks"); }
        }

        [NonPersistent]
        public bool IsInUse
        {
            get { return (ProductLinks.Count) > 0; }
        }

        public UnitOfQuantity(DevExpress.Xpo.Session session) : base(session) { }
    }
}
