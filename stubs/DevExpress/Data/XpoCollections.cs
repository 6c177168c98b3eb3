// Stand-in for DevExpress.Xpo (not served): collections, queries and views over a Session's objects (read from the database over a connection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) : this(new OperandProperty(propertyName), direction) { }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; }
        public CriteriaOperator Property { get; set; }
        public string PropertyName { get => (Property as OperandProperty)?.PropertyName ?? CriteriaOperator.ToString(Property); set => Property = new OperandProperty(value); }
        public SortingDirection Direction { get; set; }
    }

    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties ?? new SortProperty[0]) { }

        internal static IEnumerable<object> Apply(IEnumerable<object> items, IEnumerable<SortProperty> sorting)
        {
            if (sorting == null || !sorting.Any()) return items;
            IOrderedEnumerable<object> ordered = null;
            var comparer = Comparer<object>.Create(CriteriaEvaluator.Compare);
            foreach (var sp in sorting)
            {
                Func<object, object> key = o => new CriteriaEvaluator().Eval(sp.Property, o);
                bool desc = sp.Direction == SortingDirection.Descending;
                ordered = ordered == null
                    ? (desc ? items.OrderByDescending(key, comparer) : items.OrderBy(key, comparer))
                    : (desc ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer));
            }
            return ordered;
        }
    }

    /// <summary>
    /// A list of a session's objects of one class that fit Criteria (sorted by Sorting), loaded on first use.
    /// An association collection (GetCollection) lists, on every read, the objects whose reference points at its owner.
    /// </summary>
    public abstract class XPBaseCollection : IList, IBindingList, IDisposable
    {
        List<object> items;
        CriteriaOperator criteria;
        SortingCollection sorting = new SortingCollection();
        readonly object owner;
        readonly XPMemberInfo ownerMember;
        readonly IEnumerable source;

        protected XPBaseCollection(Session session, XPClassInfo classInfo, CriteriaOperator criteria, SortProperty[] sortProperties)
        {
            Session = session; ObjectClassInfo = classInfo; this.criteria = criteria;
            if (sortProperties != null) sorting.AddRange(sortProperties.Where(s => s != null));
        }
        internal XPBaseCollection(Session session, XPClassInfo classInfo, object owner, XPMemberInfo ownerMember) : this(session, classInfo, (CriteriaOperator)null, (SortProperty[])null)
        { this.owner = owner; this.ownerMember = ownerMember; }
        protected XPBaseCollection(Session session, XPClassInfo classInfo, IEnumerable source, CriteriaOperator filter) : this(session, classInfo, (CriteriaOperator)null, (SortProperty[])null)
        { this.source = source; this.filter = filter; }

        public Session Session { get; }
        public XPClassInfo ObjectClassInfo { get; }
        public bool LoadingEnabled { get; set; } = true;
        public bool DeleteObjectOnRemove { get; set; }
        public string DisplayableProperties { get; set; }
        public bool IsLoaded => items != null;
        public int TopReturnedObjects { get; set; }
        /// <summary>
        /// SelectDeleted is never read in this stub: Visible always leaves out objects whose
        /// IsDeleted is true, whereas in XPO setting it to true includes objects marked as deleted.
        /// </summary>
        public bool SelectDeleted { get; set; }
        public CriteriaOperator Criteria { get => criteria; set { criteria = value; items = null; } }
        public CriteriaOperator Filter { get => filter; set { filter = value; } }
        CriteriaOperator filter;
        public SortingCollection Sorting { get => sorting; set { sorting = value ?? new SortingCollection(); items = null; } }

        bool IsAssociation => owner != null;

        /// <summary>The element member that refers back to the owner: a reference, or a field of a struct member (a composite key).</summary>
        sealed class BackRef
        {
            public XPMemberInfo Member;
            public System.Reflection.FieldInfo Part;
            public object GetValue(object o) => Part == null ? Member.GetValue(o) : Member.GetValue(o) is object box ? Part.GetValue(box) : null;
            public void SetValue(object o, object value)
            {
                if (Part == null) { Member.SetValue(o, value); return; }
                object box = Member.GetValue(o) ?? Activator.CreateInstance(Member.MemberType);
                Part.SetValue(box, value);
                Member.SetValue(o, box);
            }
        }

        BackRef BackReference()
        {
            var assoc = ownerMember?.FindAttributeInfo(typeof(AssociationAttribute)) as AssociationAttribute;
            var ownerType = owner.GetType();
            var member = ObjectClassInfo.Members.FirstOrDefault(m => !m.IsCollection && m.MemberType.IsAssignableFrom(ownerType)
                       && assoc?.Name != null && (m.FindAttributeInfo(typeof(AssociationAttribute)) as AssociationAttribute)?.Name == assoc.Name);
            if (member != null) return new BackRef { Member = member };
            if (assoc?.Name != null)
                foreach (var m in ObjectClassInfo.Members.Where(m => m.MemberType.IsValueType && !m.MemberType.IsPrimitive))
                {
                    var part = m.MemberType.GetFields().FirstOrDefault(f => f.FieldType.IsAssignableFrom(ownerType)
                        && (f.GetCustomAttributes(typeof(AssociationAttribute), true).FirstOrDefault() as AssociationAttribute)?.Name == assoc.Name);
                    if (part != null) return new BackRef { Member = m, Part = part };
                }
            member = ObjectClassInfo.Members.FirstOrDefault(m => !m.IsCollection && m.MemberType.IsAssignableFrom(ownerType) && m.ReferenceType != null);
            return member == null ? null : new BackRef { Member = member };
        }

        List<object> Items
        {
            get
            {
                if (IsAssociation)
                {
                    var back = BackReference();
                    if (back == null) return items ?? (items = new List<object>());
                    IEnumerable<object> all = Session.GetObjectsOfClass(ObjectClassInfo);
                    lock (Session.known) all = all.Concat(Session.known.Where(o => ObjectClassInfo.ClassType.IsInstanceOfType(o) && !(o is PersistentBase pb && pb.IsDeleted) && !Session.IsObjectToDelete(o))).Distinct().ToList();
                    return Visible(all.Where(o => ReferenceEquals(back.GetValue(o), owner))).ToList();
                }
                if (items == null)
                {
                    if (!LoadingEnabled) items = new List<object>();
                    else if (source != null) items = source.Cast<object>().Where(o => CriteriaEvaluator.Fits(criteria, o)).ToList();
                    else
                    {
                        IEnumerable<object> found = Session.GetObjectsOfClass(ObjectClassInfo, true).Where(o => CriteriaEvaluator.Fits(criteria, o));
                        found = SortingCollection.Apply(found, sorting);
                        if (TopReturnedObjects > 0) found = found.Take(TopReturnedObjects);
                        items = found.ToList();
                    }
                }
                return Visible(items).ToList();
            }
        }

        IEnumerable<object> Visible(IEnumerable<object> list)
        {
            var r = list.Where(o => !(o is PersistentBase pb && pb.IsDeleted) && CriteriaEvaluator.Fits(filter, o));
            return IsAssociation || source != null ? SortingCollection.Apply(r, sorting) : r;
        }

        public void Load() { var _ = Items; }
        public void Reload() { items = null; ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }

        public int Count => Items.Count;
        public object this[int index] { get => Items[index]; set => throw new NotSupportedException(); }

        public int BaseAdd(object newObject)
        {
            if (IsAssociation) BackReference()?.SetValue(newObject, owner);
            else { var _ = Items; if (!items.Contains(newObject)) items.Add(newObject); }
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, IndexOf(newObject)));
            return IndexOf(newObject);
        }

        public bool BaseRemove(object theObject)
        {
            int index = IndexOf(theObject);
            if (index < 0) return false;
            if (IsAssociation) BackReference()?.SetValue(theObject, null);
            else items.Remove(theObject);
            if (DeleteObjectOnRemove) Session.Delete(theObject);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            return true;
        }

        public int IndexOf(object value) => Items.IndexOf(value);
        public bool Contains(object value) => Items.Contains(value);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();

        int IList.Add(object value) => BaseAdd(value);
        void IList.Remove(object value) => BaseRemove(value);
        void IList.RemoveAt(int index) => BaseRemove(this[index]);
        void IList.Insert(int index, object value) => BaseAdd(value);
        void IList.Clear() { foreach (var o in Items) BaseRemove(o); }
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        public bool IsSynchronized => false;
        public object SyncRoot => this;

        // IBindingList
        public event ListChangedEventHandler ListChanged;
        public bool AllowNew => true;
        public bool AllowEdit => true;
        public bool AllowRemove => true;
        public bool SupportsChangeNotification => true;
        public bool SupportsSearching => false;
        public bool SupportsSorting => false;
        public bool IsSorted => sorting.Count > 0;
        public PropertyDescriptor SortProperty => null;
        public ListSortDirection SortDirection => ListSortDirection.Ascending;
        public object AddNew() { var o = ObjectClassInfo.CreateNewObject(Session); BaseAdd(o); return o; }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { }
        int IBindingList.Find(PropertyDescriptor property, object key) => -1;
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }

        public void Dispose() { }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, session.GetClassInfo(objType), theCriteria, sortProperties) { }
        public XPCollection(Session session, Type objType) : this(session, objType, null) { }
        public XPCollection(Session session, XPClassInfo objectClassInfo, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, objectClassInfo, theCriteria, sortProperties) { }
        public XPCollection(Session session, XPClassInfo objectClassInfo) : this(session, objectClassInfo, (CriteriaOperator)null) { }
        public XPCollection(Session session, XPClassInfo objectClassInfo, bool loadingEnabled) : this(session, objectClassInfo, (CriteriaOperator)null) { LoadingEnabled = loadingEnabled; }
        public XPCollection(Session session, Type objType, bool loadingEnabled) : this(session, objType, null) { LoadingEnabled = loadingEnabled; }
        public XPCollection(XPBaseCollection originalCollection, CriteriaOperator filter)
            : base(originalCollection.Session, originalCollection.ObjectClassInfo, originalCollection, filter) { }
        internal XPCollection(Session session, object owner, XPMemberInfo member)
            : base(session, member.CollectionElementType, owner, member) { }

        public int Add(object newObject) => BaseAdd(newObject);
        public bool Remove(object theObject) => BaseRemove(theObject);
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties)
            : base(session, session.GetClassInfo(typeof(T)), theCriteria, sortProperties) { }
        public XPCollection(Session session) : this(session, (CriteriaOperator)null) { }
        public XPCollection(Session session, bool loadingEnabled) : this(session, (CriteriaOperator)null) { LoadingEnabled = loadingEnabled; }
        public XPCollection(Session session, IEnumerable<T> originalCollection) : base(session, session.GetClassInfo(typeof(T)), originalCollection, null) { }
        public XPCollection(XPBaseCollection originalCollection, CriteriaOperator filter)
            : base(originalCollection.Session, originalCollection.Session.GetClassInfo(typeof(T)), originalCollection, filter) { }
        public XPCollection(Session session, XPBaseCollection originalCollection, CriteriaOperator filter)
            : base(session, session.GetClassInfo(typeof(T)), originalCollection, filter) { }
        public XPCollection() : this(XpoDefault.Session ?? Session.DefaultSession) { }
        internal XPCollection(Session session, object owner, XPMemberInfo member)
            : base(session, session.GetClassInfo(typeof(T)), owner, member) { }

        public new T this[int index] { get => (T)base[index]; set => throw new NotSupportedException(); }
        public void Add(T newObject) => BaseAdd(newObject);
        public void AddRange(IEnumerable<T> objects) { foreach (var o in objects) BaseAdd(o); }
        public bool Remove(T theObject) => BaseRemove(theObject);
        public int IndexOf(T item) => base.IndexOf(item);
        public bool Contains(T item) => base.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) { foreach (var o in this) array[arrayIndex++] = o; }
        public T Lookup(object key)
        {
            var k = ObjectClassInfo.KeyProperty;
            return this.FirstOrDefault(o => k != null && CriteriaEvaluator.Compare(k.GetValue(o), key) == 0);
        }
        public new IEnumerator<T> GetEnumerator() => base.GetEnumerator().Cast<T>();
        void IList<T>.Insert(int index, T item) => BaseAdd(item);
        void IList<T>.RemoveAt(int index) => BaseRemove(base[index]);
        void ICollection<T>.Clear() { foreach (var o in this.ToList()) BaseRemove(o); }
    }

    internal static class EnumeratorExtensions
    {
        public static IEnumerator<T> Cast<T>(this IEnumerator e) { while (e.MoveNext()) yield return (T)e.Current; }
    }

    /// <summary>A LINQ query over the session's objects of T.</summary>
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly Lazy<IQueryable<T>> inner;
        /// <summary>
        /// Unlike XPO's XPQuery, which translates the LINQ expression into a database query, this
        /// stub reads every object of T into a list on first use and runs the query in memory with
        /// LINQ to Objects.
        /// </summary>
        public XPQuery(Session session) { Session = session; inner = new Lazy<IQueryable<T>>(() => session.GetObjectsOfClass(session.GetClassInfo(typeof(T)), true).Cast<T>().ToList().AsQueryable()); }
        /// <summary>
        /// The inTransaction flag is ignored here; in XPO it lets the query also see the session's
        /// uncommitted changes.
        /// </summary>
        public XPQuery(Session session, bool inTransaction) : this(session) { }
        public Session Session { get; }
        public Type ElementType => typeof(T);
        public Expression Expression => inner.Value.Expression;
        public IQueryProvider Provider => inner.Value.Provider;
        public IEnumerator<T> GetEnumerator() => inner.Value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public static XPQuery<T> TransformExpression(Session session, CriteriaOperator criteria) => new XPQuery<T>(session);
    }

    public class ViewProperty
    {
        public ViewProperty() { }
        public ViewProperty(string name, SortDirection sorting, string property, bool group, bool fetch)
            : this(name, sorting, CriteriaOperator.Parse(property), group, fetch) { }
        public ViewProperty(string name, SortDirection sorting, CriteriaOperator property, bool group, bool fetch)
        { Name = name; Sorting = sorting; Property = property; Group = group; Fetch = fetch; }
        public string Name { get; set; }
        public SortDirection Sorting { get; set; }
        public CriteriaOperator Property { get; set; }
        public bool Group { get; set; }
        public bool Fetch { get; set; }
    }

    public class ViewPropertiesCollection : List<ViewProperty> { }

    /// <summary>One row of an XPView: the values of its properties by index or name.</summary>
    public class ViewRecord
    {
        readonly XPView view; readonly object[] values;
        internal ViewRecord(XPView view, object[] values) { this.view = view; this.values = values; }
        public object this[int index] => values[index];
        public object this[string name] => values[view.Properties.FindIndex(p => p.Name == name)];
        /// <summary>
        /// Always null in this stub, whereas XPO's ViewRecord.GetObject returns the persistent
        /// object the row was read for.
        /// </summary>
        public object GetObject() => null;
    }

    /// <summary>Rows of property values over a session's objects (grouped properties give distinct rows).</summary>
    public class XPView : IEnumerable
    {
        List<ViewRecord> rows;
        public XPView(Session session, XPClassInfo objClassInfo) { Session = session; ObjectClassInfo = objClassInfo; }
        public XPView(Session session, Type objType) : this(session, session.GetClassInfo(objType)) { }
        public XPView(Session session, XPClassInfo objClassInfo, CriteriaOperator criteria) : this(session, objClassInfo) { Criteria = criteria; }
        public Session Session { get; }
        public XPClassInfo ObjectClassInfo { get; }
        public CriteriaOperator Criteria { get; set; }
        public ViewPropertiesCollection Properties { get; } = new ViewPropertiesCollection();
        /// <summary>
        /// Load never reads this Sorting collection in this stub, so only each ViewProperty's own
        /// Sorting orders the rows; in XPO the view's Sorting also orders them.
        /// </summary>
        public SortingCollection Sorting { get; set; } = new SortingCollection();
        public int Count { get { Load(); return rows.Count; } }
        public ViewRecord this[int index] { get { Load(); return rows[index]; } }
        public void Reload() { rows = null; }

        void Load()
        {
            if (rows != null) return;
            var ev = new CriteriaEvaluator();
            var objects = Session.GetObjectsOfClass(ObjectClassInfo, true).Where(o => CriteriaEvaluator.Fits(Criteria, o));
            var records = objects.Select(o => Properties.Select(p => ev.Eval(p.Property, o)).ToArray());
            if (Properties.Any(p => p.Group))
                records = records.GroupBy(r => string.Join("\u0001", r.Select(v => Convert.ToString(v)))).Select(g => g.First());
            IEnumerable<object[]> sorted = records;
            for (int i = Properties.Count - 1; i >= 0; i--)
            {
                int idx = i;
                var cmp = Comparer<object>.Create(CriteriaEvaluator.Compare);
                if (Properties[i].Sorting == SortDirection.Ascending) sorted = sorted.OrderBy(r => r[idx], cmp);
                else if (Properties[i].Sorting == SortDirection.Descending) sorted = sorted.OrderByDescending(r => r[idx], cmp);
            }
            rows = sorted.Select(r => new ViewRecord(this, r)).ToList();
        }

        public IEnumerator GetEnumerator() { Load(); return rows.GetEnumerator(); }
    }

    /// <summary>Reads a session's objects of a class page by page (all at once here).</summary>
    public class XPCursor : IEnumerable
    {
        readonly XPCollection collection;
        public XPCursor(Session session, XPClassInfo classInfo, CriteriaOperator criteria, params SortProperty[] sortProperties) { collection = new XPCollection(session, classInfo, criteria, sortProperties); }
        public XPCursor(Session session, Type objType, CriteriaOperator criteria, params SortProperty[] sortProperties) { collection = new XPCollection(session, objType, criteria, sortProperties); }
        public int PageSize { get; set; }
        public int TopReturnedObjects { get; set; }
        /// <summary>
        /// PageSize and TopReturnedObjects are never passed on, so enumeration gives every fitting
        /// object from one load, whereas XPO's XPCursor fetches PageSize objects at a time and
        /// stops after TopReturnedObjects.
        /// </summary>
        public IEnumerator GetEnumerator() => collection.GetEnumerator();
    }

    /// <summary>A server-mode source: GetList gives the objects that fit the criteria as an IListServer.</summary>
    public class XPServerCollectionSource : Component, IListSource
    {
        public XPServerCollectionSource() { }
        public XPServerCollectionSource(Session session, XPClassInfo objectClassInfo, CriteriaOperator fixedFilterCriteria)
        { Session = session; ObjectClassInfo = objectClassInfo; FixedFilterCriteria = fixedFilterCriteria; }
        public XPServerCollectionSource(Session session, XPClassInfo objectClassInfo) : this(session, objectClassInfo, null) { }
        public XPServerCollectionSource(Session session, Type objectType, CriteriaOperator fixedFilterCriteria) : this(session, session.GetClassInfo(objectType), fixedFilterCriteria) { }
        public XPServerCollectionSource(Session session, Type objectType) : this(session, objectType, null) { }
        public Session Session { get; set; }
        public XPClassInfo ObjectClassInfo { get; set; }
        public Type ObjectType => ObjectClassInfo?.ClassType;
        public CriteriaOperator FixedFilterCriteria { get; set; }
        public CriteriaOperator FixedFilterString { get => FixedFilterCriteria; set => FixedFilterCriteria = value; }
        public string DisplayableProperties { get; set; }
        /// <summary>
        /// DefaultSorting, AllowNew, AllowEdit and AllowRemove are only stored in this stub; in
        /// XPO, DefaultSorting orders the server-mode list and the Allow flags control editing
        /// through bound controls.
        /// </summary>
        public string DefaultSorting { get; set; }
        public bool AllowNew { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool ContainsListCollection => false;
        /// <summary>
        /// Each call reads every fitting object into a new in-memory ArrayList. XPO's server mode
        /// instead fetches only the rows a bound control needs, and it sorts and filters them in
        /// the database.
        /// </summary>
        public IList GetList() => new ServerModeList(Session.GetObjectsOfClass(ObjectClassInfo, true).Where(o => CriteriaEvaluator.Fits(FixedFilterCriteria, o)));
        /// <summary>
        /// An empty body in this stub; in XPO it makes bound controls query the data again. Here a
        /// fresh GetList call already rereads the objects.
        /// </summary>
        public void Reload() { }
    }

    internal class ServerModeList : ArrayList, IListServer
    {
        public ServerModeList(IEnumerable<object> items) : base(items.ToList()) { }
    }
}
