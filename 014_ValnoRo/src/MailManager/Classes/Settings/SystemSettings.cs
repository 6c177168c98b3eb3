/*
 * Holds the MailManager settings stored in global scope, not per user, and serializes them through
 * the Serializer base class. A single lazily loaded instance is shared through Current. Refresh
 * copies freshly loaded values into that instance, and Save writes it back under the same provider
 * name.
 */
using System;

using ValnoRo.Settings;
using ValnoRo.Utilities;

namespace ValnoRo.MailManager.Classes.Settings
{
  public class SystemSettings : Serializer<SystemSettings>
  {
    public SystemSettings()
    {
      //Defaults
      ActiveConfig = null;
      MailProvider = null;
      FolderID = null;
      HideWelcomePage = false;
      AddContact = true;
    }

    private static SystemSettings _currentSystemSettings;

    /// <summary>
    /// Returns the current User Settings
    /// </summary>
    public static SystemSettings Current
    {
      get
      {
        // Loads on first access and returns that same object afterwards; Load never returns null.
        return _currentSystemSettings ?? (_currentSystemSettings = Load());
      }
    }

    private static string Provider
    {
      get{return "MailManager";}
    }

    public string ActiveConfig { get; set; }

    public string MailProvider { get; set; }

    public string FolderID { get; set; }

    public bool HideWelcomePage { get; set; }
    public bool AddContact { get; set; }

    public void Refresh()
    {
      // Copies values into this instance instead of replacing it, so code holding the Current
      // reference sees the reloaded values.
      SystemSettings temp = Load();
      ActiveConfig = temp.ActiveConfig;
      MailProvider = temp.MailProvider;
      FolderID = temp.FolderID;
      HideWelcomePage = temp.HideWelcomePage;
      AddContact = temp.AddContact;
    }

    public void Save()
    {
      Save(Provider, SettingsScope.Global);
    }

    private static SystemSettings Load()
    {
      SystemSettings newMe = null;

      try
      {
        newMe = Load(Provider, SettingsScope.Global);
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error(typeof(SystemSettings), ex);
      }
      // Any load failure is logged and a default instance is returned, so callers never receive
      // null.
      return newMe ?? new SystemSettings();
    }
  }
}
