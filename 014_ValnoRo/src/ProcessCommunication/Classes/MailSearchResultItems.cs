/*
 * Builds serializable address and contact records. AddressResultItem copies chosen fields out of a
 * dynamic address record, and MailSearchResultItems wraps a finished AddressResultItem together
 * with a list of field names stored as FoundInFields. ContactResultItem reads a dynamic contact
 * record the same way and exposes its creation time as an ISO 8601 UTC string. DataMember names
 * set the serialized keys, mostly German ones, while the C# properties keep English names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace ValnoRo.ProcessCommunication.Classes
{
    [DataContract]
    public class MailSearchResultItems : AddressResultItem
    {
        /// <summary>
        /// Copies every field of resultItem through the protected copy constructor, then stores the
        /// given list reference as it is, without copying it.
        /// </summary>
        public MailSearchResultItems(AddressResultItem resultItem, List<string> foundInFields)
            : base(resultItem)
        {
            FoundInFields = foundInFields;
        }

        [DataMember(Name = "FoundInFields")]
        public List<string> FoundInFields { get; set; }
    }

    [DataContract]
    public class AddressResultItem
    {
        /// <summary>
        /// The private setters mean values come only from the constructors.
        /// </summary>
        [DataMember(Name = "ID")]
        public int Id { get; private set; }

        [DataMember(Name = "Caption")]
        public string Caption { get; private set; }

        [DataMember(Name = "Firma")]
        public string Company { get; private set; }

        [DataMember(Name = "Vorname")]
        public string FirstName { get; private set; }

        [DataMember(Name = "Nachname")]
        public string LastName { get; private set; }

        [DataMember(Name = "PLZ")]
        public string Zip { get; private set; }

        [DataMember(Name = "Ort")]
        public string City { get; private set; }

        [DataMember(Name = "Email")]
        public string Email { get; private set; }

        [DataMember(Name = "Abteilung")]
        public string Department { get; private set; }

        [DataMember(Name = "Position")]
        public string Position { get; private set; }

        [DataMember(Name = "ErfasstVon")]
        public string CreatedBy { get; private set; }

        public AddressResultItem(Database.Data.ReadOnlyDynamicClass addressRecord)
        {
            var tableDef = addressRecord.GetTableDefintion();
            // Department has no fixed column name. The first field of type Department, ordered by
            // LogicalName, is read, and the property stays null when the table defines no such
            // field.
            var fieldName = tableDef.FieldCollection.Where(x => x.Type == Database.BusinessObjects.Schema.FieldType.Department).OrderBy(x => x.LogicalName).FirstOrDefault()?.LogicalName;
            if (fieldName != null)
                Department = addressRecord.GetMemberValue(fieldName)?.ToString();

            // Position is resolved the same way from the first field of type Position.
            fieldName = tableDef.FieldCollection.Where(x => x.Type == Database.BusinessObjects.Schema.FieldType.Position).OrderBy(x => x.LogicalName).FirstOrDefault()?.LogicalName;
            if (fieldName != null)
                Position = addressRecord.GetMemberValue(fieldName)?.ToString();

            // ID is unboxed as int, so the record must hold a non-null int there or the
            // constructor throws.
            Id = (int)addressRecord.GetMemberValue("ID");
            Caption = addressRecord.GetDisplayNameForScope(Database.BusinessObjects.Schema.DisplayFormatScope.Mobile, true);
            // These columns use fixed names; ?.ToString turns a missing value into null instead of
            // throwing.
            Company = addressRecord.GetMemberValue("COMPANY1")?.ToString();
            FirstName = addressRecord.GetMemberValue("FIRSTNAME0")?.ToString();
            LastName = addressRecord.GetMemberValue("LASTNAME0")?.ToString();
            Zip = addressRecord.GetMemberValue("ZIP0")?.ToString();
            City = addressRecord.GetMemberValue("CITY0")?.ToString();
            Email = addressRecord.GetMemberValue("EMAIL0")?.ToString();
            CreatedBy = addressRecord.GetMemberValue("CREATEDBY")?.ToString();
        }

        /// <summary>
        /// Copy constructor for derived types, letting a subclass wrap an existing item without a
        /// database record.
        /// </summary>
        protected AddressResultItem(AddressResultItem addressRecord)
        {
            Company = addressRecord.Company;
            Caption = addressRecord.Caption;
            FirstName = addressRecord.FirstName;
            LastName = addressRecord.LastName;
            Zip = addressRecord.Zip;
            City = addressRecord.City;
            Email = addressRecord.Email;
            Department = addressRecord.Department;
            Position = addressRecord.Position;
            CreatedBy = addressRecord.CreatedBy;
            Id = addressRecord.Id;
        }
    }

    [DataContract]
    public class ContactResultItem
    {
        [DataMember(Name = "ID")]
        public int Id { get; set; }

        [DataMember(Name = "Caption")]
        public string Caption { get; set; }

        [DataMember(Name = "SuperId")]
        public int SuperId { get; set; }

        [DataMember(Name = "Art")]
        public string Type { get; set; }

        [DataMember(Name = "Bemerkung")]
        public string Note { get; set; }

        /// <summary>
        /// DateCreated is not serialized directly; DateCreatedIso8601 carries it under the key
        /// ErfasstAm.
        /// </summary>
        [IgnoreDataMember]
        public DateTime DateCreated { get; set; }

        [DataMember(Name = "ErfasstAm")]
        public string DateCreatedIso8601
        {
            get
            {
                // Converted to UTC before formatting, so 14:30 local time in a UTC+2 zone is
                // written as 12:30:00 with a literal Z. Fractional seconds are dropped, and a
                // value of kind Unspecified is treated as local.
                return DateCreated.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ");
            }
            set
            {
                DateTime date;
                // Unparsable input leaves DateCreated unchanged. A value with a zone is converted to
                // UTC; one without a zone is taken as UTC.
                if (DateTime.TryParse(value, null, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
                {
                    // Marks the parsed value as Utc, so the getter's ToUniversalTime leaves it
                    // unchanged on the way back out.
                    DateCreated = DateTime.SpecifyKind(date, DateTimeKind.Utc);
                }
            }
        }

        [DataMember(Name = "ErfasstVon")]
        public string CreatedBy { get; set; }

        [DataMember(Name = "Dokument")]
        public string DokumentIdentifier { get; set; }

        /// <summary>
        /// ID and SUPERID are unboxed as int and DATECREATE as DateTime, so these columns must hold
        /// non-null values of exactly those types; the remaining fields become strings or null.
        /// </summary>
        public ContactResultItem(Database.Data.ReadOnlyDynamicClass contactRecord)
        {
            Id = (int)contactRecord.GetMemberValue("ID");
            SuperId = (int)contactRecord.GetMemberValue("SUPERID");
            Caption = contactRecord.GetDisplayNameForScope(Database.BusinessObjects.Schema.DisplayFormatScope.Mobile, true);
            Type = contactRecord.GetMemberValue("ART")?.ToString();
            Note = contactRecord.GetMemberValue("NOTES0")?.ToString();
            DateCreated = (DateTime)contactRecord.GetMemberValue("DATECREATE");
            CreatedBy = contactRecord.GetMemberValue("CREATEDBY")?.ToString();
            DokumentIdentifier = contactRecord.GetMemberValue("DOCUMENTREF1")?.ToString();
        }
    }
}
