/*
 * Persists an input-mask template as an XPO object in the AP_INPUTMASK table, with each scalar
 * column backed by a private field and written through SetPropertyValue so XPO sees the change.
 * The two binary columns, Value and Thumbnail, are delayed and sit in separate groups. Neither is
 * read from the database until its property is first accessed, and reading one does not fetch the
 * other. Value passes through the nested MaskValueConverter, which GZip-compresses it on the way
 * to the database and decompresses it on the way back. UsedFields holds a comma-separated list
 * that GetUsedFieldList splits on demand.
 */
using ValnoRo.Database.BusinessObjects.Schema;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.Xpo.Metadata;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Business Model eines Template-Masken Elements.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    [Persistent("AP_INPUTMASK")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AP_INPUTMASK : XPLiteObject
    {
        #region Felder

        /// <summary>
        /// Backing fields for the persisted scalar properties. Change them only through the
        /// properties so XPO records the modification.
        /// </summary>
        private Guid fID;
        private string fName;
        private string fDescription;
        private string fCreator;
        private DateTime fCreateDate;
        private DateTime fLastChange;
        private int fTableID;
        private TemplateActiveMode fActiveMode;
        private int fDialogHeight;
        private int fDialogWidth;
        private string sUsedFields;
        private string sEMOptions;

        #endregion

        /// <summary>
        /// With Key(true), XPO generates the Guid key itself when a new object is saved, so callers
        /// need not assign ID.
        /// </summary>
        [Key(true)] public Guid ID
        {
            get => fID;
            set => SetPropertyValue<Guid>("ID", ref fID, value);
        }

        public string Name
        {
            get => fName;
            set => SetPropertyValue<string>("Name", ref fName, value);
        }

        public string Description
        {
            get => fDescription;
            set => SetPropertyValue<string>("Description", ref fDescription, value);
        }

        /// <summary>
        /// The column holds the compressed bytes produced by MaskValueConverter, while the property
        /// exposes the uncompressed mask data.
        /// </summary>
        [DbType("image")]
        [ValueConverter(typeof(MaskValueConverter))]
        [Delayed(null, "Gruppe1")]
        public byte[] Value
        {
            get => GetDelayedPropertyValue<byte[]>("Value");
            set => SetDelayedPropertyValue<byte[]>("Value", value);
        }

        public string Creator
        {
            get => fCreator;
            set => SetPropertyValue<string>("Creator", ref fCreator, value);
        }

        public DateTime CreateDate
        {
            get => fCreateDate;
            set => SetPropertyValue<DateTime>("CreateDate", ref fCreateDate, value);
        }

        public DateTime LastChange
        {
            get => fLastChange;
            set => SetPropertyValue<DateTime>("LastChange", ref fLastChange, value);
        }

        public int TableID
        {
            get => fTableID;
            set => SetPropertyValue<int>("TableID", ref fTableID, value);
        }

        public TemplateActiveMode ActiveMode
        {
            get => fActiveMode;
            set => SetPropertyValue<TemplateActiveMode>("ActiveMode", ref fActiveMode, value);
        }

        /// <summary>
        /// Thumbnail has no converter, so its bytes are stored exactly as assigned.
        /// </summary>
        [DbType("image")]
        [Delayed(null, "Gruppe2")]
        public byte[] Thumbnail
        {
            get => GetDelayedPropertyValue<byte[]>("Thumbnail");
            set => SetDelayedPropertyValue<byte[]>("Thumbnail", value);
        }

        public int DialogHeight
        {
            get => fDialogHeight;
            set => SetPropertyValue<int>("DialogHeight", ref fDialogHeight, value);
        }

        public int DialogWidth
        {
            get => fDialogWidth;
            set => SetPropertyValue<int>("DialogWidth", ref fDialogWidth, value);
        }

        /// <summary>
        /// Comma-separated entries read by GetUsedFieldList. The nvarchar(max) column lets the list
        /// grow without a fixed length limit.
        /// </summary>
        [DbType("nvarchar(max)")]
        public string UsedFields
        {
            get => sUsedFields;
            set => SetPropertyValue<string>("UsedFields", ref sUsedFields, value);
        }

        /// <summary>
        /// Size(-1) gives EMOptions an unlimited-length column.
        /// </summary>
        [Size(-1)]
        public string EMOptions
        {
            get => sEMOptions;
            set => SetPropertyValue<string>("EMOptions", ref sEMOptions, value);
        }

        /// <summary>
        /// Not stored in the database. As a plain auto-property, setting it does not mark the
        /// object as changed.
        /// </summary>
        [NonPersistent]
        public string TableUserlevelName { get; set; }

        #region additional methods

        /// <summary>
        /// Returns null, not an empty list, when UsedFields is null or empty. Otherwise it splits
        /// on commas without trimming, so "A, B" yields "A" and " B", and "A,,B" keeps an empty
        /// middle entry.
        /// </summary>
        public List<string> GetUsedFieldList()
        {
            if (string.IsNullOrEmpty(sUsedFields))
                return null;
            return sUsedFields.Split(',').ToList();
        }

        #endregion additional methods

        /// <summary>
        /// Falls back to the XPO base text when Name is null or empty.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Name))
                return this.Name.ToString();
            else
                return base.ToString();
        }

        public AP_INPUTMASK(Session session) : base(session)
        {
        }

        public AP_INPUTMASK()
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Komprimiert und Dekomprimiert die Bitmasken-Datenbankdaten der BLOB-Felder für Value.
        /// </summary>
        private class MaskValueConverter : ValueConverter
        {
            #region Overrides of ValueConverter

            /// <summary>
            /// Only byte arrays starting with the GZip header bytes that GZipStream writes
            /// (signature, deflate method, no flags) are decompressed. Null, shorter or other
            /// arrays and non-array values pass through unchanged, so uncompressed stored data
            /// still loads.
            /// </summary>
            public override object ConvertFromStorageType(object value)
            {
                var bytes = value as byte[];
                // Magic numbers checken: nur GZip-komprimierte Daten werden dekomprimiert.
                if (bytes != null && bytes.Length >= 4 && bytes[0] == 31 && bytes[1] == 139 && bytes[2] == 8 && bytes[3] == 0)
                {
                    using (var ms = new MemoryStream(bytes))
                    {
                        using (var gzip = new GZipStream(ms, CompressionMode.Decompress))
                        {
                            using (var br = new MemoryStream())
                            {
                                gzip.CopyTo(br);
                                return br.ToArray();
                            }
                        }
                    }
                }
                return value;
            }

            /// <summary>
            /// Null becomes a null column value; any other array is compressed as a whole,
            /// including an empty one.
            /// </summary>
            public override object ConvertToStorageType(object value)
            {
                var data = value as byte[];
                if (data == null)
                    return null;
                using (var ms = new MemoryStream())
                {
                    using (var gzip = new GZipStream(ms, CompressionMode.Compress))
                    {
                        using (var mData = new MemoryStream(data))
                        {
                            mData.CopyTo(gzip);
                        }
                    }
                    // ms is read only after the GZipStream has been disposed, which flushes its
                    // final block and trailer into ms. Reading it inside that using block would
                    // return truncated data.
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// Tells XPO that the value handed to the database is a byte array.
            /// </summary>
            public override Type StorageType => typeof(byte[]);

            #endregion
        }
    }
}
