/*
 * Maps contact rows of the CONTACTS table onto an XPO object built on DynamicClass. Each stored
 * column property has a non-persistent alias for callers: Opportunity over GFK100, Appointment
 * over DATETIME100, HasFinished over YESNO100. A preview image is held in memory by
 * SetPreviewImage and written only when SavePreviewImage is called after the contact has a key.
 * After every save, OnSaved asks the resolved IContactManager to create an activity link, except
 * when the application code is MobileServer.
 */
namespace ValnoRo.Database.Data
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using ValnoRo.Database.BusinessObjects.Schema;
  using ValnoRo.Database.Interfaces;
  using ValnoRo.Opportunity;
  using ValnoRo.PersonalData.BusinesObjects;
  using DevExpress.Data.Filtering;
  using DevExpress.Xpo;

  /// <summary>
  /// Die Contact-Klasse
  /// </summary>
  [Persistent("CONTACTS")]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  public class Contact : DynamicClass
  {
    /// <summary>
    /// These constants are used both in the Persistent attributes and in the SetPropertyValue and
    /// delayed-property calls, so the column names and the change-notification names stay the same.
    /// </summary>
    [NonPersistent]
    public const string OPPORTUNITY_ID_FIELD = "GFK100";
    [NonPersistent]
    public const string OPPORTUNITY_DATETIME_FIELD = "DATETIME100";
    [NonPersistent]
    public const string OPPORTUNITY_YESNO_FIELD = "YESNO100";

    #region Constructors

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="session">db session</param>
    public Contact(Session session)
      : base(session)
    {
    }

    public Contact() : base(Session.DefaultSession)
    {
    }

    /// <summary>
    /// The options reach DynamicClass, which stores them before it resolves default values.
    /// </summary>
    public Contact(Session session, IgnoreDynamicClassOptions ignoreOptions)
      : base(session, ignoreOptions)
    {
    }

    public Contact(IgnoreDynamicClassOptions ignoreOptions)
      : base(Session.DefaultSession, ignoreOptions)
    {
    }
    #endregion Constructors

    #region Methods

    /// <summary>
    /// Sets the preview image assigned with the current object. The image will only be saved if the current object is saved in the database.
    /// </summary>
    /// <param name="image"></param>
    public void SetPreviewImage(ImageItem image)
    {
      // Only the reference is kept here; nothing reaches the database until SavePreviewImage runs.
      this._previewImage = image;
    }

    /// <summary>
    /// Saves the preview image in database.
    /// </summary>
    public void SavePreviewImage()
    {
      if (this.ID > 0 && this._previewImage != null)
      {
        // SUPERID is what links the image row to this contact.
        this._previewImage.SUPERID = this.ID;

        // The commit happens only when the image's session is a UnitOfWork; with a plain Session
        // the SUPERID change is not committed here.
        if (this._previewImage.Session is UnitOfWork)
        {
          (this._previewImage.Session as UnitOfWork).CommitChanges();
        }
      }
    }

    protected override void OnSaved()
    {
      base.OnSaved();

      if (GardatraMain.ApplicationCode != ValnoRo.Types.GardatraApplicationCode.MobileServer)
      {
        IContactManager iContactManager = GardatraMain.Container.ResolveType<IContactManager>();
        // The null-conditional call skips link creation when resolution yields no manager.
        iContactManager?.CreateActivityLink(this);
      }
    }

    /// <summary>
    /// Returns the manager's field list for this ClassInfo, or an empty array when no manager is
    /// resolved.
    /// </summary>
    public string[] GetContactFreeFields()
    {
      List<string> retVal = new List<string>();
      IContactManager iContactManager = GardatraMain.Container.ResolveType<IContactManager>();

      if (iContactManager != null)
      {
        return iContactManager.GetContactFreeFields(this.ClassInfo);
      }

      return retVal.ToArray();
    }
    #endregion Methods

    #region Properties

    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }

    [XmlElement]
    [NonPersistent]
    [MemberDesignTimeVisibility(false)]
    public Guid? AdressActivityID { get; set; }

    [MemberDesignTimeVisibility(false), NonPersistent]
    public object DummyID { get; set; }

    [MemberDesignTimeVisibility(false), NonPersistent]
    public DateTime? QueryDateCreateFrom { get; set; }

    [MemberDesignTimeVisibility(false), NonPersistent]
    public DateTime? QueryDateCreateTo { get; set; }

    [MemberDesignTimeVisibility(false), NonPersistent]
    public bool QueryPrivateMark { get; set; }

    /// <summary>
    /// Delayed: the referenced Opportunity is loaded on first access, not with the contact row.
    /// </summary>
    [Association("Opportunity-Contacts"), Delayed]
    public Opportunity GFK100
    {
      get { return GetDelayedPropertyValue<Opportunity>(OPPORTUNITY_ID_FIELD); }
      set { SetDelayedPropertyValue<Opportunity>(OPPORTUNITY_ID_FIELD, value); }
    }

    [Association(@"Contact-BlockingHistory")]
    public XPCollection<PersonalDataBlockingHistory> BlockingHistory
    {
      get { return GetCollection<PersonalDataBlockingHistory>(nameof(BlockingHistory)); }
    }

    [NonPersistent, MemberDesignTimeVisibility(false), DelayedAttribute, DisplayName("Vertriebsprojekt")]
    public Opportunity Opportunity
    {
      get { return this.GFK100; }
      set { this.GFK100 = value; }
    }

    [Persistent(OPPORTUNITY_DATETIME_FIELD)]
    public DateTime DATETIME100
    {
      get { return fDateTime100; }
      set { SetPropertyValue(OPPORTUNITY_DATETIME_FIELD, ref fDateTime100, value); }
    }

    /// <summary>
    /// The getter reads the field directly, while the setter goes through DATETIME100 so that XPO
    /// change tracking sees the new value.
    /// </summary>
    [NonPersistent]
    public DateTime Appointment
    {
      get { return fDateTime100; }
      set { this.DATETIME100 = value; }
    }

    [Persistent(OPPORTUNITY_YESNO_FIELD)]
    public bool YESNO100
    {
      get { return fYESNO100; }
      set { SetPropertyValue(OPPORTUNITY_YESNO_FIELD, ref fYESNO100, value); }
    }

    /// <summary>
    /// Same pattern as Appointment: reads fYESNO100 and writes through YESNO100.
    /// </summary>
    [NonPersistent]
    public bool HasFinished
    {
      get { return fYESNO100; }
      set { this.YESNO100 = value; }
    }
    #endregion Properties

    #region Fields

    private int fID;
    private ImageItem _previewImage;
    private DateTime fDateTime100;
    private bool fYESNO100;
    #endregion Fields
  }
}
