/*
 * Maps rows of the Auswahllisten table in the system database. Each row has its own key ID, a
 * ListenId, and the text values Kurzform and Langform.
 */
using DevExpress.Xpo;
namespace ValnoRo.Database
{
  [Persistent("Auswahllisten")]
  [GardatraDatabase(GardatraDatabaseType.System)]
  public class SelectionList : XPLiteObject
  {
    private int fID;
    [DevExpress.Xpo.Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }

    private int fListenId;
    public int ListenId
    {
      get { return fListenId; }
      set { SetPropertyValue("ListenId", ref fListenId, value); }
    }

    private string fKurzform;
    public string Kurzform
    {
      get { return fKurzform; }
      set { SetPropertyValue("Kurzform", ref fKurzform, value); }
    }

    private string fLangform;
    public string Langform
    {
      get { return fLangform; }
      set { SetPropertyValue("Langform", ref fLangform, value); }
    }

    public SelectionList(Session session) : base(session) { }

    /// <summary>
    /// Binds the object to the XPO default session, so instances created this way use whatever
    /// connection that session holds.
    /// </summary>
    public SelectionList() : base(DevExpress.Xpo.Session.DefaultSession) { }

    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }
  }
}
