namespace ValnoRo.Database.Data
{
  using DevExpress.Xpo;

  /// <summary>
  /// Die MandantProject-Klasse
  /// </summary>
  [Persistent("MANDATOR_PROJECT")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class MandantProject : DynamicClass
  {
    #region Constructors

    /// <summary>
    /// Constructs a new MandantProject instance
    /// </summary>
    /// <param name="session">Session session</param>
    public MandantProject(Session session)
      : base(session)
    {
    }

    /// <summary>
    /// ctor
    /// </summary>
    public MandantProject()
      : base(Session.DefaultSession)
    {
    }
    #endregion Constructors

    #region Methods

    /// <summary>
    /// Exiting after the session has been read and the object is initialized.
    /// </summary>
    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }

    /// <summary>
    /// Returns the mandant name.
    /// </summary>
    public override string ToString()
    {
      return this.MandantName;
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Gets or sets int ID Record ID
    /// </summary>
    [Key(AutoGenerate = true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }

    /// <summary>
    /// Gets or sets int? SUPERID
    /// </summary>
    public int? SUPERID
    {
      get { return fSUPERID; }
      set { SetPropertyValue("SUPERID", ref fSUPERID, value); }
    }

    /// <summary>
    /// Gets or sets int? MAINID
    /// </summary>
    public int? MAINID
    {
      get { return fMAINID; }
      set { SetPropertyValue("MAINID", ref fMAINID, value); }
    }

    /// <summary>
    /// Gets or sets string MANDANT
    /// </summary>
    [Persistent("MANDANT")]
    public string Mandant
    {
      get { return fMANDANT; }
      // The change notification uses the property name Mandant, not the column name MANDANT.
      set { SetPropertyValue("Mandant", ref fMANDANT, value); }
    }

    /// <summary>
    /// Gets or sets string MANDANT_NAME
    /// </summary>
    [Persistent("MANDANT_NAME")]
    public string MandantName
    {
      get { return fMANDANT_NAME; }
      set { SetPropertyValue("MandantName", ref fMANDANT_NAME, value); }
    }

    /// <summary>
    /// Gets or sets string DIRECTPHONE0
    /// </summary>
    [Persistent("DIRECTPHONE0")]
    public string DirectPhone
    {
      get { return fDIRECTPHONE0; }
      set { SetPropertyValue("DirectPhone", ref fDIRECTPHONE0, value); }
    }

    /// <summary>
    /// Gets or sets string ShortName
    /// </summary>
    [NonPersistent]
    public string ShortName
    {
      get { return this.Mandant; }
      set { this.Mandant = value; }
    }

    /// <summary>
    /// Gets or sets string DisplayName
    /// </summary>
    [NonPersistent]
    public string DisplayName
    {
      get { return this.MandantName; }
      set { this.MandantName = value; }
    }

    /// <summary>
    /// Gets or sets int? SUPERID
    /// </summary>
    [NonPersistent]
    public int? AddressId
    {
      get { return this.SUPERID; }
      set { this.SUPERID = value; }
    }

    /// <summary>
    /// Gets or sets int? MAINID
    /// </summary>
    [NonPersistent]
    public int? MandantId
    {
      get { return this.MAINID; }
      set { this.MAINID = value; }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT0
    /// </summary>
    [Persistent("CURRENCY_TEXT0")]
    public string Currency1
    {
      get { return fCURRENCY_TEXT0; }
      set { SetPropertyValue("Currency1", ref fCURRENCY_TEXT0, value); }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT0
    /// </summary>
    [NonPersistent]
    public string ProjectPhoneCostFactor
    {
      get { return this.Currency1; }
      set { this.Currency1 = value; }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT1
    /// </summary>
    [Persistent("CURRENCY_TEXT1")]
    public string Currency2
    {
      get { return fCURRENCY_TEXT1; }
      set { SetPropertyValue("Currency2", ref fCURRENCY_TEXT1, value); }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT1
    /// </summary>
    [NonPersistent]
    public string ProjectWorkCostFactor
    {
      get { return this.Currency2; }
      set { this.Currency2 = value; }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT2
    /// </summary>
    [Persistent("CURRENCY_TEXT2")]
    public string Currency3
    {
      get { return fCURRENCY_TEXT2; }
      set { SetPropertyValue("Currency3", ref fCURRENCY_TEXT2, value); }
    }

    /// <summary>
    /// Gets or sets string CURRENCY_TEXT2
    /// </summary>
    [NonPersistent]
    public string ProjectFixCosts
    {
      get { return this.Currency3; }
      set { this.Currency3 = value; }
    }

    /// <summary>
    /// Gets or sets string FILENAME0
    /// </summary>
    [Persistent("FILENAME0")]
    public string FileName
    {
      get { return fFILENAME0; }
      set { SetPropertyValue("FileName", ref fFILENAME0, value); }
    }

    public bool IS_DELETED
    {
      get { return fIS_DELETED; }
      set { SetPropertyValue("IS_DELETED", ref fIS_DELETED, value); }
    }

    /// <summary>
    /// Alias of IS_DELETED; setting it only marks the row and does not delete it.
    /// </summary>
    [NonPersistent]
    public bool ObjectIsDeleted
    {
      get { return this.IS_DELETED; }
      set { this.IS_DELETED = value; }
    }

    #endregion Properties
    #region Fields

    private int fID;
    private int? fSUPERID;
    private int? fMAINID;
    private string fMANDANT;
    private string fMANDANT_NAME;
    private string fDIRECTPHONE0;
    private string fCURRENCY_TEXT0;
    private string fCURRENCY_TEXT1;
    private string fCURRENCY_TEXT2;
    private string fFILENAME0;
    private bool fIS_DELETED;
    #endregion Fields
  }
}
