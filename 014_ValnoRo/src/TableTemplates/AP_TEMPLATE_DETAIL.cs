/*
 * Stores one field value of a template as a persisted XPO record tied to its parent AP_TEMPLATE.
 * Setting FieldID outside loading looks up the matching FieldInfo and copies its Type into
 * FieldType. The value itself is wrapped in a TemplateDetailValue and kept as a BinaryFormatter
 * byte blob in Value2. SetValue writes that blob, while GetValue reads it back through a binder
 * that limits which types may be read. Field names and IDs are translated through FieldInfo
 * queries on the same Session.
 */
using ValnoRo.Database.BusinessObjects.Schema;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using FieldInfo = ValnoRo.Database.Schema.FieldInfo;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Business Model eines Template-Detail-Elements.
    /// </summary>
    [SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
    [Persistent("AP_TEMPLATE_DETAIL")]
    [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class AP_TEMPLATE_DETAIL : XPLiteObject
    {
        #region Felder

        private Guid fID;
        /// <summary>
        /// GetIDFromFieldName reads TableID from this parent, so it must be set before names are
        /// resolved.
        /// </summary>
        [Association(@"AP_TEMPLATE2AP_TEMPLATE_DETAIL")] public AP_TEMPLATE TemplateID;
        private int fFieldID;
        private byte[] btValue2;
        private FieldType fFieldType;

        #endregion

        [Key(true)] public Guid ID
        {
            get => fID;
            set => SetPropertyValue<Guid>("ID", ref fID, value);
        }

        public int FieldID
        {
            get => fFieldID;
            set
            {
                SetPropertyValue<int>("FieldID", ref fFieldID, value);

                // During loading from the database the stored FieldType is used as is, and no
                // lookup runs. First() throws if no FieldInfo has the given ID.
                if (!IsLoading)
                {
                    var newFieldType = from info in new XPQuery<FieldInfo>(Session)
                                       where info.ID == value
                                       select info.Type;
                    var ft = newFieldType.First();
                    FieldType = ft;
                }
            }
        }

        /// <summary>
        /// The getter returns the TemplateDetailValue wrapper, not the raw object that was
        /// assigned. The setter records the runtime type of the object, so assigning 5 stores type
        /// Int32 with value 5.
        /// </summary>
        [NonPersistent]
        public object Value
        {
            get => GetValue();
            set
            {
                if (value != null)
                    SetValue(new TemplateDetailValue(value.GetType(), value));
                else
                    SetValue(null);
            }
        }

        /// <summary>
        /// The serialized value is kept as an image-typed blob column; null means no value is
        /// stored.
        /// </summary>
        [Persistent("Value2"), DbType("image")]
        private byte[] Value2
        {
            get => btValue2;
            set => SetPropertyValue<byte[]>("Value2", ref btValue2, value);
        }

        [Persistent("FieldType")]
        public FieldType FieldType
        {
            get => fFieldType;
            // The setter is private, so FieldType only changes through the FieldID setter or
            // through loading.
            private set => SetPropertyValue<FieldType>("FieldType", ref fFieldType, value);
        }

        #region Konstruktor / Destruktur

        public AP_TEMPLATE_DETAIL(Session session) : base(session)
        {
        }

        public AP_TEMPLATE_DETAIL(Session session, AP_TEMPLATE id, int fieldid, TemplateDetailValue val)
            : base(session)
        {
            TemplateID = id;
            // Assigning FieldID here runs the FieldInfo lookup, because the object is not loading,
            // and so FieldType is filled before the value is stored.
            FieldID = fieldid;
            SetValue(val);
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion

        #region Additional Methods

        public TemplateDetailValue GetValue()
        {
            var newVal = new TemplateDetailValue();
            // With no blob, the result is an empty TemplateDetailValue. If deserializing throws,
            // including when the binder rejects a type, newVal keeps that empty value. If the
            // stream holds some other type, the `as` cast yields null.
            if (Value2 != null)
            {

                try
                {
                    using (var ms = new MemoryStream(Value2))
                    {
                        BinaryFormatter bFormat = new BinaryFormatter { Binder = new TemplateDetailValueBinder() };
                        newVal = bFormat.Deserialize(ms) as TemplateDetailValue;
                    }
                }
                catch
                {
                }

            }
            return newVal;

        }

        public void SetValue(TemplateDetailValue value)
        {
            // A null value or one without HasValue clears the blob instead of serializing an empty
            // wrapper.
            if (value == null || !value.HasValue)
            {
                Value2 = null;
                return;
            }
            try
            {
                using (var ms = new MemoryStream())
                {
                    // Writing uses no binder, and only reading is restricted.
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Serialize(ms, value);
                    Value2 = ms.ToArray();
                }
            }
            catch
            {
            }
        }

        [NonPersistent]
        private string FieldName
        {
            get
            {
                // Returns an empty string when the ID matches zero or several FieldInfo rows.
                string unknown = GetFieldNameFromID(FieldID);
                if (string.IsNullOrEmpty(unknown))
                    return string.Empty.ToString();
                return unknown;
            }
            set => FieldID = GetIDFromFieldName(value);
        }

        public string GetFieldNameFromID(int id)
        {
            var fldName = from info in new XPQuery<FieldInfo>(Session)
                          where info.ID == id
                          select info.DisplayName;
            // An ID must match exactly one FieldInfo; zero or several matches give an empty
            // string.
            if (fldName.Count() != 1)
                return string.Empty.ToString();
            return fldName.First();
        }

        public int GetIDFromFieldName(string fieldName)
        {
            // The search is limited to fields of the parent template's table, so the same display
            // name in another table does not match.
            var fld =
                from info in new XPQuery<FieldInfo>(Session) where info.Table.ID == TemplateID.TableID && info.DisplayName == fieldName select info.ID;
            // Returns -1 when the name matches no field or more than one field in that table.
            if (fld.Count() != 1)
                return -1;
            return fld.First();
        }
        #endregion

        /// <summary>
        /// Lässt beim Lesen von Value2 nur die Typen eines gespeicherten TemplateDetailValue zu: ihn selbst,
        /// seinen DataType (als UnitySerializationHolder) und einen Guid als Wert. Zahlen, Datum und Text
        /// liest der BinaryFormatter ohne Binder; jeder andere Typ wird abgewiesen und liest sich als kein Wert.
        /// </summary>
        private sealed class TemplateDetailValueBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // assemblyName arrives as a full name with version and key. Comparing only the
                // simple name accepts data written under another version of the same assembly.
                string assembly = new AssemblyName(assemblyName).Name;
                if (assembly == typeof(TemplateDetailValue).Assembly.GetName().Name && typeName == typeof(TemplateDetailValue).FullName)
                    return typeof(TemplateDetailValue);
                if (assembly == typeof(object).Assembly.GetName().Name && (typeName == "System.UnitySerializationHolder" || typeName == typeof(Guid).FullName))
                    return typeof(object).Assembly.GetType(typeName);
                // Throwing here makes Deserialize fail, and GetValue then returns its empty
                // default.
                throw new SerializationException(typeName);
            }
        }
    }
}
