/*
 * Maps one row of the MAIL_BUFFER table in the addresses database to an XPO object. Every setter
 * goes through SetPropertyValue, so the owning Session sees each change and can persist it. The
 * large TAG column is delayed and fetched only when first read.
 */
using System;
using System.Data;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

using ValnoRo.Database;

namespace ValnoRo.MailManager.Classes
{
  /// <summary>
  /// Persistent names the table, while GardatraDatabase selects which database the row lives in.
  /// </summary>
  [Persistent("MAIL_BUFFER")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class MailBufferItem : XPLiteObject
  {
    public MailBufferItem(Session session) : base(session) { }
    /// <summary>
    /// Constructors without a Session are protected, so outside code can create items only through
    /// the public Session constructor.
    /// </summary>
    protected MailBufferItem() : base() { }
    protected MailBufferItem(Session session, XPClassInfo classInfo) : base(session, classInfo) { }

    private Guid _ID;
    /// <summary>
    /// Key(true) lets XPO generate the Guid when the object is first saved, so callers need not
    /// assign ID.
    /// </summary>
    [Key(true), Persistent("MAIL_PK")]
    public Guid ID
    {
      get
      {
        return _ID;
      }
      set
      {
        SetPropertyValue<Guid>("ID", ref _ID, value);
      }
    }

    private string _MailProvider;
    [Persistent("MAILPROVIDER")]
    public string MailProvider
    {
      get
      {
        return _MailProvider;
      }
      set
      {
        SetPropertyValue<string>("MailProvider", ref _MailProvider, value);
      }
    }

    private string _Membership;
    [Persistent("MEMBERSHIP")]
    public string Membership
    {
      get
      {
        return _Membership;
      }
      set
      {
        SetPropertyValue<string>("Membership", ref _Membership, value);
      }
    }

    private bool _IsGroup;
    [Persistent("ISGROUP")]
    public bool IsGroup
    {
      get
      {
        return _IsGroup;
      }
      set
      {
        SetPropertyValue<bool>("IsGroup", ref _IsGroup, value);
      }
    }

    private DateTime _CreationDateTime;
    [Persistent("CREATIONDATETIME")]
    public DateTime CreationDateTime
    {
      get
      {
        return _CreationDateTime;
      }
      set
      {
        SetPropertyValue<DateTime>("CreationDateTime", ref _CreationDateTime, value);
      }
    }

    #region Loaded Properties

    /// <summary>
    /// Delayed keeps this nvarchar(max) value out of the initial row load. The name passed to the
    /// delayed get and set helpers must match the property name for the value to load and save.
    /// </summary>
    [Persistent("TAG"), DbType("nvarchar(max)"), Delayed()]
    public string Tag
    {
      get
      {
        return GetDelayedPropertyValue<string>("Tag");
      }
      set
      {
        SetDelayedPropertyValue<string>("Tag", value);
      }
    }

    #endregion

    /// <summary>
    /// Set when the Item was disposed
    /// </summary>
    [NonPersistent]
    public bool IsDisposed { get; set; }
  }
}
