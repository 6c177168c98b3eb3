/*
 * Holds the per-user MailManager settings, such as the provider, selected mail field, formats and
 * dialog options, and serializes them through the Serializer base class in user scope. Current
 * lazily loads one shared instance. Refresh reloads into that instance, and Save writes it back
 * under the fixed provider name.
 */
using ValnoRo.Settings;
using ValnoRo.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace ValnoRo.MailManager.Classes.Settings
{
  public class UserSettings : Serializer<UserSettings>
  {
    public UserSettings()
    {
      //Defaults
      ActiveConfig = null;
      // Defaults to the sentinel value, so a new user follows the system-wide provider choice
      // until a provider of their own is set.
      MailProvider = USESYSTEMSETTINGS;
      FolderID = null;
      SelectedMailField = "EMAIL0";
      OnlyMailfields = true;
      HideWelcomePage = false;
      ShowPreview = true;
      AddContact = true;

      SelectedFormat = Guid.Empty;
      // The lists start empty rather than null, so callers can enumerate them without a null check
      // on a default instance.
      SelectedFormatsOldVersion = new List<Guid>();

      UseFormat = false;
      ChangedClientConfig = null;
      ChangedMailProvider = null;
      Version = 0;
      ShowSingleMailDialog = true;
      UsedFormatsOldVersion = new List<SelectionFormat>();
      UserdefinedAddContact = false;
    }

    private static UserSettings _currentUserSettings;
    /// <summary>
    /// Returns the current User Settings
    /// </summary>
    public static UserSettings Current
    {
      get
      {
        // Loads once and then reuses the same object; Load never returns null.
        return _currentUserSettings ?? (_currentUserSettings = Load());
      }
    }

    /// <summary>
    /// Sentinel stored in MailProvider in place of a real provider name.
    /// </summary>
    public const string USESYSTEMSETTINGS = "$USE_SYSTEM_SETTINGS$";

    private static string Provider { get { return "MailManager"; } }

    /// <summary>
    /// die letzte Fenstergröße der Konfigurationsform
    /// </summary>
    public Size ConfigSize { get; set; }

    //Konfiguration
    public string ActiveConfig { get; set; }

    public string MailProvider { get; set; }

    public string FolderID { get; set; }
    public string SelectedMailTo { get; set; }
    public bool SelectedAddressAtToField { get; set; }
    public string SelectedMailField { get; set; }
    public bool OnlyMailfields { get; set; }
    public bool HideWelcomePage { get; set; }
     public bool ShowPreview { get; set; }
    public bool AddContact { get; set; }

    public Guid SelectedFormat { get; set; }
    public List<Guid> SelectedFormatsOldVersion { get; set; }
    public List<SelectionFormat> UsedFormatsOldVersion { get; set; }
    public bool UseFormat { get; set; }
    public string ChangedClientConfig { get; set; }
    public string ChangedMailProvider { get; set; }
    public int Version { get; set; }
    /// <summary>
    /// XmlSerializer omits this element when it is true. The constructor also sets true, so a
    /// missing element reads back as true.
    /// </summary>
    [DefaultValue(true)]
    public bool ShowSingleMailDialog { get; set; }
    public bool UserdefinedAddContact { get; set; }

    /// <summary>
    /// Reloads the values of this instance from the stored settings.
    /// </summary>
    public void Refresh()
    {
      // Loads a fresh copy and assigns its values into this instance, which keeps existing
      // references to Current valid.
      UserSettings temp = Load();
      ActiveConfig = temp.ActiveConfig;
      MailProvider = temp.MailProvider;
      FolderID = temp.FolderID;
      HideWelcomePage = temp.HideWelcomePage;
      OnlyMailfields = temp.OnlyMailfields;
      SelectedMailField = temp.SelectedMailField;
      SelectedAddressAtToField = temp.SelectedAddressAtToField;
      SelectedMailTo = temp.SelectedMailTo;
      ShowPreview = temp.ShowPreview;
      AddContact = temp.AddContact;

      SelectedFormat = temp.SelectedFormat;
      SelectedFormatsOldVersion = temp.SelectedFormatsOldVersion;

      UseFormat = temp.UseFormat;
      ChangedClientConfig = temp.ChangedClientConfig;
      Version = temp.Version;
      ShowSingleMailDialog = temp.ShowSingleMailDialog;
      UsedFormatsOldVersion = temp.UsedFormatsOldVersion;
      UserdefinedAddContact = temp.UserdefinedAddContact;
    }

    public void Save()
    {
      // Stores in user scope under "MailManager", the same name Load reads from.
      Save(Provider, SettingsScope.User);
    }

    private static UserSettings Load()
    {
      UserSettings newMe = null;
      try
      {
        newMe = Load(Provider, SettingsScope.User);
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error(typeof(UserSettings), ex);
      }
      // Load failures are logged and replaced by defaults, so Current is never null.
      return newMe ?? new UserSettings();
    }
  }
}
