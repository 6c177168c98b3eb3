using DevExpress.Xpo;

namespace ValnoRo.Database.Data
{
  /// <summary>
  /// Read-only view over the address table: the database's view ADDRESSVIEW, each address with its QUERIED_ID in
  /// the user's query table (0 when it is not queried).
  /// </summary>
  [Persistent("ADDRESSVIEW")]
  public class AddressView : ReadOnlyDynamicClass
  {
    private int fID;
    private int fQUERIED_ID;
    private int fAddressType;
    private bool fIsPotential;

    public AddressView(Session session) : base(session) { }

    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue<int>("ID", ref fID, value); }
    }

    public int QUERIED_ID
    {
      get { return fQUERIED_ID; }
      set { SetPropertyValue<int>("QUERIED_ID", ref fQUERIED_ID, value); }
    }

    public int ADDRESSTYPE
    {
      get { return fAddressType; }
      set { SetPropertyValue<int>("ADDRESSTYPE", ref fAddressType, value); }
    }

    public bool ISPOTENTIAL
    {
      get { return fIsPotential; }
      set { SetPropertyValue<bool>("ISPOTENTIAL", ref fIsPotential, value); }
    }

    /// <summary>
    /// The session argument is ignored; the addresses table definition is always returned.
    /// </summary>
    public override ValnoRo.Database.Schema.TableInfo GetTableDefintion(Session session = null)
    {
      return ValnoRo.Database.Schema.TableInfo.Addresses;
    }
  }
}
