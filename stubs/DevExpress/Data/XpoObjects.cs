// Stand-in for DevExpress.Xpo (not served): the persistent object base classes, kept by their Session.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    /// <summary>An object that belongs to a Session.</summary>
    public interface IXPSessionObject
    {
        Session Session { get; }
        XPClassInfo ClassInfo { get; }
    }

    public interface IXPModificationsStore
    {
        bool HasModifications();
        bool GetPropertyModified(XPMemberInfo member);
        object GetPropertyOldValue(XPMemberInfo member);
        void ClearModifications();
    }

    /// <summary>The base of every persistent object: property values, change notification, Save/Delete through the Session.</summary>
    [NonPersistent]
    public abstract class PersistentBase : IXPSessionObject, INotifyPropertyChanged, IXPModificationsStore
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> oldValues = new Dictionary<string, object>();
        readonly Dictionary<string, object> collections = new Dictionary<string, object>();
        XPClassInfo classInfo;

        protected PersistentBase() : this(XpoDefault.Session ?? Session.DefaultSession) { }
        protected PersistentBase(Session session) : this(session, null) { }
        protected PersistentBase(Session session, XPClassInfo classInfo)
        {
            Session = session ?? Session.DefaultSession;
            this.classInfo = classInfo;
            // an object a row is read into is not new: it gets no initialization and is filled while IsLoading
            if (DevExpress.Xpo.Session.TakeLoading(Session)) { IsLoading = true; return; }
            Session?.RegisterNew(this);
            AfterConstruction();
        }

        [NonPersistent, Browsable(false)] public Session Session { get; internal set; }
        [NonPersistent, Browsable(false)] public XPClassInfo ClassInfo => classInfo ?? (classInfo = Session.Dictionary.GetClassInfo(GetType()));
        [NonPersistent, Browsable(false)] public bool IsLoading { get; internal set; }
        [NonPersistent, Browsable(false)] public bool IsDeleted { get; internal set; }
        [NonPersistent, Browsable(false)] public bool IsInvalidated => IsDeleted;
        [NonPersistent, Browsable(false)] public object This => this;

        public event PropertyChangedEventHandler PropertyChanged;
        public event ObjectChangeEventHandler Changed;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoading() { }
        protected virtual void OnLoaded() { }
        internal void RaiseSaving() => OnSaving();
        internal void RaiseSaved() => OnSaved();
        internal void RaiseDeleting() => OnDeleting();
        internal void RaiseDeleted() => OnDeleted();
        internal void RaiseLoaded() => OnLoaded();

        /// <summary>Records the change, marks the object for saving in its unit of work and raises PropertyChanged.</summary>
        protected virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (IsLoading) return;
            if (propertyName != null && !oldValues.ContainsKey(propertyName)) oldValues[propertyName] = oldValue;
            Session?.MarkChanged(this);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            Changed?.Invoke(this, new ObjectChangeEventArgs(propertyName, oldValue, newValue));
        }
        protected void OnChanged(string propertyName) => OnChanged(propertyName, null, null);
        protected void OnChanged() => OnChanged(null, null, null);

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            T old = propertyValueHolder;
            propertyValueHolder = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected bool SetPropertyValue(string propertyName, object newValue)
        {
            values.TryGetValue(propertyName, out var old);
            if (Equals(old, newValue)) return false;
            values[propertyName] = newValue;
            OnChanged(propertyName, old, newValue);
            return true;
        }
        protected bool SetPropertyValue<T>(string propertyName, T newValue) => SetPropertyValue(propertyName, (object)newValue);
        protected object GetPropertyValue(string propertyName) => values.TryGetValue(propertyName, out var v) ? v : null;
        protected T GetPropertyValue<T>(string propertyName) => values.TryGetValue(propertyName, out var v) && v is T t ? t : default(T);

        /// <summary>
        /// GetDelayedPropertyValue reads the value already held in memory, while in DevExpress XPO
        /// a delayed property is fetched from the database the first time it is read.
        /// </summary>
        protected T GetDelayedPropertyValue<T>([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) => GetPropertyValue<T>(propertyName);
        protected object GetDelayedPropertyValue(string propertyName) => GetPropertyValue(propertyName);
        protected bool SetDelayedPropertyValue<T>(string propertyName, T value) => SetPropertyValue(propertyName, (object)value);
        protected bool SetDelayedPropertyValue(string propertyName, object value) => SetPropertyValue(propertyName, value);

        internal void SetStoredValue(string name, object value) => values[name] = value;
        internal object GetStoredValue(string name) => GetPropertyValue(name);
        /// <summary>Sets a member added by XPClassInfo.CreateMember, recording the change.</summary>
        internal void SetDynamicValue(string name, object value) => SetPropertyValue(name, value);

        /// <summary>The objects of T whose association member (same Association name) points at this object.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName)
        {
            if (!collections.TryGetValue(propertyName, out var c))
            {
                c = new XPCollection<T>(Session, this, ClassInfo.FindMember(propertyName));
                collections[propertyName] = c;
            }
            return (XPCollection<T>)c;
        }
        protected XPCollection GetCollection(string propertyName)
        {
            if (!collections.TryGetValue(propertyName, out var c))
            {
                var member = ClassInfo.GetMember(propertyName);
                c = new XPCollection(Session, this, member);
                collections[propertyName] = c;
            }
            return (XPCollection)c;
        }

        public object GetMemberValue(string propertyName)
        {
            var m = ClassInfo.FindMember(propertyName) ?? ClassInfo.GetPersistentMember(propertyName);
            if (m != null) return m.GetValue(this);
            return GetPropertyValue(propertyName);
        }
        public void SetMemberValue(string propertyName, object newValue)
        {
            var m = ClassInfo.FindMember(propertyName) ?? ClassInfo.GetPersistentMember(propertyName);
            if (m != null) m.SetValue(this, newValue); else SetPropertyValue(propertyName, newValue);
        }

        public object Evaluate(CriteriaOperator expression) => new CriteriaEvaluator().Eval(expression, this);
        public object Evaluate(string expression) => Evaluate(CriteriaOperator.Parse(expression));
        public bool Fit(CriteriaOperator condition) => CriteriaEvaluator.Fits(condition, this);
        public bool Fit(string condition) => Fit(CriteriaOperator.Parse(condition));
        protected object EvaluateAlias(string memberName)
        {
            var alias = ClassInfo.GetMember(memberName).FindAttributeInfo(typeof(PersistentAliasAttribute)) as PersistentAliasAttribute;
            if (alias == null) throw new InvalidOperationException(memberName + " has no PersistentAlias");
            return Evaluate(alias.AliasExpression);
        }

        public virtual void Save() => Session.Save(this);
        public virtual void Delete() => Session.Delete(this);
        public virtual void Reload() => Session.Reload(this);

        // IXPModificationsStore
        bool IXPModificationsStore.HasModifications() => oldValues.Count > 0;
        bool IXPModificationsStore.GetPropertyModified(XPMemberInfo member) => oldValues.ContainsKey(member.Name);
        object IXPModificationsStore.GetPropertyOldValue(XPMemberInfo member) => oldValues.TryGetValue(member.Name, out var v) ? v : null;
        void IXPModificationsStore.ClearModifications() => oldValues.Clear();
        internal void ClearModifications() => oldValues.Clear();
        public static IXPModificationsStore GetModificationsStore(object theObject) => theObject as IXPModificationsStore;
    }

    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);
    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(string propertyName, object oldValue, object newValue) { PropertyName = propertyName; OldValue = oldValue; NewValue = newValue; }
        public string PropertyName { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    [NonPersistent]
    public abstract class XPBaseObject : PersistentBase
    {
        protected XPBaseObject() { }
        protected XPBaseObject(Session session) : base(session) { }
        protected XPBaseObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
    }

    [NonPersistent]
    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject() { }
        protected XPCustomObject(Session session) : base(session) { }
        protected XPCustomObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
    }

    [NonPersistent]
    public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject() { }
        protected XPLiteObject(Session session) : base(session) { }
        protected XPLiteObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
    }

    /// <summary>A persistent object with an auto-generated integer key Oid.</summary>
    [NonPersistent]
    public abstract class XPObject : XPCustomObject
    {
        int oid;
        protected XPObject() { }
        protected XPObject(Session session) : base(session) { }
        protected XPObject(Session session, XPClassInfo classInfo) : base(session, classInfo) { }
        [Key(true), Persistent("OID")]
        public int Oid { get => oid; set => SetPropertyValue(nameof(Oid), ref oid, value); }
    }

    /// <summary>A value loaded on first access (kept in memory here).</summary>
    public class XPDelayedProperty
    {
        public object Value { get; set; }
        /// <summary>
        /// IsLoaded is fixed at true, whereas in XPO it stays false until the value has been
        /// fetched.
        /// </summary>
        public bool IsLoaded => true;
    }
}
