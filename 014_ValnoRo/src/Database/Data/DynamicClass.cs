/*
 * Adds automatic value handling to the XPO base object, steered by IgnoreDynamicClassOptions
 * flags. Construction stores the flags and then calls InitializeNewObject, which resolves an
 * IAutoValueManager and applies default values to objects that are not being loaded. On save,
 * OnSaving raises BeforeSaving, resolves auto values and then calls the base. OnSaved then
 * resolves counter fields and raises AfterSaving when they changed. Values can also be written by
 * FieldInfo, by XPO member name or by mapped column name.
 */
namespace ValnoRo.Database.Data
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using ValnoRo;
  using ValnoRo.Database.BusinessObjects.Schema;
  using ValnoRo.Database.Data;
  using ValnoRo.Database.Interfaces;
  using ValnoRo.Database.Schema;
  using ValnoRo.Logging;
  using DevExpress.Data.Filtering;
  using DevExpress.Xpo;
  using DevExpress.Xpo.Metadata;
  using Microsoft.Practices.Unity;

  [NonPersistent]
  [MemberDesignTimeVisibility(false)]
  public class DynamicClass : ReadOnlyDynamicClass
  {
    #region Constructors

    /// <summary>
    /// The class info is looked up in the session dictionary by class name, with an empty assembly
    /// name.
    /// </summary>
    public DynamicClass(Session session, string className)
      : this(session, session.Dictionary.GetClassInfo("", className))
    {
    }

    public DynamicClass(Session session, XPClassInfo classInfo)
      : this(session, classInfo, IgnoreDynamicClassOptions.None)
    {
    }

    public DynamicClass(Session session)
      : this(session, IgnoreDynamicClassOptions.None)
    {
    }

    public DynamicClass(Session session, XPClassInfo classInfo, IgnoreDynamicClassOptions ignoreOptions)
      : base(session, classInfo)
    {
      // The flags must be stored before InitializeNewObject, because default resolution receives
      // them.
      _ignoreOptions = ignoreOptions;
      this.InitializeNewObject();
    }

    public DynamicClass(Session session, IgnoreDynamicClassOptions ignoreOptions)
      : base(session)
    {
      _ignoreOptions = ignoreOptions;
      this.InitializeNewObject();
    }

    #endregion

    #region Methods

    public void SetValue(FieldInfo def, object value)
    {
      base.SetMemberValue(def.XpoPropertyName, value);
    }

    public object this[FieldInfo def]
    {
      get
      {
        return base.GetMemberValue(def.XpoPropertyName);
      }
      set
      {
        base.SetMemberValue(def.XpoPropertyName, value);
      }
    }

    public object this[string name]
    {
      get
      {
        return base.GetMemberValue(name);
      }
      set
      {
        base.SetMemberValue(name, value);
      }
    }

    /// <summary>
    /// Finds the first member whose MappingField matches the given column name ignoring case, so
    /// "lastname" matches a member mapped to "LASTNAME". If nothing matches, the call does nothing.
    /// </summary>
    public void SetValue(string logicalFieldName, object value)
    {
      string xpoName = this.ClassInfo.Members.Cast<XPMemberInfo>()
        .Where(M => !string.IsNullOrEmpty(M.MappingField) && M.MappingField.ToUpper() == logicalFieldName.ToUpper())
        .Select(M => M.Name).FirstOrDefault();

      if (!string.IsNullOrEmpty(xpoName))
      {
        this.SetMemberValue(xpoName, value); // xpo member
      }
    }

    /// <summary>
    /// For names starting with FK or GFK, the id is treated as the key of the referenced object and
    /// that object is loaded; for example "GFK100" with id 5 loads the object of the member's
    /// ReferenceType whose key is 5. For SUPERID names the raw id is stored. Any other existing
    /// member is set to null.
    /// </summary>
    public void SetObjectPropertyByID(string objectPropertyName, object id)
    {
      XPMemberInfo member = this.ClassInfo.GetMember(objectPropertyName);
      object value = null;

      if (member != null) // xpo member
      {
        if (objectPropertyName.StartsWith("FK") || objectPropertyName.StartsWith("GFK")) // foreign key
        {
          value = base.Session.GetObjectByKey(member.ReferenceType, id); // the id is the pk of the referenced object
        }
        else if (objectPropertyName.StartsWith("SUPERID"))
        {
          value = id; // other ref column
        }

        member.SetValue(this, value);
      }
    }

    public void InitializeNewObject()
    {
      // The manager is resolved only once per instance.
      if (_autoValManager == null)
      {
        _autoValManager = GardatraMain.Container.ResolveType<IAutoValueManager>();
      }

      // IsLoading is true while XPO fills the object from the database, so loaded rows keep their
      // stored values instead of receiving defaults.
      if (this.IsLoading == false)
      {
        this._autoValManager.ResolveDefaultValues(this, _ignoreOptions);
      }

    }

    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }

    protected override void OnSaved()
    {
      base.OnSaved();

      // Counter fields run only if neither CounterFields nor All is ignored, the session is a
      // UnitOfWork, and the ID is positive.
      if (!_ignoreOptions.HasFlag(IgnoreDynamicClassOptions.CounterFields)
        && !_ignoreOptions.HasFlag(IgnoreDynamicClassOptions.All)
        && base.Session is UnitOfWork // new object not yet committed into database
        && GetMemberValue<int>("ID") > 0)
      {
        // AfterSaving is raised only when ResolveCounterFields reports true.
        if (this._autoValManager.ResolveCounterFields(this, _ignoreOptions))
        {
          this.AfterSaving?.Invoke(this, EventArgs.Empty);
        }
      }
    }

    protected override void OnSaving()
    {
      // BeforeSaving handlers run before auto values are resolved, so the values they set can feed
      // into that step. Only the AutoValues flag is checked here.
      this.BeforeSaving?.Invoke(this, EventArgs.Empty);

      if (!_ignoreOptions.HasFlag(IgnoreDynamicClassOptions.AutoValues))
      {
        this._autoValManager.ResolveAutoValues(this);
      }

      base.OnSaving();
    }

    #endregion Methods

    #region Properties

    [NonPersistent]
    [MemberDesignTimeVisibility(false)]
    public IgnoreDynamicClassOptions IgnoreOptions
    {
      get { return _ignoreOptions; }
      // A later change affects the following saves, but not defaults that were already resolved
      // during construction.
      set { _ignoreOptions = value; }
    }

    #endregion Properties

    #region Events

    public event EventHandler<EventArgs> BeforeSaving;
    public event EventHandler<EventArgs> AfterSaving;
    #endregion Events

    #region Fields

    private IgnoreDynamicClassOptions _ignoreOptions;
    private IAutoValueManager _autoValManager;
    #endregion Fields
  }
}
