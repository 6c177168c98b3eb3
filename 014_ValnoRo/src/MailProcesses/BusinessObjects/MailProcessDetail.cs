/*
 * Maps one detail row of a mail process in the addresses database. Each row stores a value with an
 * output flag and refers to its parent MailProcess, a field and a table. Field and Table are not
 * stored; each read looks the object up in the Session by the stored integer ID.
 */
using DevExpress.Xpo;

using ValnoRo.Database;
using ValnoRo.Database.Schema;

namespace ValnoRo.MailProcesses.BusinessObjects
{
  [Persistent("MAILPROCESS_DETAILS")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class MailProcessDetail : XPLiteObject
  {
    public MailProcessDetail(Session session) : base(session) { }

    /// <summary>
    /// Looks the field up on every read, so changing FieldId changes the result at once. XPO
    /// returns null when no object has that key.
    /// </summary>
    [NonPersistent]
    public FieldInfo Field
    {
      get
      {
        return Session.GetObjectByKey<FieldInfo>(FieldId);
      }
    }

    private int _fFieldId;
    public int FieldId
    {
      get
      {
        return _fFieldId;
      }

      set
      {
        SetPropertyValue<int>("FieldId", ref _fFieldId, value);
      }
    }

    /// <summary>
    /// Resolved on every read from TableId through the Session, in the same way as Field.
    /// </summary>
    [NonPersistent]
    public TableInfo Table
    {
      get
      {
        return Session.GetObjectByKey<TableInfo>(TableId);
      }
    }

    private int _fTableId;
    public int TableId
    {
      get
      {
        return _fTableId;
      }

      set
      {
        SetPropertyValue<int>("TableId", ref _fTableId, value);
      }
    }

    private int _fID;
    /// <summary>
    /// Key(true) makes XPO generate the integer key on first save.
    /// </summary>
    [Key(true)]
    public int ID
    {
      get
      {
        return _fID;
      }
      set
      {
        SetPropertyValue<int>("ID", ref _fID, value);
      }
    }

    private MailProcess _mailProcess;
    /// <summary>
    /// Stored in column Process_FK. The association name must match the one on the MailProcess side
    /// for XPO to link the collection.
    /// </summary>
    [Persistent("Process_FK")]
    [Association("MailProcess-MailProcessDetails")]
    public MailProcess MailProcess
    {
      get
      {
        return _mailProcess;
      }
      set
      {
        SetPropertyValue<MailProcess>("MailProcess", ref _mailProcess, value);
      }
    }

    private string _fValue;
    /// <summary>
    /// Unlimited size maps to an unbounded text column, so long values are not truncated.
    /// </summary>
    [Size(SizeAttribute.Unlimited)]
    public string Value
    {
      get
      {
        return _fValue;
      }
      set
      {
        SetPropertyValue("Value", ref _fValue, value);
      }
    }

    private bool _fisOutput;
    public bool IsOutput
    {
      get
      {
        return _fisOutput;
      }
      set
      {
        SetPropertyValue("IsOutput", ref _fisOutput, value);
      }
    }
  }
}
