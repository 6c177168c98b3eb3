using DevExpress.Xpo;
using ValnoRo.Database.Schema;

namespace ValnoRo.Database.BusinessObjects.Schema
{
  /// <summary>
  /// Stores informations about table display formats according to static (apic) or dynamic (okr) UI forms
  /// Only needed if format string for UI form exists
  /// </summary>
  [Persistent("AP_TABLE_DISPLAYFORMATS")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
    public class DisplayFormatInfo : XPLiteObject
    {
    #region Members
    private int _fId;
    private TableInfo _tableInfo;
    private DisplayFormatScope _displayFormatScope = DisplayFormatScope.Default;
    private string _displayFormat;
    #endregion

    #region Properties
    /// <summary>
    /// Primary key for Xpo object
    /// </summary>
    [Key(true)]
    public int ID
    {
      get { return _fId; }
      set { SetPropertyValue("ID", ref _fId, value); }
    }
    /// <summary>
    /// Linking Xpo object to its referring TableInfo object
    /// </summary>
    [Persistent("TABLE_ID")]
    [Association("Table-DisplayFormats")]
    public TableInfo TableInfo
    {
      get { return _tableInfo; }
      // Change notification uses the property name TableInfo, so
      // listeners on "TableInfo" see this change.
      set { SetPropertyValue("TableInfo", ref _tableInfo, value); }
    }
    /// <summary>
    /// Used to discriminate multiple display formats depending on calling UI 
    /// (e.g. dynamic lists, OKR, discounts...)
    /// </summary>
    [Persistent("SCOPE")]
    public DisplayFormatScope Scope
    {
      get { return _displayFormatScope; }
      // Change notification uses the name "SCOPE" and not the property name Scope; defaults to
      // None, which GetDisplayFormatForScope never searches for.
      set { SetPropertyValue("SCOPE", ref _displayFormatScope, value); }
    }
    /// <summary>
    /// The actual display format string
    /// </summary>
    [Persistent("DISPLAY_FORMAT"), Size(255)]
    public string DisplayFormat
    {
      // Limited to 255 characters, the same as TableInfo.DisplayFormat.
      get { return _displayFormat; }
      set { SetPropertyValue("DisplayFormat", ref _displayFormat, value); }
    }
    #endregion

    public DisplayFormatInfo(DevExpress.Xpo.Session session) : base(session)
    {
    }
    }
}
