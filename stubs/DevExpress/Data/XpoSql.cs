// Stand-in for DevExpress.Xpo (not served): the objects of a session whose data layer is over an MSSqlConnectionProvider,
// read from and written to their tables through System.Data.SqlClient.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>One column of a class's table and the member it holds (for a struct member, e.g. a composite key, one of its fields).</summary>
    internal sealed class SqlColumn
    {
        public string Name;
        public XPMemberInfo Member;
        public MemberInfo Part;
        public Type Type;
        public XPClassInfo Reference;
        public ValueConverter Converter;

        public object Get(object o)
        {
            object v = Member.GetValue(o);
            if (Part == null || v == null) return v;
            return Part is FieldInfo f ? f.GetValue(v) : ((PropertyInfo)Part).GetValue(v);
        }

        public void Set(object o, object value)
        {
            if (Part == null) { Member.SetValue(o, value); return; }
            object box = Member.GetValue(o) ?? Activator.CreateInstance(Member.MemberType);
            if (Part is FieldInfo f) f.SetValue(box, value); else ((PropertyInfo)Part).SetValue(box, value);
            Member.SetValue(o, box);
        }

        /// <summary>The columns of the members: [Persistent] name or member name; a struct member gives one column per field or property.</summary>
        public static List<SqlColumn> Of(IEnumerable<XPMemberInfo> members)
        {
            var columns = new List<SqlColumn>();
            foreach (var m in members)
            {
                if (m.Converter == null && IsStruct(m.MemberType))
                {
                    var parts = m.MemberType.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>()
                        .Concat(m.MemberType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0));
                    foreach (var part in parts.Where(p => !p.IsDefined(typeof(NonPersistentAttribute), true)))
                    {
                        var type = part is FieldInfo f ? f.FieldType : ((PropertyInfo)part).PropertyType;
                        var mapTo = part.GetCustomAttribute<PersistentAttribute>(true)?.MapTo;
                        columns.Add(new SqlColumn
                        {
                            Name = string.IsNullOrEmpty(mapTo) ? m.Name + part.Name : mapTo, Member = m, Part = part, Type = type,
                            Reference = typeof(IXPSessionObject).IsAssignableFrom(type) ? m.Owner.Dictionary.GetClassInfo(type) : null,
                        });
                    }
                    continue;
                }
                columns.Add(new SqlColumn
                {
                    Name = m.MappingField, Member = m, Type = m.MemberType, Reference = m.ReferenceType,
                    Converter = m.Converter ?? (typeof(System.Drawing.Image).IsAssignableFrom(m.MemberType) ? new ImageValueConverter() : null),
                });
            }
            return columns;
        }

        static bool IsStruct(Type t) => t.IsValueType && !t.IsPrimitive && !t.IsEnum && Nullable.GetUnderlyingType(t) == null
            && t != typeof(decimal) && t != typeof(DateTime) && t != typeof(Guid) && t != typeof(TimeSpan);

        /// <summary>The value written to the column: a referenced object's key, a converted value; DateTime.MinValue and TimeSpan as XPO stores them.</summary>
        public object ToDb(object value)
        {
            if (Reference != null) value = value == null ? null : Reference.KeyProperty?.GetValue(value);
            else if (Converter != null) value = Converter.ConvertToStorageType(value);
            switch (value)
            {
                case null: return DBNull.Value;
                case DateTime d when d == DateTime.MinValue: return DBNull.Value;
                case TimeSpan t: return t.TotalSeconds;
                case Enum e: return Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType()), CultureInfo.InvariantCulture);
                case char c: return c.ToString();
                default: return value;
            }
        }

        /// <summary>The member value of a column value (not for references).</summary>
        public object FromDb(object value)
        {
            if (value is DBNull) value = null;
            if (Converter != null) return Converter.ConvertFromStorageType(value);
            var t = Nullable.GetUnderlyingType(Type) ?? Type;
            if (value == null) return null;
            if (t == typeof(TimeSpan) && !(value is TimeSpan)) return TimeSpan.FromSeconds(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (t == typeof(char) && value is string s) return s.Length > 0 ? s[0] : '\0';
            if (t == typeof(bool) && !(value is bool)) return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            return XPMemberInfo.ConvertTo(value, t);
        }
    }

    /// <summary>
    /// The objects a session has read from or written to the database, one identity map per table. A class's table is read
    /// whole when first asked for and again for every query (new rows join, rows gone leave, unchanged objects take the
    /// stored values); a missing key is read alone. References are loaded by key.
    /// </summary>
    internal sealed class SqlObjects
    {
        sealed class Identity : IEqualityComparer<object>
        {
            public static readonly Identity Instance = new Identity();
            bool IEqualityComparer<object>.Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }

        sealed class TableMap
        {
            public readonly Dictionary<string, object> ByKey = new Dictionary<string, object>();
            public List<object> Order = new List<object>();
            public bool Complete;
        }

        readonly Session session;
        readonly MSSqlConnectionProvider provider;
        readonly Dictionary<string, TableMap> tables = new Dictionary<string, TableMap>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, HashSet<string>> tableColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<object> persisted = new HashSet<object>(Identity.Instance);
        readonly Dictionary<string, string> objectTypes = new Dictionary<string, string>();
        readonly Dictionary<XPClassInfo, KeyValuePair<int, List<SqlColumn>>> classColumns = new Dictionary<XPClassInfo, KeyValuePair<int, List<SqlColumn>>>();

        /// <summary>The columns of a class's persistent members (made again when members were added).</summary>
        List<SqlColumn> ColumnsOf(XPClassInfo ci)
        {
            int count = ci.Members.Count;
            lock (this)
            {
                if (classColumns.TryGetValue(ci, out var known) && known.Key == count) return known.Value;
                var columns = SqlColumn.Of(ci.PersistentProperties.Cast<XPMemberInfo>());
                classColumns[ci] = new KeyValuePair<int, List<SqlColumn>>(count, columns);
                return columns;
            }
        }

        SqlObjects(Session session, MSSqlConnectionProvider provider) { this.session = session; this.provider = provider; }

        /// <summary>The database objects of a session whose data layer is over SQL Server (also behind a data cache node); else null.</summary>
        public static SqlObjects For(Session session, IDataLayer layer)
        {
            IDataStore store = (layer as Helpers.BaseDataLayer)?.ConnectionProvider;
            if (store is DataCacheNode node && node.Nested is DataCacheRoot root) store = root.Nested;
            return store is MSSqlConnectionProvider sql ? new SqlObjects(session, sql) : null;
        }

        public SqlConnection Open()
        {
            var connection = provider.CreateConnection();
            connection.Open();
            return connection;
        }

        public bool IsPersisted(object o) { lock (this) return persisted.Contains(o); }

        TableMap Map(string table) => tables.TryGetValue(table, out var map) ? map : tables[table] = new TableMap();

        // ---- keys ----

        static string Norm(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return "\0";
                case string s: return s.ToUpperInvariant();
                case Guid g: return g.ToString().ToUpperInvariant();
                case DateTime d: return d.Ticks.ToString(CultureInfo.InvariantCulture);
                case Enum e: return Convert.ToInt64(e).ToString(CultureInfo.InvariantCulture);
                case IConvertible c when !(v is bool) && !(v is char):
                    return Convert.ToDecimal(c, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }

        static List<SqlColumn> KeyColumns(XPClassInfo ci)
            => ci.KeyProperty == null ? throw new InvalidOperationException("The class " + ci.FullName + " has no key.") : SqlColumn.Of(new[] { ci.KeyProperty });

        static string KeyOfObject(List<SqlColumn> keys, object o) => string.Join("|", keys.Select(k => Norm(k.ToDb(k.Get(o)))));

        /// <summary>A key value as given to GetObjectByKey: a plain value, or a struct whose fields are the key's columns.</summary>
        static string KeyOfId(List<SqlColumn> keys, object id)
        {
            if (keys.Count == 1 && keys[0].Part == null) return Norm(keys[0].Reference != null && id is IXPSessionObject ? keys[0].ToDb(id) : id);
            return string.Join("|", keys.Select(k =>
            {
                object part = k.Part is FieldInfo f ? f.GetValue(id) : ((PropertyInfo)k.Part).GetValue(id);
                return Norm(k.Reference != null && part is IXPSessionObject ? k.ToDb(part) : part);
            }));
        }

        // ---- reading ----

        sealed class Rows
        {
            public string[] Names;
            public List<object[]> Values = new List<object[]>();
            public int Index(string column) => Array.FindIndex(Names, n => string.Equals(n, column, StringComparison.OrdinalIgnoreCase));
        }

        Rows Query(string sql, IList<object> parameters)
        {
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; parameters != null && i < parameters.Count; i++) command.Parameters.AddWithValue("@p" + i, parameters[i] ?? DBNull.Value);
                using (var reader = command.ExecuteReader())
                {
                    var rows = new Rows { Names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray() };
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows.Values.Add(values);
                    }
                    return rows;
                }
            }
        }

        HashSet<string> Columns(string table)
        {
            lock (this)
                if (tableColumns.TryGetValue(table, out var known)) return known;
            // Only the table's existing columns are read; no table or column is ever created. XPO,
            // when its AutoCreateOption allows schema changes, creates missing tables and columns
            // before it writes.
            var columns = new HashSet<string>(Query("SELECT * FROM [" + table + "] WHERE 1 = 0", null).Names, StringComparer.OrdinalIgnoreCase);
            lock (this) return tableColumns[table] = columns;
        }

        /// <summary>The class of a row: the class named by its ObjectType (XPO's type column, for classes sharing a table), else the class asked for.</summary>
        XPClassInfo ClassOfRow(XPClassInfo asked, Rows rows, object[] row)
        {
            int index = rows.Index("ObjectType");
            if (index < 0 || row[index] is DBNull) return asked;
            string oid = Norm(row[index]);
            string type;
            lock (this)
                if (!objectTypes.TryGetValue(oid, out type))
                    objectTypes[oid] = type = Query("SELECT TypeName FROM XPObjectType WHERE OID = @p0", new[] { row[index] }).Values.FirstOrDefault()?[0] as string;
            var ci = type == null ? null : session.Dictionary.GetClassInfo("", type);
            return ci != null && !ci.IsAbstract && ci.TableName.Equals(asked.TableName, StringComparison.OrdinalIgnoreCase) ? ci : asked;
        }

        /// <summary>Reads the rows of a class's table (all, or the one with the given key) into the identity map.</summary>
        List<object> Load(XPClassInfo ci, string keyFilter, object id, bool refresh)
        {
            string table = ci.TableName;
            var keys = KeyColumns(ci);
            string sql = "SELECT * FROM [" + table + "]";
            var parameters = new List<object>();
            if (keyFilter != null)
            {
                var parts = keys.Count == 1 && keys[0].Part == null ? new[] { id }
                    : keys.Select(k => k.Part is FieldInfo f ? f.GetValue(id) : ((PropertyInfo)k.Part).GetValue(id)).ToArray();
                sql += " WHERE " + string.Join(" AND ", keys.Select((k, i) => "[" + k.Name + "] = @p" + i));
                parameters.AddRange(parts.Select((p, i) => keys[i].Reference != null && p is IXPSessionObject ? keys[i].ToDb(p) : p));
            }
            Rows rows = Query(sql, parameters);
            var keyIndexes = keys.Select(k => rows.Index(k.Name)).ToList();
            var result = new List<object>();
            var fill = new List<KeyValuePair<object, object[]>>();
            lock (this)
            {
                var map = Map(table);
                foreach (var row in rows.Values)
                {
                    string key = string.Join("|", keyIndexes.Select(i => Norm(i < 0 ? null : row[i])));
                    if (map.ByKey.TryGetValue(key, out var existing))
                    {
                        result.Add(existing);
                        if (refresh && !session.IsObjectToSave(existing) && !(PersistentBase.GetModificationsStore(existing)?.HasModifications() ?? false))
                            fill.Add(new KeyValuePair<object, object[]>(existing, row));
                        continue;
                    }
                    var created = Session.CreateLoaded(ClassOfRow(ci, rows, row), session);
                    map.ByKey[key] = created;
                    map.Order.Add(created);
                    persisted.Add(created);
                    result.Add(created);
                    fill.Add(new KeyValuePair<object, object[]>(created, row));
                }
                if (keyFilter == null)
                {
                    var kept = new HashSet<object>(result, Identity.Instance);
                    foreach (var gone in map.ByKey.Where(e => !kept.Contains(e.Value)).ToList()) map.ByKey.Remove(gone.Key);
                    map.Order = map.Order.Where(kept.Contains).ToList();
                    map.Complete = true;
                }
            }
            // values first, references after: a referenced row may point back at one of these objects
            foreach (var pair in fill) SetValues(pair.Key, rows, pair.Value, false);
            foreach (var pair in fill) SetValues(pair.Key, rows, pair.Value, true);
            foreach (var pair in fill)
            {
                var pb = pair.Key as PersistentBase;
                if (pb == null || !pb.IsLoading) continue;
                pb.IsLoading = false;
                pb.ClearModifications();
                pb.RaiseLoaded();
            }
            return result;
        }

        void SetValues(object o, Rows rows, object[] row, bool references)
        {
            var pb = o as PersistentBase;
            bool wasLoading = pb?.IsLoading ?? false;
            if (pb != null) pb.IsLoading = true;
            try
            {
                foreach (var column in ColumnsOf(session.GetClassInfo(o)))
                {
                    if ((column.Reference != null) != references) continue;
                    int index = rows.Index(column.Name);
                    if (index < 0) continue;
                    object value = row[index];
                    value = references ? (value is DBNull ? null : session.GetObjectByKey(column.Reference, value)) : column.FromDb(value);
                    // a value the member holds already is not set again (a setter may not take the default, e.g. null image data)
                    if (!Equals(column.Get(o), value)) column.Set(o, value);
                }
            }
            finally
            {
                if (pb != null) pb.IsLoading = wasLoading;
            }
        }

        /// <summary>The session's objects of a class (and its subclasses in the same table); a query reads the table again.</summary>
        public List<object> Objects(XPClassInfo ci, bool query)
        {
            if (!ci.IsPersistent || ci.KeyProperty == null) return new List<object>();
            bool complete;
            lock (this) complete = Map(ci.TableName).Complete;
            if (query || !complete) Load(ci, null, null, true);
            lock (this) return Map(ci.TableName).Order.Where(ci.ClassType.IsInstanceOfType).ToList();
        }

        /// <summary>The objects of a class read so far (nothing is read).</summary>
        public List<object> Loaded(XPClassInfo ci)
        {
            lock (this) return tables.TryGetValue(ci.TableName, out var map) ? map.Order.Where(ci.ClassType.IsInstanceOfType).ToList() : new List<object>();
        }

        public object ByKey(XPClassInfo ci, object id)
        {
            if (id == null || id is DBNull || !ci.IsPersistent || ci.KeyProperty == null) return null;
            var keys = KeyColumns(ci);
            string key = KeyOfId(keys, id);
            lock (this)
                if (Map(ci.TableName).ByKey.TryGetValue(key, out var known))
                    return ci.ClassType.IsInstanceOfType(known) ? known : null;
            var found = Load(ci, key, id, false).FirstOrDefault();
            return found != null && ci.ClassType.IsInstanceOfType(found) ? found : null;
        }

        /// <summary>Reads an object's row again; its values are overwritten.</summary>
        public void Reload(object o)
        {
            var ci = session.GetClassInfo(o);
            if (!IsPersisted(o) || ci.KeyProperty == null) return;
            var keys = KeyColumns(ci);
            var id = ci.KeyProperty.GetValue(o);
            (PersistentBase.GetModificationsStore(o))?.ClearModifications();
            Load(ci, KeyOfId(keys, id), id, true);
        }

        public void Clear() { lock (this) tables.Clear(); }

        // ---- writing ----

        /// <summary>
        /// Writes the session's pending saves and deletes in one transaction: INSERT (an identity key comes back through
        /// SCOPE_IDENTITY()), UPDATE of the members the session lists for update, DELETE (with aggregated children).
        /// Objects saved while saving (OnSaving) are written in the same transaction.
        /// </summary>
        public void Commit()
        {
            var saved = new List<object>();
            var deleted = new List<object>();
            var saving = new HashSet<object>(Identity.Instance);
            var taken = new List<object>();
            var takenDeletes = new List<object>();
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    for (int round = 0; round < 100; round++)
                    {
                        session.TakeChanges(out var saves, out var deletes);
                        if (saves.Count == 0 && deletes.Count == 0) break;
                        taken.AddRange(saves);
                        takenDeletes.AddRange(deletes);
                        foreach (var o in deletes) (o as PersistentBase)?.RaiseDeleting();
                        foreach (var o in saves.Where(o => !deletes.Contains(o) && saving.Add(o))) (o as PersistentBase)?.RaiseSaving();
                        foreach (var o in saves.Where(o => !deletes.Contains(o) && !(o is PersistentBase pb && pb.IsDeleted)))
                            Persist(o, transaction, saving, saved);
                        foreach (var o in deletes) Remove(o, transaction, deleted);
                    }
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    session.ReturnChanges(taken, takenDeletes);
                    throw;
                }
            }
            foreach (var o in deleted)
            {
                lock (this)
                {
                    persisted.Remove(o);
                    foreach (var map in tables.Values)
                        foreach (var entry in map.ByKey.Where(e => ReferenceEquals(e.Value, o)).ToList()) { map.ByKey.Remove(entry.Key); map.Order.Remove(o); }
                }
                if (o is PersistentBase pb) { pb.IsDeleted = true; pb.RaiseDeleted(); }
            }
            foreach (var o in saved)
            {
                var ci = session.GetClassInfo(o);
                lock (this)
                {
                    persisted.Add(o);
                    var map = Map(ci.TableName);
                    string key = KeyOfObject(KeyColumns(ci), o);
                    if (!map.ByKey.ContainsKey(key)) { map.ByKey[key] = o; map.Order.Add(o); }
                }
                (o as PersistentBase)?.ClearModifications();
                (o as PersistentBase)?.RaiseSaved();
            }
        }

        static SqlCommand Command(SqlTransaction transaction, string sql, IList<object> parameters)
        {
            var command = transaction.Connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = sql;
            for (int i = 0; i < parameters.Count; i++) command.Parameters.AddWithValue("@p" + i, parameters[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>The ObjectType of a class in a table that has that column (its XPObjectType row is added when missing).</summary>
        object ObjectType(XPClassInfo ci, SqlTransaction transaction)
        {
            using (var find = Command(transaction, "SELECT OID FROM XPObjectType WHERE TypeName = @p0", new object[] { ci.FullName }))
            {
                var oid = find.ExecuteScalar();
                if (oid != null && !(oid is DBNull)) return oid;
            }
            using (var add = Command(transaction, "INSERT INTO XPObjectType (TypeName, AssemblyName) VALUES (@p0, @p1); SELECT SCOPE_IDENTITY()",
                       new object[] { ci.FullName, ci.ClassType.Assembly.GetName().Name }))
                return Convert.ToInt32(add.ExecuteScalar(), CultureInfo.InvariantCulture);
        }

        void Persist(object o, SqlTransaction transaction, HashSet<object> saving, List<object> saved)
        {
            if (saved.Contains(o, Identity.Instance)) return;
            saved.Add(o);
            var ci = session.GetClassInfo(o);
            bool isNew = !IsPersisted(o);
            var members = session.PropertiesForUpdateInsert(o, !isNew).Where(m => m.IsPersistent).ToList();
            var columns = SqlColumn.Of(members);
            // a new object it refers to is written first, so that its key is known
            foreach (var c in columns.Where(c => c.Reference != null))
                if (c.Get(o) is PersistentBase referenced && !IsPersisted(referenced) && !referenced.IsDeleted && referenced.Session != null
                    && ReferenceEquals(referenced.Session.Db, this) && !saved.Contains(referenced, Identity.Instance))
                {
                    if (saving.Add(referenced)) referenced.RaiseSaving();
                    Persist(referenced, transaction, saving, saved);
                }

            var keyMember = ci.KeyProperty;
            var key = keyMember?.FindAttributeInfo(typeof(KeyAttribute)) as KeyAttribute;
            bool identity = key != null && key.AutoGenerate && keyMember.StorageType != typeof(Guid) && keyMember.StorageType != typeof(string);
            var keys = KeyColumns(ci);
            string table = "[" + ci.TableName + "]";
            if (isNew)
            {
                if (key != null && key.AutoGenerate && keyMember.StorageType == typeof(Guid) && Equals(keyMember.GetValue(o), Guid.Empty))
                    keyMember.SetValue(o, Guid.NewGuid());
                var insert = columns.Where(c => !(identity && c.Member == keyMember)).ToList();
                var names = insert.Select(c => "[" + c.Name + "]").ToList();
                var values = insert.Select(c => c.ToDb(c.Get(o))).ToList();
                if (Columns(ci.TableName).Contains("ObjectType") && !insert.Any(c => c.Name.Equals("ObjectType", StringComparison.OrdinalIgnoreCase)))
                {
                    names.Add("[ObjectType]");
                    values.Add(ObjectType(ci, transaction));
                }
                string sql = names.Count == 0 ? "INSERT INTO " + table + " DEFAULT VALUES"
                    : "INSERT INTO " + table + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")";
                using (var command = Command(transaction, identity ? sql + "; SELECT SCOPE_IDENTITY()" : sql, values))
                {
                    if (identity) keyMember.SetValue(o, Convert.ChangeType(command.ExecuteScalar(), Nullable.GetUnderlyingType(keyMember.MemberType) ?? keyMember.MemberType, CultureInfo.InvariantCulture));
                    else command.ExecuteNonQuery();
                }
                return;
            }
            var update = columns.Where(c => c.Member != keyMember).ToList();
            if (update.Count == 0) return;
            var parameters = update.Select(c => c.ToDb(c.Get(o))).Concat(keys.Select(k => k.ToDb(k.Get(o)))).ToList();
            string set = string.Join(", ", update.Select((c, i) => "[" + c.Name + "] = @p" + i));
            string where = string.Join(" AND ", keys.Select((k, i) => "[" + k.Name + "] = @p" + (update.Count + i)));
            // The WHERE matches the key columns only, and the count of changed rows is never
            // checked. XPO, for classes with optimistic locking (its default for XPBaseObject
            // descendants), also matches and advances the OptimisticLockField column. When no row
            // matches, XPO throws a LockingException.
            using (var command = Command(transaction, "UPDATE " + table + " SET " + set + " WHERE " + where, parameters))
                command.ExecuteNonQuery();
        }

        void Remove(object o, SqlTransaction transaction, List<object> deleted)
        {
            if (deleted.Contains(o, Identity.Instance)) return;
            deleted.Add(o);
            var ci = session.GetClassInfo(o);
            foreach (var m in ci.Members.Where(m => m.IsAggregated && m.IsCollection))
                if (m.GetValue(o) is IEnumerable children)
                    foreach (var child in children.Cast<object>().ToList()) { (child as PersistentBase)?.RaiseDeleting(); Remove(child, transaction, deleted); }
            if (!IsPersisted(o)) return;
            var keys = KeyColumns(ci);
            // The row is always removed with DELETE. XPO, for classes with deferred deletion (its
            // default for XPCustomObject and XPObject), instead sets the row's GCRecord column and
            // keeps the row.
            using (var command = Command(transaction, "DELETE FROM [" + ci.TableName + "] WHERE " + string.Join(" AND ", keys.Select((k, i) => "[" + k.Name + "] = @p" + i)),
                       keys.Select(k => k.ToDb(k.Get(o))).ToList()))
                command.ExecuteNonQuery();
        }

        // ---- direct SQL ----

        public T Execute<T>(string sql, string[] parameterNames, object[] parameterValues, Func<SqlCommand, T> run)
        {
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; parameterNames != null && i < parameterNames.Length; i++)
                {
                    string name = parameterNames[i].StartsWith("@") ? parameterNames[i] : "@" + parameterNames[i];
                    command.Parameters.AddWithValue(name, parameterValues?[i] ?? DBNull.Value);
                }
                return run(command);
            }
        }
    }
}
