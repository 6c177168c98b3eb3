/*
 * A read-side base for XPO objects. It locates the object's TableInfo by its logical table name,
 * caches it, and uses its display formats to build display strings for several scopes, with
 * single-line flattening. It also reads key values and normalizes empty keys to 0 or Guid.Empty.
 * Further helpers look up the preview image stored under the object's ID and table, read typed
 * member values and test member existence. GetDisplayNameForScope and ConvertFormatStringToContent
 * both depend on GetTableDefintion, and ToString falls back on the DisplayName member when the
 * display string is empty.
 */
namespace ValnoRo.Database.Data
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using ValnoRo;
  using ValnoRo.Database.BusinessObjects.Schema;
  using ValnoRo.Database.Data;
  using ValnoRo.Database.Interfaces;
  using ValnoRo.Database.Schema;
  using ValnoRo.Logging;
  using ValnoRo.Types;
  using DevExpress.Data.Filtering;
  using DevExpress.Xpo;
  using DevExpress.Xpo.Metadata;

  [NonPersistent]
  [MemberDesignTimeVisibility(false)]
  public class ReadOnlyDynamicClass : XPBaseObject
  {
    #region Constructors

    public ReadOnlyDynamicClass(Session session, string className)
      : this(session, session.Dictionary.GetClassInfo("", className))
    {
    }

    public ReadOnlyDynamicClass(Session session, XPClassInfo classInfo)
      : base(session, classInfo)
    {
      _databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
    }

    public ReadOnlyDynamicClass(Session session)
      : base(session)
    {
      _databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Gibt die TableInfo des aktuellen Objektes zurück.
    ///   Es wird nach dem logischen Tabellennamen der DB gesucht - NICHT nach dem Klassennamen.
    /// </summary>
    public virtual TableInfo GetTableDefintion(Session session = null)
    {
      // The result is cached after the first lookup, so later calls ignore the session argument.
      if (this._TableDef == null)
      {
        string table = base.ClassInfo.TableName;

        // GardatraTaskDummy is stored under the logical table COBRATASK.
        if (table.Equals("GardatraTaskDummy"))
        {
          table = "COBRATASK";
        }

        // Without a session the schema service is asked; with a session, TableInfo objects are
        // queried for a matching LogicalName.
        if (session == null)
        {
          this._TableDef = _databaseSchema.GetTableByLogicalName(table);
        }
        else
        {
          CriteriaOperator filter = CriteriaOperator.Parse("LogicalName=?", table);
          this._TableDef = session.FindObject<TableInfo>(filter);
        }
      }

      return this._TableDef;
    }

    /// <summary>
    /// Lädt evtl. vorhandenes Symbol bzw. Vorschaubild
    /// </summary>
    public ImageItem GetImage(Session session = null)
    {
      // An image is looked up only when a table definition exists and the ID is a nonzero int.
      if (this.GetTableDefintion() != null)
      {
        object lid = this.GetMemberValue("ID");

        if (lid is int && (int)lid != 0)
        {
          APTableTypeOld tableID;
          // Any table name containing "View" maps to ADDRESSES, so "AddressView" gives ADDRESSES.
          // If parsing fails, tableID keeps its default enum value.
          Enum.TryParse(this.ClassInfo.TableName.IndexOf("View") != -1 ? "ADDRESSES" : this.ClassInfo.TableName, out tableID);
          // The image is found by SUPERID equal to this object's ID and by the table enum.
          return base.Session.FindObject<ImageItem>(CriteriaOperator.Parse("[SUPERID]=? AND [TABLEID]=?", lid, tableID));
        }
      }

      return null;
    }

    /// <summary>
    /// Returns the CurrentId of a domain object.
    /// </summary>
    ///
    [NonPersistent]
    [MemberDesignTimeVisibility(false)]
    public object CurrentId
    {
      get
      {
        // The key is re-read while the cache is null, a non-positive int or Guid.Empty; once it
        // holds a valid value, it stays cached.
        if (this._currentId == null
         || this._currentId is int && ((int)this._currentId) <= 0
         || this._currentId is Guid && ((Guid)this._currentId) == Guid.Empty)
        {
          // The key is read by the key property's MappingField. A null result becomes 0 for int
          // keys or Guid.Empty for Guid keys.
          this._currentId = this.GetMemberValue(this.ClassInfo.KeyProperty.MappingField);

          if (this._currentId == null)
          {
            if (this.ClassInfo.KeyProperty.MemberType == typeof(int))
            {
              this._currentId = 0;
            }

            if (this.ClassInfo.KeyProperty.MemberType == typeof(Guid))
            {
              this._currentId = Guid.Empty;
            }
          }
        }

        return this._currentId;
      }
    }

    /// <summary>
    /// Has different meanings depending on the type of the given id. For instance, an int value of 0
    /// is invalid, while a Guid of Guid.Empty is also invalid.
    /// </summary>
    public bool IsValidRecordId()
    {
      // Keys that are neither Guid nor int, and DBNull, count as invalid; any nonzero int counts
      // as valid.
      if (this.CurrentId != null && !(CurrentId is DBNull))
      {
        if (CurrentId is Guid)
        {
          return !object.Equals(this.CurrentId, Guid.Empty);
        }
        else if (CurrentId is int)
        {
          return ((int)this.CurrentId) != 0;
        }
      }

      return false;
    }

    public Image GetPreviewImage(Session session = null)
    {
      try
      {
        // Any exception during the lookup results in null.
        return this.GetImage(session)?.SYMBOLBITMAP;
      }
      catch (Exception)
      {
      }

      return null;
    }

    public object GetValue(FieldInfo def)
    {
      return this.GetMemberValue(def.XpoPropertyName);
    }

    public T GetMemberValue<T>(string propertyName)
    {
      object value = GetMemberValue(propertyName);

      // A null value or one of another type gives default(T), so GetMemberValue<int>("ID") on a
      // null value returns 0.
      if (value != null && value is T)
      {
        return (T)value;
      }

      return default(T);
    }

    public object this[FieldInfo def]
    {
      get { return this.GetMemberValue(def.XpoPropertyName); }
    }

    public object this[string name]
    {
      get
      {
        return this.GetMemberValue(name);
      }
    }

    public void Dump(bool recursive)
    {
      Dump(recursive, 0);
    }

    /// <summary>
    /// Walks all members and recurses only into association collections, and only when recursive is
    /// set, indenting nested items by two. Items that are not DynamicClass are skipped.
    /// </summary>
    public void Dump(bool recursive, int ident)
    {
      string space = new string(' ', ident);

      foreach (XPMemberInfo i in base.ClassInfo.Members)
      {
        if (i.IsAssociationList)
        {
          if (recursive)
          {
            object node = GetMemberValue(i.Name);

            if (node is IEnumerable)
            {
              int subIdent = ident + 2;

              foreach (object o in (IEnumerable)node)
              {
                if (o is DynamicClass)
                {
                  ((DynamicClass)o).Dump(true, subIdent);
                }
              }
            }
          }
        }
        else if (i.MappingField != null)
        {
          object f = GetMemberValue(i.Name);
        }
      }
    }

    public IEnumerable<PropertyDescriptor> GetGardatraFieldsByAttribute(Type attributeType)
    {
      // Uses the data-binding property descriptors of this object and keeps those carrying the
      // given attribute; the result is materialized with ToList.
      return ListBindingHelper.GetListItemProperties(this).Cast<PropertyDescriptor>()
        .Where(prop => prop.Attributes[attributeType] != null).ToList();
    }

    [MemberDesignTimeVisibility(false)]
    public string KeyProperty
    {
      get
      {
        // Returns an empty string when the class has no key property.
        return this.ClassInfo.KeyProperty != null ? this.ClassInfo.KeyProperty.MappingField : string.Empty;
      }
    }

    public string GetMultilineDisplayName()
    {
      return this.GetDisplayNameForScope(DisplayFormatScope.Default, false);
    }

    public string ConvertFormatStringToContent(string displayFormat, bool singleLine)
    {
      string result;
      // The TableInfo comes from the object's own session only under MobileServer; otherwise it
      // comes from the schema service.
      TableInfo tableInfo = this.GetTableDefintion(GardatraMain.ApplicationCode == GardatraApplicationCode.MobileServer ? base.Session : null);

      if (!string.IsNullOrEmpty(displayFormat))
      {
        // The display format is converted to XPO criteria syntax and evaluated against this
        // object; a non-string result becomes null through the cast.
        result = base.Evaluate(tableInfo.ConvertDisplayFormat2XpoSyntax(displayFormat)) as string;
      }
      else
      {
        // Without a format the text falls back to table name plus ID, for example "Contacts (42)".
        result = string.Format("{0} ({1})", tableInfo.DisplayName, this.GetMemberValue("ID"));
      }

      if (singleLine)
      {
        if (!string.IsNullOrEmpty(result))
        {
          // "Main St\r\nBerlin\r\n" becomes "Main St, Berlin, " and is then trimmed to "Main St,
          // Berlin".
          result = result.Replace("\r\n", ", ");
          result = result.Trim(',', ' ');
        }
      }

      return result;
    }

    /// <summary>
    /// Builds the output string based on the display name of the associated table info
    /// </summary>
    public string GetDisplayNameForScope(DisplayFormatScope scope, bool singleLine)
    {
      string s = string.Empty;
      TableInfo tableInfo = this.GetTableDefintion(GardatraMain.ApplicationCode == GardatraApplicationCode.MobileServer ? base.Session : null);

      if (tableInfo != null)
      {
        bool useDefaultIfEmpty;
        string displayFormat = tableInfo.GetDisplayFormatForScope(scope, out useDefaultIfEmpty);

        switch (scope)
        {
          case DisplayFormatScope.PhoneSystem:
            {
              if (useDefaultIfEmpty == false)
              {
                return null;
              }

              break;
            }
          case DisplayFormatScope.ToDoView:
          case DisplayFormatScope.SalesProjects:
            {
              if (!useDefaultIfEmpty)
              {
                return string.Empty;
              }

              break;
            }
        }

        if (!string.IsNullOrEmpty(displayFormat))
        {
          s = this.Evaluate(tableInfo.ConvertDisplayFormat2XpoSyntax(displayFormat))?.ToString() ?? "";
        }
        else
        {
          s = string.Format("{0} ({1})", tableInfo.DisplayName, this.GetMemberValue("ID"));
        }

        // An evaluated result that is empty or only whitespace is replaced by the
        // table-name-and-ID fallback.
        if (string.IsNullOrEmpty(s?.Trim()))
        {
          s = string.Format("{0} ({1})", tableInfo.DisplayName, this.GetMemberValue("ID"));
        }
      }

      // When no TableInfo is found, s stays empty and flattening leaves it unchanged.
      if (singleLine)
      {
        if (!string.IsNullOrEmpty(s))
        {
          s = s.Replace("\r\n", ", ");
          s = s.Trim(',', ' ');
        }
      }

      return s;
    }

    public override string ToString()
    {
      try
      {
        // Invalidated objects skip formatting and use the base text.
        if (!IsInvalidated)
        {
          string s = GetDisplayNameForScope(DisplayFormatScope.Default, true);

          // When the display string is empty, the DisplayName member's value is used instead.
          if (string.IsNullOrEmpty(s?.Trim()))
          {
            // kein Vorschauinhalt vorhanden - Name des Objektes verwenden
            s = this.GetMemberValue("DisplayName").ToString();
          }

          return s;
        }
        else
        {
          return base.ToString();
        }
      }
      catch (Exception)
      {
        // Any failure during formatting yields an empty string.
        return "";
      }
    }

    public bool HasMember(string memberName)
    {
      return this.ClassInfo.FindMember(memberName) != null;
    }

    #endregion Methods

    #region Properties

    [MemberDesignTimeVisibility(false), NonPersistent]
    public int DataSourceId { get; set; }

    #endregion Properties

    #region Fields

    private readonly IDatabaseSchema _databaseSchema;
    /// <summary>
    /// Cache filled by GetTableDefintion on its first call.
    /// </summary>
    private TableInfo _TableDef;
    private object _currentId;
    #endregion Fields
  }
}
