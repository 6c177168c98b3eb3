/*
 * Maps one row of the MAIL_CONTACT_BUFFER table in the addresses database to an XPO object. Every
 * setter goes through SetPropertyValue, so the owning Session tracks changes for saving. The two
 * nvarchar(max) columns, TAG and SERIALIZED_CONTACT, are delayed, so a plain load reads only the
 * small columns and each large value is fetched on first access.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

using ValnoRo.Database;

namespace ValnoRo.MailManager.Classes
{
  /// <summary>
  /// The column layout matches MailBufferItem except for the extra SERIALIZED_CONTACT column.
  /// </summary>
  [Persistent("MAIL_CONTACT_BUFFER")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class MailContactItem : XPLiteObject
  {
    /// <summary>
    /// Only Session-based constructors exist here, so every instance belongs to a Session from the
    /// start.
    /// </summary>
    public MailContactItem(Session session) : base(session) { }
    protected MailContactItem(Session session, XPClassInfo classInfo) : base(session, classInfo) { }

    private Guid _ID;
    /// <summary>
    /// Key(true) makes XPO generate the Guid on first save.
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

    #region Loaded Properties

    /// <summary>
    /// Delayed: read through GetDelayedPropertyValue with the same name as the property, so that
    /// XPO can load it on demand.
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

    /// <summary>
    /// Holds the contact as text in a single column. It is delayed like Tag, so listing many items
    /// does not pull these large values.
    /// </summary>
    [Persistent("SERIALIZED_CONTACT"), DbType("nvarchar(max)"), Delayed()]
    public string SerializedContact
    {
      get
      {
        return GetDelayedPropertyValue<string>("SerializedContact");
      }
      set
      {
        SetDelayedPropertyValue<string>("SerializedContact", value);
      }
    }
    #endregion
  }
}
