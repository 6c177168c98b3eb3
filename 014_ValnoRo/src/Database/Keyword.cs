/*
 * Maps the KEYWORDLIST table to XPO keyword objects that belong to a KeywordContainer and own
 * their usage-history rows and set links through aggregated associations. Each keyword has a name,
 * a depth, a hierarchy string and ten nullable parent id columns, plus several values that are
 * held only in memory. Audit data follows a two-step rule: OnSaving fills the creator and creation
 * date when either is missing, and after that OnChanged restamps the modifier and modification
 * time on each change. Keywords sort by name, ignoring case.
 */
using System;
using DevExpress.Xpo;
using ValnoRo.Filters.Interfaces;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Database
{
  [Persistent("KEYWORDLIST"), GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class Keyword : XPLiteObject, IComparable<Keyword>, IComparable
  {
    private string _availableCondition;
    [Persistent("AVAILABLE_CONDITION"), DbType("nvarchar(max)")]
    public string AvailableCondition
    {
      get
      {
        return _availableCondition;
      }
      set
      {
        base.SetPropertyValue<string>("AvailableCondition", ref this._availableCondition, value); ;
      }
    }

    private KeywordContainer _container;
    /// <summary>
    /// Stored in CONTAINER. The other end, KeywordContainer.Keywords, is not aggregated, so
    /// deleting a container through XPO does not delete its keywords.
    /// </summary>
    [Persistent("CONTAINER"), Association("Container-Keyword")]
    public KeywordContainer Container
    {
      get { return _container; }
      set { base.SetPropertyValue<KeywordContainer>("Container", ref this._container, value); }
    }

    private string _createdBy;
    [Persistent("CREATEDBY")]
    public string CreatedBy
    {
      get { return _createdBy; }
      set { base.SetPropertyValue<string>("CreatedBy", ref _createdBy, value); }
    }

    private DateTime? _dateCreate;
    [Persistent("DATECREATE")]
    public DateTime? DateCreate
    {
      get { return _dateCreate; }
      set { base.SetPropertyValue<DateTime?>("DateCreate", ref this._dateCreate, value); }
    }

    private DateTime? _dateModified;
    [Persistent("DATEMODIFIED")]
    public DateTime? DateModified
    {
      get { return this._dateModified; }
      set { base.SetPropertyValue<DateTime?>("DateModified", ref this._dateModified, value); }
    }

    private int _depth;
    [Persistent("DEPTH")]
    public int Depth
    {
      get { return _depth; }
      set { base.SetPropertyValue<int>("Depth", ref this._depth, value); }
    }

    private string _hierarchy;
    [Persistent("HIERARCHY"), DbType("nvarchar(max)")]
    public string Hierarchy
    {
      get { return this._hierarchy; }
      set { base.SetPropertyValue<string>("Hierarchy", ref this._hierarchy, value); }
    }

    private int _id;
    [Key(true)]
    public int ID
    {
      get { return this._id; }
      set { base.SetPropertyValue<int>("ID", ref this._id, value); }
    }

    /// <summary>
    /// Not marked Aggregated, so XPO does not delete these links together with the keyword.
    /// </summary>
    [Association("Keyword-KeywordLinks")]
    public XPCollection<KeywordLink> KeywordLinks
    {
      get { return base.GetCollection<KeywordLink>("KeywordLinks"); }
    }

    /// <summary>
    /// Aggregated, like KeywordUsageHistory below: deleting the keyword also deletes its set links
    /// and its usage rows.
    /// </summary>
    [Association("Keyword-KeywordSetLink"), Aggregated]
    public XPCollection<KeywordSetLink> KeywordSetLinks
    {
      get { return base.GetCollection<KeywordSetLink>("KeywordSetLinks"); }
    }

    [Association("Keyword-KeywordUsageHistory"), Aggregated]
    public XPCollection<KeywordUsageHistory> KeywordUsageHistory
    {
      get { return base.GetCollection<KeywordUsageHistory>("KeywordUsageHistory"); }
    }

    private string _modifiedBy;
    [Persistent("MODIFIEDBY"), Size(50)]
    public string ModifiedBy
    {
      get { return this._modifiedBy; }
      set { base.SetPropertyValue<string>("ModifiedBy", ref this._modifiedBy, value); }
    }

    private string _name;
    [Persistent("KEYWORD0"), Size(255), DevExpress.Xpo.DisplayName("Stichwort")]
    public string Name
    {
      get { return this._name; }
      set { base.SetPropertyValue<string>("Name", ref _name, value); }
    }

    private int? _parentId0;
    /// <summary>
    /// ParentId0 to ParentId9 are plain nullable integers, not associations, so XPO neither loads
    /// the keywords they name nor checks that those keywords exist.
    /// </summary>
    [Persistent("PARENTID0")]
    public int? ParentId0
    {
      get { return this._parentId0; }
      set { base.SetPropertyValue<int?>("ParentId0", ref this._parentId0, value); }
    }

    private int? _parentId1;
    [Persistent("PARENTID1")]
    public int? ParentId1
    {
      get { return this._parentId1; }
      set { base.SetPropertyValue<int?>("ParentId1", ref this._parentId1, value); }
    }

    private string _keywordHierarchy;
    /// <summary>
    /// Not stored, but set through SetPropertyValue, so assigning it raises OnChanged. On a keyword
    /// that already has a creator or creation date, this restamps the modifier and time even though
    /// nothing persistent changed. Assigned below behaves the same way.
    /// </summary>
    [NonPersistent]
    public string KeywordHierarchy
    {
      get
      {
        return _keywordHierarchy;
      }
      set
      {
        base.SetPropertyValue<string>("KeywordHierarchy", ref this._keywordHierarchy, value);
      }
    }

    private bool _assigned;

    [NonPersistent]
    public bool Assigned
    {
      get
      {
        return _assigned;
      }
      set
      {
        base.SetPropertyValue<bool>("Assigned", ref this._assigned, value);
      }
    }

    /// <summary>
    /// Auto-properties: unlike KeywordHierarchy and Assigned, HierarchyOnly and Assignment raise no
    /// change notification and never touch the audit fields.
    /// </summary>
    [NonPersistent]
    public string HierarchyOnly { get; set; }

    [NonPersistent]
    public string Assignment { get; set; }

    private int? _parentId2;
    [Persistent("PARENTID2")]
    public int? ParentId2
    {
      get { return this._parentId2; }
      set { base.SetPropertyValue<int?>("ParentId2", ref this._parentId2, value); }
    }

    private int? _parentId3;
    [Persistent("PARENTID3")]
    public int? ParentId3
    {
      get { return this._parentId3; }
      set { base.SetPropertyValue<int?>("ParentId3", ref this._parentId3, value); }
    }

    private int? _parentId4;
    [Persistent("PARENTID4")]
    public int? ParentId4
    {
      get { return this._parentId4; }
      set { base.SetPropertyValue<int?>("ParentId4", ref this._parentId4, value); }
    }

    private int? _parentId5;
    [Persistent("PARENTID5")]
    public int? ParentId5
    {
      get { return this._parentId5; }
      set { base.SetPropertyValue<int?>("ParentId5", ref this._parentId5, value); }
    }

    private int? _parentId6;
    [Persistent("PARENTID6")]
    public int? ParentId6
    {
      get { return this._parentId6; }
      set { base.SetPropertyValue<int?>("ParentId6", ref this._parentId6, value); }
    }

    private int? _parentId7;
    [Persistent("PARENTID7")]
    public int? ParentId7
    {
      get { return this._parentId7; }
      set { base.SetPropertyValue<int?>("ParentId7", ref this._parentId7, value); }
    }

    private int? _parentId8;
    [Persistent("PARENTID8")]
    public int? ParentId8
    {
      get { return this._parentId8; }
      set { base.SetPropertyValue<int?>("ParentId8", ref this._parentId8, value); }
    }

    private int? _parentId9;
    [Persistent("PARENTID9")]
    public int? ParentId9
    {
      get { return this._parentId9; }
      set { base.SetPropertyValue<int?>("ParentId9", ref this._parentId9, value); }
    }

    private int _tableId;

    [Persistent("TABLEID")]
    public int TableId
    {
      get { return this._tableId; }
      set { base.SetPropertyValue<int>("TableId", ref this._tableId, value); }
    }

    public Keyword(Session session) : base(session) { }

    #region IComparable Members

    /// <summary>
    /// Casts other to Keyword, so a non-Keyword argument throws InvalidCastException. The
    /// comparison is ordinal and ignores case, so "apple" sorts before "Banana" and a null Name
    /// sorts before any text.
    /// </summary>
    public int CompareTo(object other)
    {
      return string.Compare(this.Name, ((Keyword)other).Name,
          StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    #region IComparable<Keyword> Members

    public int CompareTo(Keyword other)
    {
      return string.Compare(this.Name, other.Name,
          StringComparison.OrdinalIgnoreCase);
    }

    #endregion

    public override string ToString()
    {
      return Name;
    }

    /// <summary>
    /// Runs on every property change outside loading. Fields are written directly so that
    /// setting them does not re-enter OnChanged.
    /// </summary>
    protected override void OnChanged(string propertyName, object oldValue, object newValue)
    {
      // The controller is resolved on every change. If it resolves to null, the modifier is stored
      // as null instead of raising an error.
      IPermissionController pCtrl = GardatraMain.Container.ResolveType<IPermissionController>();
      // Because of the audit-field check, a keyword that has never been saved gets no modification
      // stamp. For example, setting Name on a new keyword leaves ModifiedBy and DateModified
      // untouched, and only a change made after the first save stamps them.
      if (!IsLoading && (this._createdBy != null || this._dateCreate.HasValue))
      {
        this._modifiedBy = (pCtrl != null) ? pCtrl.CurrentUserName : null;
        this._dateModified = DateTime.Now;
      }
      base.OnChanged(propertyName, oldValue, newValue);
    }

    protected override void OnSaving()
    {
      IPermissionController pCtrl = GardatraMain.Container.ResolveType<IPermissionController>();
      // If either field is missing, both are overwritten, so a stored creation date is replaced
      // when the creator is null. Writing the fields directly raises no OnChanged, so the first
      // save sets no modification stamp.
      if (this._createdBy == null || !this._dateCreate.HasValue)
      {
        this._createdBy = (pCtrl != null) ? pCtrl.CurrentUserName : null;
        this._dateCreate = DateTime.Now;
      }
      base.OnSaving();
    }
  }
}
