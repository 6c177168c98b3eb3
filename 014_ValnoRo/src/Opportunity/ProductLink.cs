/*
 * Persists one product line of an opportunity through XPO in table AP_OM_OPPORTUNITY_PRODUCT. A
 * line references its opportunity, product and unit of quantity and stores ordering, name,
 * quantity, unit price, percentage discount, description, an alternative flag and an image path.
 * Each persistent property has an uppercase non-persistent twin named after its column that reads
 * and writes through it. Two getters load the image at ImagePath from disk, one at full size and
 * one as a thumbnail within 128 by 128, and each caches its result until the path changes.
 */
using System;
using DevExpress.Data.Helpers;
using DevExpress.Xpo;

namespace ValnoRo.Opportunity
{
    using ValnoRo.Database.Data;
    using ValnoRo.Database.BusinessObjects.Schema;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using DevExpress.Xpo.Helpers;

    /// <summary>
    /// Zuordnung Produkt zu einer Opportunity
    /// </summary>
    [Persistent("AP_OM_OPPORTUNITY_PRODUCT")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class ProductLink : DynamicClass
    {
        /// <summary>
        /// Key(true) lets XPO generate the Guid for new objects, so callers need not assign one.
        /// </summary>
        private Guid _oid;
        /// <summary>
        /// Guid, Primärschlüssel
        /// </summary>
        [Key(true)]
        [Persistent("PK_OPPORTUNITY_PRODUCT")]
        public Guid Oid
        {
            get
            {
                return _oid;
            }
            set
            {
                // SetPropertyValue stores the value and raises XPO's change notification, which
                // marks the object as modified for the next save.
                SetPropertyValue("Oid", ref _oid, value);
            }
        }

        /// <summary>
        /// Guid, Primärschlüssel
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public Guid PK_OPPORTUNITY_PRODUCT
        {
            // Alias for Oid under its column name. Setting it goes through Oid, so it gets the
            // same change tracking.
            get { return Oid; }
            set { Oid = value; }
        }

        private Opportunity _opportunity;
        /// <summary>
        /// FK Opportunity
        /// </summary>
        [Association("Opportunity-Products")]
        [Persistent("OPPORTINUTY_FK")]
        [Indexed]
        public Opportunity Opportunity
        {
            get
            {
                return _opportunity;
            }
            set
            {
                SetPropertyValue("Opportunity", ref _opportunity, value);
            }
        }

        /// <summary>
        /// FK Opportunity
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public Opportunity OPPORTINUTY_FK
        {
            get { return Opportunity; }
            set { Opportunity = value; }
        }

        private Product _product;
        /// <summary>
        /// FK Product
        /// </summary>
        [Association("ProductLink-Product")]
        [Persistent("PRODUCT_FK")]
        public Product Product
        {
            get
            {
                return _product;
            }
            set
            {
                SetPropertyValue("Product", ref _product, value);
            }
        }

        /// <summary>
        /// FK Product
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public Product PRODUCT_FK
        {
            get { return Product; }
            set { Product = value; }
        }

        /// <summary>
        /// Can be null in storage; OnLoaded replaces null with the default unit after loading.
        /// </summary>
        private UnitOfQuantity _uoq;

        /// <summary>
        /// FK UnitOfQuantity
        /// </summary>
        [Association("UoQ-ProductLinks")]
        [Persistent("UOQ_FK")]
        public UnitOfQuantity UnitOfQuantity
        {
            get
            {
                return _uoq;
            }
            set
            {
                SetPropertyValue("UnitOfQuantity", ref _uoq, value);
            }
        }

        /// <summary>
        /// FK UnitOfQuantity
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public UnitOfQuantity UOQ_FK
        {
            get { return UnitOfQuantity; }
            set { UnitOfQuantity = value; }
        }

        private int _ordinal;
        /// <summary>
        /// Reihenfolge
        /// </summary>
        [Persistent("ORIDINAL")]
        public int Ordinal
        {
            get
            {
                return _ordinal;
            }
            set
            {
                SetPropertyValue("Ordinal", ref _ordinal, value);
            }
        }

        /// <summary>
        /// Reihenfolge
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public int ORIDINAL
        {
            get { return Ordinal; }
            set { Ordinal = value; }
        }

        private string _name;
        /// <summary>
        /// Name
        /// </summary>
        [Persistent("NAME")]
        [Size(255)]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue("Name", ref _name, value);
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public string NAME
        {
            get { return Name; }
            set { Name = value; }
        }

        private decimal _quantity;
        /// <summary>
        /// Anzahl
        /// </summary>
        [Persistent("QUANTITY")]
        public decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                SetPropertyValue("Quantity", ref _quantity, value);
            }
        }

        /// <summary>
        /// Anzahl
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public decimal QUANTITY
        {
            get { return Quantity; }
            set { Quantity = value; }
        }

        private decimal _unitPrice;
        /// <summary>
        /// Stückpreis
        /// </summary>
        [Persistent("UNITPRICE")]
        public decimal UnitPrice
        {
            get
            {
                return _unitPrice;
            }
            set
            {
                SetPropertyValue("UnitPrice", ref _unitPrice, value);
            }
        }

        /// <summary>
        /// Stückpreis
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public decimal UNITPRICE
        {
            get { return UnitPrice; }
            set { UnitPrice = value; }
        }

        private decimal _discount;
        /// <summary>
        /// Rabatt
        /// </summary>
        [Persistent("DISCOUNT")]
        public decimal Discount
        {
            get
            {
                return _discount;
            }
            set
            {
                SetPropertyValue("Discount", ref _discount, value);
            }
        }

        /// <summary>
        /// Rabatt
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public decimal DISCOUNT
        {
            get { return Discount; }
            set { Discount = value; }
        }

        /// <summary>
        /// Stored as nvarchar(max), so unlike Name it has no 255-character limit.
        /// </summary>
        private string _Description;
        /// <summary>
        /// Beschreibung
        /// </summary>
        [Persistent("DESCRIPTION")]
        [DbType("nvarchar(max)")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue("Description", ref _Description, value);
            }
        }

        /// <summary>
        /// Beschreibung
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public string DESCRIPTION
        {
            get { return Description; }
            set { Description = value; }
        }

        private bool _alternative;

        [Persistent("ALTERNATIVE")]
        public bool Alternative
        {
            get
            {
                return _alternative;
            }
            set
            {
                SetPropertyValue("Alternative", ref _alternative, value);
            }
        }

        /// <summary>
        /// Alternative
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public bool ALTERNATIVE
        {
            get { return Alternative; }
            set { Alternative = value; }
        }
        /// <summary>
        /// Only the path is persisted. ImageStream and PreviewImageStream read the file on demand.
        /// </summary>
        private string _ImagePath;

        /// <summary>
        /// The file path to image
        /// </summary>
        [Persistent("IMAGE_PATH")]
        [Size(255)]
        public string ImagePath
        {
            get { return _ImagePath; }
            set { SetPropertyValue("ImagePath", ref _ImagePath, value); }
        }
        
        /// <summary>
        /// The file path to image
        /// </summary>
        [NonPersistent]
        [MemberDesignTimeVisibility(false)]
        public string IMAGE_PATH
        {
            get { return ImagePath; }
            set { ImagePath = value; }
        }

        /// <summary>
        /// _CurrentStreamData is the path _Image was last loaded for; comparing it with _ImagePath
        /// decides whether ImageStream can return the cached image.
        /// </summary>
        string _CurrentStreamData;
        Image _Image;
        
        /// <summary>
        /// Load the image from configured path in IMAGE_PATH Field 
        /// </summary>
        [NonPersistent]
        public Image ImageStream
        {
            // The comparison ignores case, so a path changed only in case keeps the cached image.
            // Both fields start null and compare equal, so with no path set the getter returns
            // null without touching the disk.
            get
            {
                // Return cached image if the path is unchanged
                if (string.Compare(_CurrentStreamData, _ImagePath, true) == 0)
                    return _Image;
                // The path is recorded before loading, so a missing or unreadable file is not
                // retried on every read; the null result stays cached until the path changes.
                _CurrentStreamData = _ImagePath;
                // Create new image from file
                try
                {
                    // A missing file gives null, and any exception from Image.FromFile, such as a
                    // file that is not a valid image, is caught and also gives null.
                    if (File.Exists(ImagePath))
                        _Image = Image.FromFile(_ImagePath);
                    else
                        _Image = null;
                }
                catch
                {
                    _Image = null;
                }

                return _Image;
            }
        }

        //Preview image
        string _CurrentPreviewStreamData;
        /// <summary>
        /// The thumbnail is cached under its own path field, separately from the full image, so
        /// each getter loads only what it needs.
        /// </summary>
        Image _PreviewImage;

        /// <summary>
        /// Load the image from configured path in IMAGE_PATH Field and returns a 128x128 thumbnail Image 
        /// </summary>
        [NonPersistent]
        public Image PreviewImageStream
        {
            // This comparison is case-sensitive under the invariant culture, so a path that
            // differs only in case reloads the thumbnail.
            get
            {
                // Return cached image if the path is unchanged
                if (string.Compare(_CurrentPreviewStreamData, _ImagePath, System.StringComparison.InvariantCulture) == 0)
                    return _PreviewImage;
                _CurrentPreviewStreamData = _ImagePath;

                // Create new image from file
                try
                {
                    if (File.Exists(ImagePath))
                    {
                        // The full image is disposed as soon as the thumbnail exists, so only the
                        // small copy stays in memory and the file handle is released.
                        using (var fullImage = Image.FromFile(_ImagePath))
                            _PreviewImage = CreateThumbnailImage(fullImage, new Size(128, 128));
                    }
                    else
                        _PreviewImage = null;
                }
                catch
                {
                    _PreviewImage = null;
                }

                return _PreviewImage;
            }
        }

        /// <summary>
        /// Scales by the smaller of the width and height ratios so the result fits inside size.
        /// Example: a 400x200 image with size 128x128 gives ratios 0.32 and 0.64, picks 0.32 and
        /// yields 128x64. The casts truncate any fraction.
        /// </summary>
        private Image CreateThumbnailImage(Image image, Size size, bool preserveAspectRatio = true)
        {
            int newWidth;
            int newHeight;
            if (preserveAspectRatio)
            {
                var originalWidth = image.Width;
                var originalHeight = image.Height;
                var percentWidth = (float)size.Width / (float)originalWidth;
                var percentHeight = (float)size.Height / (float)originalHeight;
                // Taking the larger ratio would push the other side past its bound.
                var percent = percentHeight < percentWidth ? percentHeight : percentWidth;
                newWidth = (int)(originalWidth * percent);
                newHeight = (int)(originalHeight * percent);
            }
            else
            {
                newWidth = size.Width;
                newHeight = size.Height;
            }

            // GetThumbnailImage requires an abort callback and a data pointer; a callback
            // returning false and IntPtr.Zero fill these without being used.
            return image.GetThumbnailImage(newWidth, newHeight,
                () => false, IntPtr.Zero);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="session"></param>
        public ProductLink(Session session) : base(session)
        {
            // Sets the DynamicClass ignore option to CounterFields on every ProductLink
            // constructed from a session.
            IgnoreOptions = Database.BusinessObjects.Schema.IgnoreDynamicClassOptions.CounterFields;
        }

        /// <summary>
        /// Initialisierung
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Rows whose unit reference is empty get the unit stored under
            // UnitOfQuantity.DefaultUnitOfQuantityGuid, or stay null if no such object exists. The
            // field is written directly, so this does not go through SetPropertyValue.
            if (_uoq == null)
            {
                _uoq = Session.GetObjectByKey<UnitOfQuantity>(UnitOfQuantity.DefaultUnitOfQuantityGuid);
            }
        }

        /// <summary>
        /// Preis-Summe
        /// </summary>
        public decimal Summary
        {
            // Discount is a percentage. Example: 3 units at 50 with Discount 10 gives 3 * 50 * (1
            // - 0.1) = 135. The value is computed on every read.
            get { return Quantity * UnitPrice * (decimal.One - Discount / 100); }
        }
    }
}
