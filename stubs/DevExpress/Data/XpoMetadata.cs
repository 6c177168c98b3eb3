// Stand-in for DevExpress.Xpo.Metadata (not served): class and member metadata read from the persistent classes by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.Metadata
{
    /// <summary>The class infos of one dictionary, one per persistent type, and the classes made at run time.</summary>
    public class XPDictionary
    {
        // keyed by the type, a class made at run time by its name
        readonly Dictionary<object, XPClassInfo> byType = new Dictionary<object, XPClassInfo>();

        /// <summary>
        /// Builds class and member metadata by reflection, keeping one XPClassInfo per type, or per
        /// name for a class made at run time, in a dictionary guarded by a lock. An XPClassInfo
        /// lists its members lazily, with its base class's members first. Its own properties and
        /// fields replace base members of the same name. XPMemberInfo reads attributes to derive
        /// column names, sizes and storage types, and gets or sets values by reflection or through
        /// the object's stored values.
        /// </summary>
        public ICollection Classes { get { lock (byType) return byType.Values.ToList(); } }

        public XPClassInfo GetClassInfo(Type classType)
        {
            if (classType == null) throw new ArgumentNullException(nameof(classType));
            lock (byType)
            {
                if (byType.TryGetValue(classType, out var ci)) return ci;
                ci = new XPClassInfo(this, classType);
                byType[classType] = ci;
                return ci;
            }
        }

        public XPClassInfo GetClassInfo(object theObject) => theObject is XPBaseObject xp ? xp.ClassInfo : GetClassInfo(theObject.GetType());
        public XPClassInfo QueryClassInfo(Type classType) => typeof(IXPSessionObject).IsAssignableFrom(classType) ? GetClassInfo(classType) : null;

        /// <summary>Finds a known class by its full or short name (assemblyName may be empty).</summary>
        public XPClassInfo GetClassInfo(string assemblyName, string className)
        {
            // The assemblyName argument is ignored here, and a short class name or a table name
            // also matches. XPO resolves a class by its assembly and full class name.
            lock (byType)
                return byType.Values.FirstOrDefault(c => c.FullName == className)
                    ?? byType.Values.FirstOrDefault(c => c.ClassType.Name == className)
                    ?? byType.Values.FirstOrDefault(c => string.Equals(c.TableName, className, StringComparison.OrdinalIgnoreCase));
        }
        public XPClassInfo QueryClassInfo(string assemblyName, string className) => GetClassInfo(assemblyName, className);
        internal void AddClassInfo(XPDataObjectClassInfo classInfo) { lock (byType) byType[classInfo.FullName] = classInfo; }

        public void AddClassInfo(Type classType) => GetClassInfo(classType);
        public XPClassInfo[] CollectClassInfos(params Type[] types) => types.Where(t => typeof(IXPSessionObject).IsAssignableFrom(t) && !t.IsAbstract).Select(GetClassInfo).ToArray();
        public XPClassInfo[] CollectClassInfos(params Assembly[] assemblies)
            => CollectClassInfos(assemblies.SelectMany(SafeTypes).ToArray());
        public XPClassInfo[] CollectClassInfos(IEnumerable<Type> types) => CollectClassInfos(types.ToArray());

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }

    public class ReflectionDictionary : XPDictionary { }

    /// <summary>Metadata of one persistent class, or of a class made at run time (its type the base class's, its attributes given).</summary>
    public class XPClassInfo
    {
        List<XPMemberInfo> members;
        readonly Type classType;
        readonly string className;
        readonly XPClassInfo baseClass;
        readonly Attribute[] attributes;

        internal XPClassInfo(XPDictionary dictionary, Type classType) { Dictionary = dictionary; this.classType = classType; }
        internal XPClassInfo(XPClassInfo baseClass, string className, Attribute[] attributes)
        {
            Dictionary = baseClass.Dictionary; classType = baseClass.ClassType; this.baseClass = baseClass; this.className = className; this.attributes = attributes;
        }

        public XPDictionary Dictionary { get; }
        public Type ClassType => classType;
        public string FullName => className ?? classType.FullName;
        public XPClassInfo BaseClass => baseClass ?? (typeof(IXPSessionObject).IsAssignableFrom(classType.BaseType) && !IsXpoBase(classType.BaseType) ? Dictionary.GetClassInfo(classType.BaseType) : null);
        static bool IsXpoBase(Type t) => t == typeof(XPBaseObject) || t == typeof(XPLiteObject) || t == typeof(XPObject) || t == typeof(PersistentBase) || t == typeof(XPCustomObject);

        public bool IsPersistent => OwnAttribute<NonPersistentAttribute>() == null;
        public bool IsAbstract => className == null && classType.IsAbstract;
        T OwnAttribute<T>() where T : Attribute => attributes != null ? attributes.OfType<T>().FirstOrDefault() : classType.GetCustomAttribute<T>(false);

        public string TableName
        {
            get
            {
                // ParentTable stores the class in its base's table; a [NonPersistent] base has none, so the class keeps its own.
                var map = OwnAttribute<MapInheritanceAttribute>();
                if (map != null && map.MapType == MapInheritanceType.ParentTable && BaseClass != null && BaseClass.IsPersistent) return BaseClass.TableName;
                var p = OwnAttribute<PersistentAttribute>();
                return !string.IsNullOrEmpty(p?.MapTo) ? p.MapTo : className ?? classType.Name;
            }
        }

        public DBTable Table
        {
            get
            {
                var table = new DBTable(TableName);
                foreach (var m in PersistentProperties.Cast<XPMemberInfo>())
                    table.Columns.Add(new DBColumn(m.MappingField, m.IsKey, null, m.MappingFieldSize, DBColumn.GetColumnType(m.StorageType)));
                if (KeyProperty != null) table.PrimaryKey = new DBPrimaryKey(new[] { KeyProperty.MappingField });
                return table;
            }
        }

        public ICollection<XPMemberInfo> Members { get { EnsureMembers(); return members; } }
        public ICollection<XPMemberInfo> OwnMembers => Members.Where(m => m.Owner == this).ToList();
        public ICollection PersistentProperties => Members.Where(m => m.IsPersistent).ToList();
        public ICollection CollectionProperties => Members.Where(m => m.IsCollection).ToList();
        public ICollection AssociationListProperties => Members.Where(m => m.IsAssociationList).ToList();
        public XPMemberInfo KeyProperty => Members.FirstOrDefault(m => m.IsKey);
        /// <summary>
        /// Always null in this stub. XPO returns the optimistic-lock member for classes that use
        /// optimistic locking, which XPObject and XPCustomObject do by default.
        /// </summary>
        public XPMemberInfo OptimisticLockField => null;

        void EnsureMembers()
        {
            if (members != null) return;
            var list = new List<XPMemberInfo>();
            if (BaseClass != null) list.AddRange(BaseClass.Members);
            // a class made at run time declares nothing in its type: its own members are those CreateMember adds
            if (className != null) { members = list; return; }
            foreach (var p in classType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                bool declaredPublic = p.GetMethod != null && p.GetMethod.IsPublic;
                if (!declaredPublic && !p.IsDefined(typeof(PersistentAttribute), true)) continue;
                list.RemoveAll(m => m.Name == p.Name);
                list.Add(new XPMemberInfo(this, p));
            }
            // public fields and [Persistent] fields are members as well (e.g. an association's reference kept in a field)
            foreach (var f in classType.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                if (!f.IsPublic && !f.IsDefined(typeof(PersistentAttribute), true)) continue;
                if (list.Any(m => m.Name == f.Name)) continue;
                list.Add(new XPMemberInfo(this, f));
            }
            if (BaseClass == null)
            {
                // key members declared on the XPO base classes (XPObject.Oid)
                for (var t = classType.BaseType; t != null && t != typeof(object); t = t.BaseType)
                    if (IsXpoBase(t))
                        foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                            if (p.IsDefined(typeof(KeyAttribute), true)) list.Insert(0, new XPMemberInfo(this, p));
            }
            members = list;
        }

        /// <summary>Adds a member the class does not declare (its value is kept by the object under its name).</summary>
        public XPMemberInfo CreateMember(string propertyName, Type propertyType, params Attribute[] attributes)
        {
            var member = new XPMemberInfo(this, propertyName, propertyType, attributes);
            lock (this) { EnsureMembers(); members.RemoveAll(m => m.Name == propertyName); members.Add(member); }
            return member;
        }

        public XPMemberInfo FindMember(string memberName)
            => Members.FirstOrDefault(m => m.Name == memberName) ?? Members.FirstOrDefault(m => string.Equals(m.Name, memberName, StringComparison.OrdinalIgnoreCase));
        public XPMemberInfo GetMember(string memberName)
            => FindMember(memberName) ?? throw new Exceptions.PropertyMissingException(FullName, memberName);
        public XPMemberInfo GetPersistentMember(string mappingField)
            => Members.FirstOrDefault(m => m.IsPersistent && string.Equals(m.MappingField, mappingField, StringComparison.OrdinalIgnoreCase));

        public bool IsAssignableTo(XPClassInfo other) => other != null && other.ClassType.IsAssignableFrom(classType);
        public bool HasAttribute(Type attributeType) => FindAttributeInfo(attributeType) != null;
        public Attribute FindAttributeInfo(Type attributeType) => attributes != null ? attributes.FirstOrDefault(attributeType.IsInstanceOfType) ?? baseClass.FindAttributeInfo(attributeType)
            : classType.GetCustomAttributes(attributeType, true).Cast<Attribute>().FirstOrDefault();
        public Attribute GetAttributeInfo(Type attributeType) => FindAttributeInfo(attributeType) ?? throw new InvalidOperationException(attributeType.Name + " not found on " + FullName);

        /// <summary>Creates a new object of this class in the session (through its (Session) or (Session, XPClassInfo) constructor).</summary>
        public object CreateNewObject(Session session)
        {
            var ctor = classType.GetConstructor(new[] { typeof(Session), typeof(XPClassInfo) });
            if (ctor != null) return ctor.Invoke(new object[] { session, this });
            ctor = classType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsAssignableFrom(session.GetType()));
            if (ctor != null) return ctor.Invoke(new object[] { session });
            return Activator.CreateInstance(classType);
        }
        public object CreateObject(Session session) => CreateNewObject(session);
        public override string ToString() => FullName;
    }

    /// <summary>
    /// A class made at run time, known to its base class's dictionary by its name: its objects are made through the base
    /// class's (Session, XPClassInfo) constructor and keep this class info; its table is the Persistent attribute's.
    /// </summary>
    public class XPDataObjectClassInfo : XPClassInfo
    {
        public XPDataObjectClassInfo(XPClassInfo baseClass, string className, params Attribute[] attributes) : base(baseClass, className, attributes)
        {
            Dictionary.AddClassInfo(this);
        }
    }

    /// <summary>Metadata of one member of a persistent class: a property, a field, or a member added by CreateMember.</summary>
    public class XPMemberInfo
    {
        readonly MemberInfo member;
        readonly Type dynamicType;
        readonly Attribute[] dynamicAttributes;

        internal XPMemberInfo(XPClassInfo owner, MemberInfo member) { Owner = owner; this.member = member; }
        internal XPMemberInfo(XPClassInfo owner, string name, Type type, Attribute[] attributes)
        { Owner = owner; Name = name; dynamicType = type; dynamicAttributes = attributes ?? new Attribute[0]; }

        PropertyInfo property => member as PropertyInfo;
        System.Reflection.FieldInfo fieldMember => member as System.Reflection.FieldInfo;

        public XPClassInfo Owner { get; }
        public string Name { get => member?.Name ?? name; private set => name = value; }
        string name;
        public Type MemberType => property?.PropertyType ?? fieldMember?.FieldType ?? dynamicType;
        public string DisplayName => (FindAttributeInfo(typeof(System.ComponentModel.DisplayNameAttribute)) as System.ComponentModel.DisplayNameAttribute)?.DisplayName
                                     ?? (FindAttributeInfo(typeof(DisplayNameAttribute)) as DisplayNameAttribute)?.DisplayName ?? Name;
        public string MappingField
        {
            get
            {
                var p = FindAttributeInfo(typeof(PersistentAttribute)) as PersistentAttribute;
                return !string.IsNullOrEmpty(p?.MapTo) ? p.MapTo : Name;
            }
        }
        public int MappingFieldSize => (FindAttributeInfo(typeof(SizeAttribute)) as SizeAttribute)?.Size ?? (MemberType == typeof(string) ? SizeAttribute.DefaultStringMappingFieldSize : 0);
        public ValueConverter Converter => (FindAttributeInfo(typeof(ValueConverterAttribute)) as ValueConverterAttribute)?.Converter;
        public Type StorageType => Converter?.StorageType ?? (ReferenceType?.KeyProperty?.StorageType ?? Nullable.GetUnderlyingType(MemberType) ?? MemberType);

        public bool IsCollection => typeof(XPBaseCollection).IsAssignableFrom(MemberType);
        public bool IsAssociationList => IsCollection && HasAttribute(typeof(AssociationAttribute));
        public bool IsAssociation => HasAttribute(typeof(AssociationAttribute));
        public bool IsAggregated => HasAttribute(typeof(AggregatedAttribute));
        public bool IsDelayed => HasAttribute(typeof(DelayedAttribute));
        public bool IsKey => HasAttribute(typeof(KeyAttribute));
        public bool IsAliased => HasAttribute(typeof(PersistentAliasAttribute));
        public bool IsReadOnly => property != null && !property.CanWrite || fieldMember != null && fieldMember.IsInitOnly;
        public bool IsPublic => property != null ? property.GetMethod != null && property.GetMethod.IsPublic : fieldMember == null || fieldMember.IsPublic;
        public bool IsVisibleInDesignTime
            => (FindAttributeInfo(typeof(MemberDesignTimeVisibilityAttribute)) as MemberDesignTimeVisibilityAttribute)?.IsVisible
               ?? (FindAttributeInfo(typeof(System.ComponentModel.BrowsableAttribute)) as System.ComponentModel.BrowsableAttribute)?.Browsable ?? true;
        public bool IsPersistent
            => !IsCollection && !IsAliased && !HasAttribute(typeof(NonPersistentAttribute))
               && (!IsReadOnly || HasAttribute(typeof(PersistentAttribute)));
        public XPClassInfo ReferenceType => typeof(IXPSessionObject).IsAssignableFrom(MemberType) ? Owner.Dictionary.GetClassInfo(MemberType) : null;
        public XPClassInfo CollectionElementType
        {
            get
            {
                var t = MemberType.IsGenericType ? MemberType.GetGenericArguments()[0] : (FindAttributeInfo(typeof(AssociationAttribute)) as AssociationAttribute)?.ElementType;
                return t == null ? null : Owner.Dictionary.GetClassInfo(t);
            }
        }
        public IEnumerable<Attribute> Attributes => member != null ? Attribute.GetCustomAttributes(member, true) : dynamicAttributes;

        public object GetValue(object theObject)
        {
            if (property != null) return property.GetValue(theObject);
            if (fieldMember != null) return fieldMember.GetValue(theObject);
            return (theObject as PersistentBase)?.GetStoredValue(Name);
        }
        public void SetValue(object theObject, object theValue)
        {
            if (property != null && property.CanWrite) { property.SetValue(theObject, ConvertTo(theValue, MemberType)); return; }
            if (fieldMember != null) { fieldMember.SetValue(theObject, ConvertTo(theValue, MemberType)); return; }
            if (member == null && theObject is PersistentBase pb) { pb.SetDynamicValue(Name, ConvertTo(theValue, MemberType)); return; }
            if (theObject is XPBaseObject xp) xp.SetStoredValue(Name, theValue);
        }
        public object GetStoredValue(object theObject) => GetValue(theObject);

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsEnum) return value is string s ? Enum.Parse(t, s) : Enum.ToObject(t, value);
            if (t == typeof(Guid) && value is string gs) return Guid.Parse(gs);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
            return value;
        }

        public bool HasAttribute(Type attributeType) => member != null ? Attribute.IsDefined(member, attributeType, true) : dynamicAttributes.Any(attributeType.IsInstanceOfType);
        public Attribute FindAttributeInfo(Type attributeType) => Attributes.FirstOrDefault(attributeType.IsInstanceOfType);
        public Attribute GetAttributeInfo(Type attributeType) => FindAttributeInfo(attributeType) ?? throw new InvalidOperationException(attributeType.Name + " not found on " + Name);
        public override string ToString() => Name;
    }
}

namespace DevExpress.Xpo.Metadata.Helpers
{
    public class MemberInfoCollection : List<XPMemberInfo>
    {
        public MemberInfoCollection(XPClassInfo ci) { ClassInfo = ci; }
        public MemberInfoCollection(XPClassInfo ci, IEnumerable<XPMemberInfo> members) : base(members) { ClassInfo = ci; }
        public XPClassInfo ClassInfo { get; }
    }
}
