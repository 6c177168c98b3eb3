/*
 * Holds the database configuration: three table names, a serializable list of
 * address-to-double-opt-in field mappings, and a fixed lookup from every DoubleOptInFieldType
 * member to a column name. The constructor sets the table-name defaults and creates an empty
 * mapping list. It then seeds the lookup with one entry per enum member and overwrites those
 * entries with hard-coded column names. XmlSerializer runs this constructor before reading. Table
 * names and mappings therefore come from the XML when present, while the lookup and the
 * selection-list names always come from code.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database
{
    public class DatabaseSettings
    {
        public string DoubleOptInTableName { get; set; }
        /// <summary>
        /// Created empty by the constructor, so it stays non-null unless a caller assigns null.
        /// </summary>
        public List<DoubleOptInFieldMapping> FieldMappings { get; set; }
        /// <summary>
        /// Excluded from XML because XmlSerializer cannot serialize Dictionary members. Being
        /// get-only, it is rebuilt on each construction and never loaded from a file.
        /// </summary>
        [XmlIgnore]
        public Dictionary<DoubleOptInFieldType, string> FixedFieldNames { get; }
        public string SubscriptionsTableName { get; set; }
        public string WebContentTableName { get; set; }

        #region selectionlists 
        // hier stehen die Namen der Auswahllisten im GardatraPortal, die in der Datenbank hinterlegt werden sollten.
        [XmlIgnore]
        public string DoubleOptInStateSelectionListName => "Double-Opt-In Status";
        [XmlIgnore]
        public string WebcontentStateSelectionListName => "WebContent-Status";
        [XmlIgnore]
        public string WebcontentTypeSelectionListName => "WebContent-Typ";
        [XmlIgnore]
        public string WebcontentDocumentTypeSelectionName => "WebContent-Dokumententyp";
        [XmlIgnore]
        public string CustomerGroupSelectionListName => "WEB PRO - Kundengruppen";
        #endregion

        /// <summary>
        /// Also runs before a loaded instance is populated, so these values act as defaults that
        /// serialized table names replace.
        /// </summary>
        public DatabaseSettings()
        {
            DoubleOptInTableName = "FREE62";
            SubscriptionsTableName = "FREE63";
            WebContentTableName = "FREE64";

            FieldMappings = new List<DoubleOptInFieldMapping>();

            FixedFieldNames = new Dictionary<DoubleOptInFieldType, string>();

            // Adds one empty-string entry per enum member, so an indexer read for any member finds
            // a key instead of throwing KeyNotFoundException. This must run before SetFieldNames,
            // because Add throws ArgumentException on a key that already exists.
            foreach (DoubleOptInFieldType value in typeof(DoubleOptInFieldType).GetEnumValues())
            {
                FixedFieldNames.Add(value, string.Empty);
            }

            SetFieldNames();
        }

        /// <summary>
        /// Overwrites the seeded entries through the indexer. Keys fall into three groups by prefix
        /// (DoubleOptIn, Subscription, WebContent), and within a group every name is distinct.
        /// Across groups names recur, for example "ID" for DoubleOptInId, SubscriptionId and
        /// WebContentId, so the dictionary cannot be inverted into a name-to-type lookup.
        /// </summary>
        private void SetFieldNames()
        {
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInAddressFk] = "FK1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInEMail] = "EMAIL1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInConfirmationDate] = "DATE1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInCompany] = "COMPANY1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInLastName] = "LASTNAME1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInCity] = "CITY1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPlz] = "ZIP1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPortalLinkDownload] = "{5C4FCDAA-EAB4-45DF-B676-5E4654255F9E}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPortalLinkAdministration] = "{3CBEB0BD-1BC2-4C5B-B68D-B0F05412AC68}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPortalLinkConfirmation] = "{FE675D59-2DA6-4E5A-BE2D-73737105D6C8}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInSource] = "TEXT1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInState] = "TEXT2";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInServerId] = "TEXT3";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPassword] = "TEXT4";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInStreet] = "STREET1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInFirstName] = "FIRSTNAME1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInGuid] = "GUID";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInId] = "ID";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInIpAddress] = "TEXT99";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInUnsubscribeRequestDate] = "DATE99";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPasswordResestRequestDate] = "DATE100";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInUnsubscribeDate] = "DATE101";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInUnsubscribeIpAddress] = "TEXT100";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInInactiveAccount] = "YESNO99";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInDateCreate] = "DATECREATE";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInCreatedBy] = "CREATEDBY";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInReactivateRequestDate] = "DATE102";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInPasswordForgottenLink] = "{{3C5AF947-97C4-444D-937D-36613A687C48}}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInConfirmUnsubscribeLink] = "{{AD2638BC-C7C0-4ABB-AA21-BB64AFE5DE95}}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInConfirmReactivationLink] = "{{8AAD1854-C402-4DD5-974E-9BACD3989B92}}1";
            FixedFieldNames[DoubleOptInFieldType.DoubleOptInCustomerGroup] = "TEXT98";

            FixedFieldNames[DoubleOptInFieldType.SubscriptionDownloadCount] = "NUMBER1";
            FixedFieldNames[DoubleOptInFieldType.SubscriptionDoubleOptInFk] = "FK1";
            FixedFieldNames[DoubleOptInFieldType.SubscriptionWebContentFk] = "FK2";
            FixedFieldNames[DoubleOptInFieldType.SubscriptionId] = "ID";

            FixedFieldNames[DoubleOptInFieldType.WebContentDescription] = "NOTES1";
            FixedFieldNames[DoubleOptInFieldType.WebContentDocument] = "DOCUMENTREF1";
            FixedFieldNames[DoubleOptInFieldType.WebContentDocumentType] = "TEXT4";
            FixedFieldNames[DoubleOptInFieldType.WebContentDownloadLink] = "INTERNET1";
            FixedFieldNames[DoubleOptInFieldType.WebContentName] = "TEXT1";
            FixedFieldNames[DoubleOptInFieldType.WebContentPublic] = "YESNO1";
            FixedFieldNames[DoubleOptInFieldType.WebContentState] = "TEXT3";
            FixedFieldNames[DoubleOptInFieldType.WebContentType] = "TEXT2";
            FixedFieldNames[DoubleOptInFieldType.WebContentGuid] = "GUID";
            FixedFieldNames[DoubleOptInFieldType.WebContentId] = "ID";
            FixedFieldNames[DoubleOptInFieldType.WebContentCustomerGroup] = "TEXT98";
        }
    }

    /// <summary>
    /// One serializable pairing between an address field and a double-opt-in field, each identified
    /// by a numeric id and a logical name, plus the ConflictResolution value for the pair.
    /// </summary>
    public class DoubleOptInFieldMapping
    {
        public int AddressFieldId { get; set; }
        public string AddressFieldLogicalName { get; set; }
        public ConflictResolution ConflictResolution { get; set; }
        public int DoubleOptInFieldId { get; set; }
        public string DoubleOptInLogicalName { get; set; }
    }
}
