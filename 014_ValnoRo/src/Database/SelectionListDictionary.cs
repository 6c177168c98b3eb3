/*
 * Maps rows of the Auswahllistenverzeichnis table in the system database: an identifier,
 * UserLevelName, LogicalName and Class. FullName and ToString are derived for display and are not
 * stored.
 */
using System;
using DevExpress.Xpo;

namespace ValnoRo.Database
{
  [Persistent("Auswahllistenverzeichnis")]
  [GardatraDatabase(GardatraDatabaseType.System)]
  public class SelectionListDictionary : XPLiteObject
  {
    private int fID;
    [DevExpress.Xpo.Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }

    private string fUserLevelName;
    public string UserLevelName
    {
      get { return fUserLevelName; }
      set { SetPropertyValue("UserLevelName", ref fUserLevelName, value); }
    }

    private string fLogicalName;
    public string LogicalName
    {
      get { return fLogicalName; }
      set { SetPropertyValue("LogicalName", ref fLogicalName, value); }
    }

    private string fClass;
    public string Class
    {
      get { return fClass; }
      set { SetPropertyValue("Class", ref fClass, value); }
    }

    [NonPersistent]
    public string FullName
    {
      // Doubled braces are escapes; UserLevelName "A" and LogicalName "B" give "{A,B}".
      get { return String.Format("{{{0},{1}}}", this.UserLevelName, this.LogicalName); }
    }

    public SelectionListDictionary(Session session) : base(session) { }

    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }

    public override string ToString()
    {
      // Shows only UserLevelName, e.g. in list controls; this is null when it has not been set.
      return this.UserLevelName;
    }
  }
}
