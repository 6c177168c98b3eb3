/*
 * Adds conversion and key-resolution helpers for process communication records. The helpers turn
 * data properties into DynamicDataProperty values, store ids on items, and read them back as a
 * Guid, an int or the raw value. They detect foreign-key properties by name or value type and
 * resolve such keys through a UnitOfWork into DynamicClass objects, or set them on a record by id.
 * Also renames properties from fixed field-name mappings.
 */
using System;
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.Messaging;
using ValnoRo.Opportunity;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.Opportunity.Types;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.ProcessCommunication.Classes
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Used only when the table name is exactly "ADDRESSES"; maps incoming names to address
        /// column names.
        /// </summary>
        private static readonly Dictionary<string, string> addressFieldMapping =
            new Dictionary<string, string>()
            {
                {"Vorname", "FIRSTNAME0"},
                {"Nachname", "LASTNAME0"},
                {"Email", "EMAIL0"},
                {"ErfasstVon", "CREATEDBY"}
            };

        /// <summary>
        /// Used for every table other than "ADDRESSES".
        /// </summary>
        private static readonly Dictionary<string, string> contactFieldMapping =
            new Dictionary<string, string>()
            {
                {"SuperId", "SUPERID"},
                {"Art", "ART"},
                {"Bemerkung", "NOTES0"},
                {"ErfasstAm", "DATECREATE"},
                {"ErfasstVon", "CREATEDBY"},
                {"Dokument", "DOCUMENTREF1"},
            };

        public static DynamicDataProperty ToDynamicDataProperty(this GardatraDataProperty property)
        {
            return new DynamicDataProperty(property.Name, property.Value);
        }

        /// <summary>
        /// A null id sets ID to 0, and an int id is also copied into ID; in every case RecordId
        /// holds the raw id, so a Guid id sets only RecordId.
        /// </summary>
        public static void SetId(this GardatraItemBase item, object id)
        {
            if (id == null)
            {
                item.ID = 0;
            }

            if (id is int)
            {
                item.ID = (int)id;
            }

            item.RecordId = id;
        }

        /// <summary>
        /// A property counts as a foreign key either by its name prefix or by the type of its
        /// value; the name checks are case-sensitive, and a null value never matches a foreign-key
        /// type.
        /// </summary>
        public static bool IsForeignKeyProperty(this DynamicDataProperty property)
        {
            return property.PropertyName.StartsWith("FK") ||
                   property.PropertyName.StartsWith("GFK") ||
                   property.PropertyName.StartsWith("OPPORTINUTY_FK") ||
                   property.PropertyName == "PHASE_FK" ||
                   property.PropertyName.StartsWith("LEAD_SOURCE_FK") ||
                   property.PropertyName.StartsWith("REASON_FK") ||
                   property.PropertyName == "Opportunity" ||
                   property.PropertyValue.IsForeignKeyType();
        }

        private static bool IsForeignKeyType(this object foreignKeyValue)
        {
            return foreignKeyValue is ReadOnlyDynamicClass ||
                   foreignKeyValue is LeadSource ||
                   foreignKeyValue is Phase ||
                   foreignKeyValue is Priority ||
                   foreignKeyValue is OpportunityState ||
                   foreignKeyValue is UnitOfQuantity;
        }

        public static void ResolveFkPropertyValue(this DynamicDataProperty property, UnitOfWork uow, DynamicClass record = null)
        {
            // The null check on the name comes before IsForeignKeyProperty, which calls StartsWith
            // on the name.
            if (property.PropertyName != null && property.IsForeignKeyProperty())
            {
                object foreignKey = null;

                // A string becomes an int when it parses as one and a Guid when it parses as one;
                // for example "15" gives 15. Any other string leaves the key null, and the
                // property is then left unchanged.
                if (property.PropertyValue is string)
                {
                    int resultInt;
                    if (!int.TryParse((string)property.PropertyValue, out resultInt))
                    {
                        Guid resultGuid;
                        if (Guid.TryParse((string)property.PropertyValue, out resultGuid))
                        {
                            foreignKey = resultGuid;
                        }
                    }
                    else
                    {
                        foreignKey = resultInt;
                    }
                }
                else if (((property.PropertyValue is int) || (property.PropertyValue is long)))
                {
                    foreignKey = Convert.ToInt32(property.PropertyValue);
                }
                else if (property.PropertyValue is GardatraItemBase)
                {
                    foreignKey = ((GardatraItemBase)property.PropertyValue).GetId();
                }

                // The class info is looked up from the property's table name in the unit of work's
                // dictionary before the code checks whether a key was found.
                XPClassInfo classInfo = GardatraMain.Container.ResolveType<IDynamicClassCreator>().GetTableClassInfo(property.TableName, uow.Dictionary);

                if (foreignKey != null)
                {
                    // With class info, the value is replaced by the loaded object, and only when
                    // it exists; without class info, the key is written onto the given record by
                    // property name, and a null record means nothing happens.
                    if (classInfo != null)
                    {
                        DynamicClass dc = uow.GetObjectByKey(classInfo, foreignKey) as DynamicClass;
                        if (dc != null)
                        {
                            property.PropertyValue = dc;
                        }
                    }
                    else record?.SetObjectPropertyByID(property.PropertyName, foreignKey);
                }
            }
        }

        /// <summary>
        /// Acts only on a property named SUPERID, compared without regard to case, and parses the
        /// key the same way as ResolveFkPropertyValue.
        /// </summary>
        public static void ResolveSuperIdPropertyValue(this DynamicDataProperty property, UnitOfWork uow, DynamicClass record = null)
        {
            if (property.PropertyName != null && string.Compare(property.PropertyName, "SUPERID", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                object foreignKey = null;

                if (property.PropertyValue is string)
                {
                    int resultInt;
                    if (!int.TryParse((string)property.PropertyValue, out resultInt))
                    {
                        Guid resultGuid;
                        if (Guid.TryParse((string)property.PropertyValue, out resultGuid))
                        {
                            foreignKey = resultGuid;
                        }
                    }
                    else
                    {
                        foreignKey = resultInt;
                    }
                }
                else if (((property.PropertyValue is int) || (property.PropertyValue is long)))
                {
                    foreignKey = Convert.ToInt32(property.PropertyValue);
                }
                else if (property.PropertyValue is GardatraItemBase)
                {
                    foreignKey = ((GardatraItemBase)property.PropertyValue).GetId();
                }

                // Unlike foreign keys, the SUPERID key is never loaded as an object; it is only
                // set on the record by id.
                if (foreignKey != null)
                {
                    record?.SetObjectPropertyByID(property.PropertyName, foreignKey);
                }
            }
        }

        /// <summary>
        /// RecordId takes priority over ID; for example RecordId "42" returns the int 42 and a Guid
        /// string returns a Guid. A non-string RecordId fails both parses and is returned as it is.
        /// </summary>
        public static object GetId(this GardatraItemBase item)
        {
            if (item.RecordId != null)
            {
                Guid resultGuid;
                if (Guid.TryParse(item.RecordId as string, out resultGuid))
                {
                    return resultGuid;
                }
                int resultInt;
                if (int.TryParse(item.RecordId as string, out resultInt))
                {
                    return resultInt;
                }
                return item.RecordId;
            }

            // An ID of 0 with no RecordId counts as no key and returns null.
            if (item.ID == 0)
            {
                return null;
            }

            return item.ID;

        }

        /// <summary>
        /// Renames matching properties in place and returns nothing; a null list is ignored.
        /// </summary>
        public static void GetMappedGardatraFields(this List<GardatraDataProperty> properties, string tableName)
        {
            if (properties == null)
            {
                return;
            }

            // With "ADDRESSES", "Vorname" becomes "FIRSTNAME0"; with any other table name it stays
            // unchanged, while "ErfasstVon" maps to "CREATEDBY" in both mappings.
            Dictionary<string, string> mapping = tableName == "ADDRESSES" ? addressFieldMapping : contactFieldMapping;

            foreach (GardatraDataProperty property in properties)
            {
                string mappedName;
                if (mapping.TryGetValue(property.Name, out mappedName))
                {
                    property.Name = mappedName;
                }
            }
        }
    }
}
