using DevExpress.Xpo;

namespace ValnoRo.Database.BusinessObjects.System
{
  /// <summary>
  /// Zugriff auf die SM_XDB Datenbank-Info aus den FirmendatenEinstellungen.
  /// </summary>
  [Persistent("SM_XDB")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class SmXdbEntry : XPLiteObject
  {
    private int _fId;
    private int _fParent;
    private int _fType;
    private string _fName;
    private string _fValue;
    private string _fBinVal;

    [Key(true)]
    public int Id
    {
      get { return _fId; }
      set { SetPropertyValue("Id", ref _fId, value); }
    }

    [Persistent("Parent")]
    public int Parent
    {
      get { return _fParent; }
      set { SetPropertyValue("Parent", ref _fParent, value); }
    }

    [Persistent("Type")]
    public int Type
    {
      get { return _fType; }
      set { SetPropertyValue("Type", ref _fType, value); }
    }

    [Persistent("Name")]
    [Size(255)]
    public string Name
    {
      get { return _fName; }
      set { SetPropertyValue("Name", ref _fName, value); }
    }

    [Persistent("Value")]
    [Size(255)]
    public string Value
    {
      get { return _fValue; }
      set { SetPropertyValue("Value", ref _fValue, value); }
    }

    [Persistent("BinVal")]
    [DbType("nvarchar(max)")]
    public string BinVal
    {
      get { return _fBinVal; }
      set { SetPropertyValue("BinVal", ref _fBinVal, value); }
    }

    #region Constructors

    public SmXdbEntry(Session session)
      : base(session)
    {
    }

    /// <summary>
    /// Binds the new object to XPO's shared Session.DefaultSession instead of a caller-supplied
    /// session, so it is loaded and saved through that default session.
    /// </summary>
    public SmXdbEntry() : base(Session.DefaultSession)
    {
    }
    #endregion
  }
}
