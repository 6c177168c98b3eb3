/*
 * Persists one text description of a product in one language, joined to its product through the
 * "Product-ProductDescriptions" association. ToString shows the description text itself.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    [Persistent("AP_OM_PRODUCT_DESCRIPTION")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class ProductDescription : XPLiteObject
    {
        private Guid _oid;

        private Product _Product;

        private string _Language;

        private string _Description;

        public override string ToString()
        {
            // Returns null when no description has been set.
            return Description;
        }

        [Key(true),
        Persistent("PK_PRODUCT_DESCRIPTION")]
        public Guid Oid
        {
            get { return _oid; }
            set { SetPropertyValue("Oid", ref _oid, value); }
        }

        [Persistent("PRODUCT_FK")]
        [Association("Product-ProductDescriptions")]
        public Product Product
        {
            get { return _Product; }
            set
            {
                SetPropertyValue<Product>("Product", ref _Product, value);
            }
        }

        /// <summary>
        /// The column is named Language, in the same case as the property, unlike the upper-case
        /// names used for the other columns.
        /// </summary>
        [Size(255), Persistent("Language")]
        public string Language
        {
            get { return _Language; }
            set { SetPropertyValue("Language", ref _Language, value); }
        }

        /// <summary>
        /// Mapped as nvarchar(max), so unlike Language the text has no 255-character limit.
        /// </summary>
        [Persistent("DESCRIPTION"), DbType("nvarchar(max)")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        public ProductDescription(DevExpress.Xpo.Session session)
            : base(session)
        {
        }
    }
}
