// Stand-in for DevExpress.Xpo (not served): Session, UnitOfWork and the data layers. A data layer over an MSSqlConnectionProvider
// reads and writes the database (XpoSql.cs); any other keeps its objects in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;
using DevExpress.Xpo.Metadata.Helpers;

namespace DevExpress.Xpo.Helpers
{
    public abstract class BaseDataLayer : IDataLayer
    {
        protected BaseDataLayer(XPDictionary dictionary, IDataStore provider) { Dictionary = dictionary; ConnectionProvider = provider; }
        public XPDictionary Dictionary { get; }
        public IDataStore ConnectionProvider { get; }
        public virtual void Dispose() { }
    }
}

namespace DevExpress.Xpo
{
    /// <summary>The committed objects of a data layer without a database connection.</summary>
    internal class ObjectStore
    {
        readonly List<object> objects = new List<object>();
        public List<object> Snapshot() { lock (objects) return objects.ToList(); }
        public void Add(object o) { lock (objects) if (!objects.Contains(o)) objects.Add(o); }
        public void Remove(object o) { lock (objects) objects.Remove(o); }

        static readonly Dictionary<object, ObjectStore> shared = new Dictionary<object, ObjectStore>();
        /// <summary>One store per database: data layers over the same connection string see the same objects.</summary>
        public static ObjectStore For(IDataStore provider)
        {
            if (provider is DataCacheNode node && node.Nested is DataCacheRoot root) provider = root.Nested;
            object key = (object)(provider as MSSqlConnectionProvider)?.ConnectionString ?? provider;
            if (key == null) return new ObjectStore();
            lock (shared) return shared.TryGetValue(key, out var store) ? store : shared[key] = new ObjectStore();
        }
    }

    public interface IDataLayer : IDisposable
    {
        XPDictionary Dictionary { get; }
        IDataStore ConnectionProvider { get; }
    }

    public class SimpleDataLayer : Helpers.BaseDataLayer
    {
        internal readonly ObjectStore Store;
        public SimpleDataLayer(IDataStore provider) : this(new ReflectionDictionary(), provider) { }
        public SimpleDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary ?? new ReflectionDictionary(), provider) { Store = ObjectStore.For(provider); }
    }

    public class ThreadSafeDataLayer : SimpleDataLayer
    {
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider) : base(dictionary, provider) { }
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider, params System.Reflection.Assembly[] persistentObjectsAssemblies) : base(dictionary, provider)
        { dictionary?.CollectClassInfos(persistentObjectsAssemblies); }
    }

    public static class XpoDefault
    {
        public static Session Session { get; set; }
        public static IDataLayer DataLayer { get; set; }
        public static XPDictionary Dictionary { get; set; } = new ReflectionDictionary();
        public static string ConnectionString { get; set; }
        /// <summary>
        /// Always returns an MSSqlConnectionProvider whatever the connection string names, whereas
        /// XPO picks the provider from the XpoProvider entry of the connection string.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption)
            => new MSSqlConnectionProvider(connectionString, autoCreateOption);
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
            => new SimpleDataLayer(Dictionary, GetConnectionProvider(connectionString, autoCreateOption));
        public static IDataLayer GetDataLayer(string connectionString, XPDictionary dictionary, AutoCreateOption autoCreateOption)
            => new SimpleDataLayer(dictionary, GetConnectionProvider(connectionString, autoCreateOption));
    }

    /// <summary>
    /// Keeps the objects it was given: new objects join it, Save/Delete write through to the data layer's database
    /// (over a SQL Server connection) or in-memory store; a UnitOfWork holds them until CommitChanges. Queries run the
    /// criteria evaluator on the objects of the class (read from its table over a connection).
    /// </summary>
    public class Session : IDisposable
    {
        static Session defaultSession;
        readonly ObjectStore ownStore;
        internal readonly List<object> known = new List<object>();
        readonly List<object> toSave = new List<object>();
        readonly List<object> toDelete = new List<object>();
        int transactionLevel;

        public Session() : this(XpoDefault.DataLayer) { }
        /// <summary>
        /// disposeOnDisconnect is ignored here, while in XPO those objects are disposed when the
        /// session disconnects.
        /// </summary>
        public Session(IDataLayer layer, params IDisposable[] disposeOnDisconnect)
        {
            DataLayer = layer;
            if (!(layer is SimpleDataLayer)) ownStore = new ObjectStore();
            db = SqlObjects.For(this, layer);
        }
        public Session(XPDictionary dictionary) : this((IDataLayer)null) { ownDictionary = dictionary; }

        XPDictionary ownDictionary;
        public static Session DefaultSession => defaultSession ?? (defaultSession = new Session(XpoDefault.DataLayer));

        public IDataLayer DataLayer { get; }
        public XPDictionary Dictionary => DataLayer?.Dictionary ?? ownDictionary ?? XpoDefault.Dictionary;
        public string ConnectionString { get; set; }
        public bool IsConnected { get; private set; } = true;
        public bool TrackPropertiesModifications { get; set; }
        public bool InTransaction => transactionLevel > 0;
        /// <summary>
        /// LockingOption, OptimisticLockingReadBehavior and IdentityMapBehavior are only stored and
        /// change nothing in this class, whereas in XPO they control optimistic locking and the
        /// identity map.
        /// </summary>
        public LockingOption LockingOption { get; set; }
        public OptimisticLockingReadBehavior OptimisticLockingReadBehavior { get; set; }
        public IdentityMapBehavior IdentityMapBehavior { get; set; }
        public bool IsDisposed { get; private set; }

        internal virtual ObjectStore Store => (DataLayer as SimpleDataLayer)?.Store ?? ownStore;
        internal virtual bool HoldsChanges => InTransaction;
        readonly SqlObjects db;
        /// <summary>The objects read from and written to the database, when the data layer is over a SQL Server connection.</summary>
        internal virtual SqlObjects Db => db;
        /// <summary>Whether this session's CommitChanges writes to the database (a nested unit of work hands its changes to its parent).</summary>
        internal virtual bool WritesToDatabase => Db != null;

        [ThreadStatic] static Session constructingLoaded;
        /// <summary>Creates an object for a row being read: its constructor runs, AfterConstruction does not, and it is not new.</summary>
        internal static object CreateLoaded(XPClassInfo classInfo, Session session)
        {
            constructingLoaded = session;
            try { return classInfo.CreateNewObject(session); }
            finally { constructingLoaded = null; }
        }
        /// <summary>True once for the object a row is being read into (asked by its PersistentBase constructor).</summary>
        internal static bool TakeLoading(Session session)
        {
            if (constructingLoaded == null || !ReferenceEquals(constructingLoaded, session)) return false;
            constructingLoaded = null;
            return true;
        }
        internal MemberInfoCollection PropertiesForUpdateInsert(object theObject, bool isUpdate) => GetPropertiesListForUpdateInsert(theObject, isUpdate, false);
        internal void TakeChanges(out List<object> saves, out List<object> deletes)
        {
            lock (toSave) { saves = toSave.ToList(); toSave.Clear(); }
            lock (toDelete) { deletes = toDelete.ToList(); toDelete.Clear(); }
        }
        internal void ReturnChanges(List<object> saves, List<object> deletes)
        {
            lock (toSave) foreach (var o in saves) if (!toSave.Contains(o)) toSave.Add(o);
            lock (toDelete) foreach (var o in deletes) if (!toDelete.Contains(o)) toDelete.Add(o);
        }

        public void Connect() { IsConnected = true; }
        public void Disconnect() { IsConnected = false; }

        public XPClassInfo GetClassInfo(Type classType) => Dictionary.GetClassInfo(classType);
        public XPClassInfo GetClassInfo(object theObject) => theObject is IXPSessionObject so ? so.ClassInfo : Dictionary.GetClassInfo(theObject.GetType());
        public XPClassInfo GetClassInfo<T>() => Dictionary.GetClassInfo(typeof(T));

        internal void RegisterNew(object obj)
        {
            lock (known) known.Add(obj);
            if (HoldsChanges) MarkToSave(obj);
        }
        internal void MarkChanged(object obj) { if (HoldsChanges) MarkToSave(obj); }
        void MarkToSave(object obj) { lock (toSave) if (!toSave.Contains(obj)) toSave.Add(obj); }

        // ---- queries ----

        /// <summary>
        /// The committed objects of a class (and subclasses) plus the objects this session already holds. Over a database,
        /// a query (a collection, XPQuery, FindObject ...) reads the class's table again; other reads use what was read.
        /// </summary>
        internal IEnumerable<object> GetObjectsOfClass(XPClassInfo classInfo, bool query = false)
        {
            var type = classInfo.ClassType;
            if (Db != null) return Db.Objects(classInfo, query).Where(o => !(o is PersistentBase pb && pb.IsDeleted) && !IsObjectToDelete(o)).ToList();
            var all = Store.Snapshot();
            lock (known) all.AddRange(known.Where(o => !IsNewObject(o) && !all.Contains(o)));
            return all.Where(o => type.IsInstanceOfType(o) && !(o is PersistentBase pb && pb.IsDeleted) && !toDelete.Contains(o));
        }
        internal IEnumerable GetObjectsOfClass(string className)
        {
            var ci = Dictionary.GetClassInfo("", className);
            return ci == null ? Enumerable.Empty<object>() : GetObjectsOfClass(ci);
        }

        /// <summary>
        /// selectDeleted and force are ignored, and objects marked deleted are left out either way,
        /// unlike XPO, which returns deferred-deleted objects when selectDeleted is true.
        /// </summary>
        public ICollection GetObjects(XPClassInfo classInfo, CriteriaOperator condition, SortingCollection sorting, int topSelectedRecords, bool selectDeleted, bool force)
        {
            IEnumerable<object> result = GetObjectsOfClass(classInfo, true).Where(o => CriteriaEvaluator.Fits(condition, o));
            result = SortingCollection.Apply(result, sorting);
            if (topSelectedRecords > 0) result = result.Take(topSelectedRecords);
            return result.ToList();
        }
        public ICollection GetObjects(XPClassInfo classInfo, CriteriaOperator condition) => GetObjects(classInfo, condition, null, 0, false, false);
        public ICollection<T> GetObjects<T>(CriteriaOperator condition) => GetObjects(GetClassInfo(typeof(T)), condition).Cast<T>().ToList();

        public object FindObject(XPClassInfo classInfo, CriteriaOperator criteria) => GetObjectsOfClass(classInfo, true).FirstOrDefault(o => CriteriaEvaluator.Fits(criteria, o));
        /// <summary>
        /// selectDeleted is ignored here, so deleted objects are never found, whereas XPO includes
        /// objects deleted with deferred deletion when it is true.
        /// </summary>
        public object FindObject(XPClassInfo classInfo, CriteriaOperator criteria, bool selectDeleted) => FindObject(classInfo, criteria);
        public object FindObject(Type classType, CriteriaOperator criteria) => FindObject(GetClassInfo(classType), criteria);
        public object FindObject(Type classType, CriteriaOperator criteria, bool selectDeleted) => FindObject(classType, criteria);
        public T FindObject<T>(CriteriaOperator criteria) => (T)FindObject(typeof(T), criteria);
        public T FindObject<T>(CriteriaOperator criteria, bool selectDeleted) => FindObject<T>(criteria);
        public T FindObject<T>(PersistentCriteriaEvaluationBehavior behavior, CriteriaOperator criteria) => FindObject<T>(criteria);

        public object GetObjectByKey(XPClassInfo classInfo, object id)
        {
            var key = classInfo.KeyProperty;
            if (key == null || id == null) return null;
            if (Db != null)
            {
                var found = Db.ByKey(classInfo, id);
                return found is PersistentBase pb && pb.IsDeleted || found != null && IsObjectToDelete(found) ? null : found;
            }
            lock (known)
            {
                var local = known.FirstOrDefault(o => classInfo.ClassType.IsInstanceOfType(o) && !IsNewObject(o) && KeyEquals(key.GetValue(o), id));
                if (local != null) return local;
            }
            return GetObjectsOfClass(classInfo).FirstOrDefault(o => KeyEquals(key.GetValue(o), id));
        }
        static bool KeyEquals(object a, object b) => a != null && b != null && CriteriaEvaluator.Compare(a, b) == 0;
        /// <summary>
        /// alwaysGetFromDb is ignored, while in XPO true makes the session read the object from the
        /// database even when it is already loaded.
        /// </summary>
        public object GetObjectByKey(XPClassInfo classInfo, object id, bool alwaysGetFromDb) => GetObjectByKey(classInfo, id);
        public object GetObjectByKey(Type classType, object id) => GetObjectByKey(GetClassInfo(classType), id);
        public object GetObjectByKey(Type classType, object id, bool alwaysGetFromDb) => GetObjectByKey(classType, id);
        public T GetObjectByKey<T>(object id) => (T)GetObjectByKey(typeof(T), id);
        public T GetObjectByKey<T>(object id, bool alwaysGetFromDb) => GetObjectByKey<T>(id);
        public object GetKeyValue(object theObject) => GetClassInfo(theObject).KeyProperty?.GetValue(theObject);
        public void SetKeyValue(object theObject, object key) => GetClassInfo(theObject).KeyProperty?.SetValue(theObject, key);
        public ICollection GetLoadedObjects(XPClassInfo classInfo)
        {
            lock (known) return known.Where(o => classInfo.ClassType.IsInstanceOfType(o)).Concat(Db?.Loaded(classInfo) ?? Enumerable.Empty<object>()).Distinct().ToList();
        }

        // ---- object state ----

        public bool IsNewObject(object theObject) => Db != null ? !Db.IsPersisted(theObject) : !Store.Snapshot().Contains(theObject);
        public bool IsObjectToSave(object theObject) { lock (toSave) return toSave.Contains(theObject); }
        public bool IsObjectToDelete(object theObject) { lock (toDelete) return toDelete.Contains(theObject); }
        public bool IsObjectMarkedDeleted(object theObject) => theObject is PersistentBase pb && pb.IsDeleted || IsObjectToDelete(theObject);
        public ICollection GetObjectsToSave() { lock (toSave) return toSave.ToList(); }
        public ICollection GetObjectsToDelete() { lock (toDelete) return toDelete.ToList(); }

        public void Save(object theObject)
        {
            if (HoldsChanges) MarkToSave(theObject);
            else SaveCore(theObject);
        }
        public void Save(ICollection objects) { foreach (var o in objects.Cast<object>().ToList()) Save(o); }

        public void Delete(object theObject)
        {
            if (HoldsChanges) { lock (toDelete) if (!toDelete.Contains(theObject)) toDelete.Add(theObject); lock (toSave) toSave.Remove(theObject); }
            else DeleteCore(theObject);
        }
        public void Delete(ICollection objects) { foreach (var o in objects.Cast<object>().ToList()) Delete(o); }

        public void Reload(object theObject) => Db?.Reload(theObject);
        public void Reload(object theObject, bool forceAggregatesReload) => Reload(theObject);
        public void DropIdentityMap() { Db?.Clear(); lock (known) known.RemoveAll(o => !IsNewObject(o)); }
        public void DropChanges() { lock (toSave) toSave.Clear(); lock (toDelete) toDelete.Clear(); }

        /// <summary>Over a database writes the object at once; else assigns an auto key, runs OnSaving, puts the object into the store, runs OnSaved.</summary>
        internal virtual void SaveCore(object theObject)
        {
            if (WritesToDatabase) { MarkToSave(theObject); FlushChanges(); return; }
            var pb = theObject as PersistentBase;
            pb?.RaiseSaving();
            AssignKey(theObject);
            Store.Add(theObject);
            lock (known) if (!known.Contains(theObject)) known.Add(theObject);
            pb?.RaiseSaved();
            pb?.ClearModifications();
        }

        internal virtual void DeleteCore(object theObject)
        {
            if (WritesToDatabase) { lock (toDelete) if (!toDelete.Contains(theObject)) toDelete.Add(theObject); FlushChanges(); return; }
            var pb = theObject as PersistentBase;
            pb?.RaiseDeleting();
            if (pb != null)
                foreach (var m in pb.ClassInfo.Members.Where(m => m.IsAggregated && m.IsCollection))
                    if (m.GetValue(pb) is IEnumerable children) foreach (var c in children.Cast<object>().ToList()) DeleteCore(c);
            Store.Remove(theObject);
            if (pb != null) pb.IsDeleted = true;
            pb?.RaiseDeleted();
        }

        void AssignKey(object theObject)
        {
            var ci = GetClassInfo(theObject);
            var key = ci.KeyProperty;
            if (key == null || !(key.FindAttributeInfo(typeof(KeyAttribute)) is KeyAttribute ka) || !ka.AutoGenerate) return;
            var value = key.GetValue(theObject);
            if (value is Guid g && g == Guid.Empty) key.SetValue(theObject, Guid.NewGuid());
            else if (value != null && !(value is Guid) && Convert.ToInt64(value) == 0)
            {
                var root = ci; while (root.BaseClass != null) root = root.BaseClass;
                long max = Store.Snapshot().Where(o => root.ClassType.IsInstanceOfType(o)).Select(o => key.GetValue(o)).Where(v => v != null).Select(Convert.ToInt64).DefaultIfEmpty(0).Max();
                key.SetValue(theObject, max + 1);
            }
        }

        // ---- transactions ----

        public void BeginTransaction() { transactionLevel++; }
        public void CommitTransaction()
        {
            if (transactionLevel > 0) transactionLevel--;
            FlushChanges();
        }
        public void RollbackTransaction() { if (transactionLevel > 0) transactionLevel--; DropChanges(); }

        internal void FlushChanges()
        {
            if (WritesToDatabase) { Db.Commit(); return; }
            List<object> saves, deletes;
            lock (toSave) { saves = toSave.ToList(); toSave.Clear(); }
            lock (toDelete) { deletes = toDelete.ToList(); toDelete.Clear(); }
            foreach (var o in saves) if (!deletes.Contains(o) && !(o is PersistentBase pb && pb.IsDeleted)) PersistCore(o);
            foreach (var o in deletes) RemoveCore(o);
        }
        internal virtual void PersistCore(object o) => SaveCore(o);
        internal virtual void RemoveCore(object o) => DeleteCore(o);

        protected virtual MemberInfoCollection GetPropertiesListForUpdateInsert(object theObject, bool isUpdate, bool addDelayedReference)
        {
            var ci = GetClassInfo(theObject);
            return new MemberInfoCollection(ci, ci.PersistentProperties.Cast<XPMemberInfo>());
        }

        // ---- schema (never changed here) and SQL on the data layer's connection ----

        public void CreateObjectTypeRecords() { }
        public void CreateObjectTypeRecords(params XPClassInfo[] classes) { }
        public void UpdateSchema() { }
        public void UpdateSchema(params Type[] types) { foreach (var t in types) Dictionary.GetClassInfo(t); }
        public void UpdateSchema(params XPClassInfo[] types) { }
        public void UpdateSchema(bool dontCreateIfFirstTableNotExist, params XPClassInfo[] types) { }

        static Exception NoDatabase() => new NotSupportedException("This session's data layer has no database connection; its objects are kept in memory.");
        T Execute<T>(string sql, string[] parameterNames, object[] parameterValues, Func<System.Data.SqlClient.SqlCommand, T> run)
            => Db == null ? throw NoDatabase() : Db.Execute(sql, parameterNames, parameterValues, run);
        public SelectedData ExecuteQuery(string sql) => ExecuteQuery(sql, null, null);
        public SelectedData ExecuteQuery(string sql, string[] parameterNames, object[] parameterValues)
            => Execute(sql, parameterNames, parameterValues, command =>
            {
                var rows = new List<SelectStatementResultRow>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Add(new SelectStatementResultRow(values.Select(v => v is DBNull ? null : v).ToArray()));
                    }
                return new SelectedData(new SelectStatementResult(rows.ToArray()));
            });
        public object ExecuteScalar(string sql) => ExecuteScalar(sql, null, null);
        public object ExecuteScalar(string sql, string[] parameterNames, object[] parameterValues)
            => Execute(sql, parameterNames, parameterValues, command => command.ExecuteScalar() is var v && v is DBNull ? null : v);
        public int ExecuteNonQuery(string sql) => ExecuteNonQuery(sql, null, null);
        public int ExecuteNonQuery(string sql, string[] parameterNames, object[] parameterValues) => Execute(sql, parameterNames, parameterValues, command => command.ExecuteNonQuery());

        public virtual NestedUnitOfWork BeginNestedUnitOfWork() => new NestedUnitOfWork(this);

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { IsDisposed = true; }
    }

    /// <summary>Collects saves and deletes until CommitChanges.</summary>
    public class UnitOfWork : Session
    {
        public UnitOfWork() : this(XpoDefault.DataLayer) { }
        public UnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer, disposeOnDisconnect) { }
        public UnitOfWork(XPDictionary dictionary) : base(dictionary) { }

        internal override bool HoldsChanges => true;

        public virtual void CommitChanges() => FlushChanges();
        /// <summary>
        /// Only empties the save and delete lists and leaves property values as they are, whereas
        /// XPO reloads the state of the changed objects from the data store.
        /// </summary>
        public void ReloadChangedObjects() { DropChanges(); }
        public void RollbackTransaction(bool unused) => DropChanges();
    }

    public class ExplicitUnitOfWork : UnitOfWork
    {
        public ExplicitUnitOfWork() { }
        public ExplicitUnitOfWork(IDataLayer layer, params IDisposable[] disposeOnDisconnect) : base(layer, disposeOnDisconnect) { }
    }

    /// <summary>A unit of work inside another session: CommitChanges hands its changes to the parent.</summary>
    public class NestedUnitOfWork : UnitOfWork
    {
        internal NestedUnitOfWork(Session parent) : base(parent.DataLayer) { Parent = parent; }
        public Session Parent { get; }
        internal override ObjectStore Store => Parent.Store;
        internal override SqlObjects Db => Parent.Db;
        internal override bool WritesToDatabase => false;
        /// <summary>
        /// Returns the same instance, whereas XPO returns the copy of the object that belongs to
        /// the nested unit of work.
        /// </summary>
        public T GetNestedObject<T>(T obj) => obj;
        public object GetNestedObject(object obj) => obj;
        public T GetParentObject<T>(T obj) => (T)GetParentObject((object)obj);
        /// <summary>The object as the parent's: its session is the parent from now on.</summary>
        public object GetParentObject(object obj) { if (obj is PersistentBase pb) pb.Session = Parent; return obj; }
        internal override void PersistCore(object o) => Parent.Save(o);
        internal override void RemoveCore(object o) => Parent.Delete(o);
    }

    public enum LockingOption { None, Optimistic }
    public enum OptimisticLockingReadBehavior { Default, Ignore, ReloadObject, Mixed, ThrowException, MergeCollisionIgnore, MergeCollisionThrowException, MergeCollisionReload }
    public enum IdentityMapBehavior { Default, Weak, Strong }
    public enum PersistentCriteriaEvaluationBehavior { BeforeTransaction, InTransaction }
}
