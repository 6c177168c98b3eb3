/*
 * XPO persistent object for table ZIP_EDIT_ENTRIES in the System database, recording one manual
 * change to zip data. It stores who made the change and when, the country, the entry text, which
 * field was edited and its new value, plus the street and provider Guids the change belongs to.
 */
using System;
using ValnoRo.Zip.Classes;
using DevExpress.Xpo;

namespace ValnoRo.Zip.BusinessObjects
{
    /// <summary>
    /// Save all manual made changes to the cards to synchronize with updates.
    /// </summary>
    [Persistent("ZIP_EDIT_ENTRIES"), GardatraDatabase(GardatraDatabaseType.System)]
    public class ZipEditEntry : XPLiteObject
    {
        /// <summary>
        /// Backing fields, each written only through SetPropertyValue in its property so that XPO
        /// registers every change.
        /// </summary>
        int _fID;
        DateTime _fDateModified;
        string _fModifiedby;
        string _fCountry;
        string _fZipData;
        ZipFieldType _editFieldType;
        string _editFieldValue;
        private Guid _guid;
        private Guid _providerGuid;



        /// <summary>
        /// The only constructor takes a Session, so entries can only be created within an XPO
        /// session.
        /// </summary>
        public ZipEditEntry(Session session) : base(session) { }
        /// <summary>
        /// ID
        /// </summary>
        [Key(true), Persistent("ID")]
        public int ID
        {
            // Key(true) lets the database generate the ID when the entry is saved.
            get => _fID;
            set => SetPropertyValue("ID", ref _fID, value);
        }

        /// <summary>
        /// Last date of change
        /// </summary>
        [Persistent("DATEMODIFIED")]
        public DateTime DateModified
        {
            get => _fDateModified;
            set => SetPropertyValue("DateModified", ref _fDateModified, value);
        }

        /// <summary>
        /// Modifier of this entry
        /// </summary>
        [Size(50), Persistent("MODIFIEDBY")]
        public string ModifiedBy
        {
            get => _fModifiedby;
            set => SetPropertyValue("ModifiedBy", ref _fModifiedby, value);
        }

        /// <summary>
        /// The country
        /// </summary> 
        [Size(5), Persistent("COUNRTY")]
        public string Country
        {
            // Country maps to column COUNRTY with Size(5), so the column holds at most five
            // characters.
            get => _fCountry;
            set => SetPropertyValue("Country", ref _fCountry, value);
        }

        /// <summary>
        /// The entry
        /// </summary>
        [DbType("nvarchar(max)"), Persistent("ZIP_DATA")]
        public string ZipData
        {
            // ZIP_DATA is nvarchar(max), so the entry text has no length limit, unlike FieldValue,
            // which is limited to 255.
            get => _fZipData;
            set => SetPropertyValue("ZipData", ref _fZipData, value);
        }

        /// <summary>
        /// Type of edit made
        /// </summary>
        [Persistent("FIELD_TYPE")]
        public ZipFieldType FieldType
        {
            get => _editFieldType;
            // XPO stores the ZipFieldType enum as its underlying integer.
            set => SetPropertyValue("FieldType", ref _editFieldType, value);
        }

        /// <summary>
        /// Changed content
        /// </summary> 
        [Size(255), Persistent("FIELD_VALUE")]
        public string FieldValue
        {
            get => _editFieldValue;
            set => SetPropertyValue("FieldValue", ref _editFieldValue, value);
        }

        /// <summary>
        /// guid
        /// </summary>
        [Persistent("STREET_GUID")]
        public Guid StreetGuid
        {
            get => _guid;
            // The string passed to SetPropertyValue is the property name StreetGuid, not the field
            // name _guid, and the two must stay in sync when renaming.
            set => SetPropertyValue("StreetGuid", ref _guid, value);
        }

        /// <summary>
        /// Check zip by guid
        /// </summary>
        [Persistent("PROVIDER_GUID")]
        public Guid ProviderGuid
        {
            get => _providerGuid;
            set => SetPropertyValue("ProviderGuid", ref _providerGuid, value);
        }
    }
}
