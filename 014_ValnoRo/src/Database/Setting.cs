/*
 * Stores named settings as text pairs in AP_SETTINGS, a table present in the user, address, system
 * and appointment databases. PropertyName has a unique index, so each name can appear only once
 * per database. Scope is written as its enum name through the nested converter and read back
 * case-insensitively.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace ValnoRo.Database
{
  [Persistent("AP_SETTINGS")]
  [GardatraDatabase(GardatraDatabaseType.User)]
  [GardatraDatabase(GardatraDatabaseType.Addresses)]
  [GardatraDatabase(GardatraDatabaseType.System)]
  [GardatraDatabase(GardatraDatabaseType.Appointment)]
  public class Setting : XPLiteObject
  {
    private int fID;
    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue<int>("ID", ref fID, value); }
    }

    private string fPROPERTY_NAME;
    [Indexed(Unique = true), Size(255), Persistent("PROPERTY_NAME")
    ]
    public string PropertyName
    {
      get { return fPROPERTY_NAME; }
      set { SetPropertyValue<string>("PropertyName", ref fPROPERTY_NAME, value); }
    }

    private string fPROPERTY_VALUE;
    [DbType("nvarchar(max)"), Persistent("PROPERTY_VALUE")]
    public string PropertyValue
    {
      get { return fPROPERTY_VALUE; }
      set { SetPropertyValue<string>("PropertyValue", ref fPROPERTY_VALUE, value); }
    }

    /// <summary>
    /// New settings default to Database scope until it is set explicitly.
    /// </summary>
    private SettingsScope fScope = SettingsScope.Database;
    [Persistent("SCOPE"), ValueConverter(typeof(EnumValueConverter))]
    public SettingsScope Scope
    {
      get { return fScope; }
      set { SetPropertyValue<SettingsScope>("Scope", ref fScope, value); }
    }

    public Setting(Session session) : base(session) { }

    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }
    private class EnumValueConverter : ValueConverter
    {
      public override object ConvertFromStorageType(object value)
      {
        try
        {
          // A null column reads as None; a text such as "database" parses regardless of case.
          return (value != null) ? Enum.Parse(typeof(SettingsScope), value.ToString(), true) : SettingsScope.None;
        }
        catch (ArgumentException)
        {
          // fallback zur Abwärtskompatibilität
          return SettingsScope.Database;
        }
      }
      /// <summary>
      /// None is stored as NULL, so it survives a round trip through the null branch of
      /// ConvertFromStorageType; every other value is stored under its enum name.
      /// </summary>
      public override object ConvertToStorageType(object value)
      {
        return (((SettingsScope)value) != SettingsScope.None) ? ((SettingsScope)value).ToString() : null;
      }

      public override Type StorageType
      {
        get
        {
          // Tells XPO the SCOPE column holds strings, matching what ConvertToStorageType returns.
          return typeof(string);
        }
      }
    }
  }
}
