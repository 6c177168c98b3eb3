/*
 * Keeps the process-wide settings in three static fields and moves them between memory and XML
 * files. The getters create default objects on first use, so callers get an object even before
 * Load has run or after a load failed. Load reads the system file, then the user file, then copies
 * values from an old registry key into the user settings. Save writes the user file, and also the
 * system file when its flag is set. Read and write errors are logged and do not propagate to the
 * caller.
 */
using ValnoRo.Utilities;
using System;
using System.IO;
using System.Xml.Serialization;

namespace ValnoRo.Addins.OutlookAddin.Settings
{
  public static class OutlookAddinSettings
  {
    /// <summary>
    /// Stays null until first read through its property, unlike the other two fields, which Load
    /// also assigns directly.
    /// </summary>
    private static EffectiveSettings currentEffective = null;
    private static GeneralSystemSettings currentSystem = null;
    private static CurrentUserSettings currentUser = null;

    public static EffectiveSettings EffectiveSettings
    {
      get
      {
        if (currentEffective == null)
          currentEffective = new Settings.EffectiveSettings();
        return currentEffective;
      }
    }

    public static GeneralSystemSettings SystemSettings
    {
      get
      {
        if (currentSystem == null)
          currentSystem = new Settings.GeneralSystemSettings();
        return currentSystem;
      }
    }

    public static CurrentUserSettings UserSettings
    {
      get
      {
        if (currentUser == null)
          currentUser = new Settings.CurrentUserSettings();
        return currentUser;
      }
    }

    /// <summary>
    /// Just convert settings for users that installed the Outlook Addin before
    /// new save to autostore
    /// </summary>
    public static void ConvertOldSettings()
    {
      // Each value found is compared as text with "True", ignoring case, so "true" maps to true
      // and any other text maps to false. A missing value leaves the current setting untouched.
      GardatraRegKey regKey = RegUtils.OpenPath(RegArea.CurrentUser, "Software\\gardatra\\OutlookAddIn\\12\\Settings");
      if (regKey != null)
      {
        object regObject = regKey.GetValue("ShowAssignDialog");
        // The meaning is inverted here: ShowAssignDialog "True" sets AutomaticMailAssign to false,
        // and any other text sets it to true.
        if (regObject != null)
          UserSettings.GeneralSettings.AutomaticMailAssign = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) != 0;
        regObject = regKey.GetValue("UseCurrentDB");
        if (regObject != null)
          UserSettings.GeneralSettings.UseCurrentDatabase = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0;
        regObject = regKey.GetValue("DatabaseName");
        if (regObject != null)
          UserSettings.GeneralSettings.DatabaseAdlFileName = regObject.ToString();
        regObject = regKey.GetValue("AddToQuery");
        if (regObject != null)
          UserSettings.GeneralSettings.QueryAddressesAfterAssign = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0;
        regObject = regKey.GetValue("ShowMsg");
        if (regObject != null)
          UserSettings.GeneralSettings.ShowMailAssignResult = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0;
        regObject = regKey.GetValue("SaveAsMsg");
        if (regObject != null)
          UserSettings.GeneralSettings.AddMailToDms = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0;
        regObject = regKey.GetValue("DeleteMail");
        // DeleteMail "True" becomes ActionAfterMailAssign.DeleteMail, and any other text becomes
        // None.
        if (regObject != null)
          UserSettings.GeneralSettings.ActionAfterMailAssign = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0 ? ActionAfterMailAssign.DeleteMail : ActionAfterMailAssign.None;
        regObject = regKey.GetValue("ShowAppendCurrentAddressDlg");
        if (regObject != null)
          UserSettings.GeneralSettings.ShowMailAssignDialogForCurrentAddress = String.Compare(regObject.ToString(), "True", StringComparison.InvariantCultureIgnoreCase) == 0;

        regKey.Close();
        // The key is deleted after copying. The converted values then exist only in UserSettings
        // in memory and reach the user file only when Save runs.
        RegUtils.DeleteKey(RegArea.CurrentUser, "Software\\gardatra\\OutlookAddIn\\12\\Settings");
      }
    }

    /// <summary>
    /// System settings load before user settings, and ConvertOldSettings runs last so that values
    /// copied from the registry override those just read from the user file. Each step has its own
    /// try block, so a failure in one still lets the others run. A failed step leaves its field at
    /// its earlier value, and if that was null the getter later supplies defaults.
    /// </summary>
    public static void Load()
    {
      // read system settings
      try
      {
        string configFileName = GetSystemConfigFileName();
        if (File.Exists(configFileName))
        {
          var ser = new XmlSerializer(typeof(GeneralSystemSettings));
          using (var fs = new FileStream(configFileName, FileMode.Open, FileAccess.Read))
          {
            using (TextReader textReader = new StreamReader(fs))
            {
              // An empty file yields default settings instead of a deserialization attempt.
              currentSystem = (fs.Length > 0) ? ser.Deserialize(textReader) as GeneralSystemSettings : new GeneralSystemSettings();
            }
          }
        }
        else
          currentSystem = new GeneralSystemSettings();
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("Error in ValnoRo.Addins.OutlookAddin.Settings.OutlookAddinSettings.Load() [SystemSettings]", ex);
      }

      // read user settings
      try
      {
        string configFileName = GetUserConfigFileName();
        if (File.Exists(configFileName))
        {
          var ser = new XmlSerializer(typeof(CurrentUserSettings));
          using (var fs = new FileStream(configFileName, FileMode.Open, FileAccess.Read))
          {
            using (TextReader textReader = new StreamReader(fs))
            {
              currentUser = (fs.Length > 0) ? ser.Deserialize(textReader) as CurrentUserSettings : new CurrentUserSettings();
            }
          }
        }
        else
          currentUser = new CurrentUserSettings();
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("Error in ValnoRo.Addins.OutlookAddin.Settings.OutlookAddinSettings.Load() [UserSettings]", ex);
      }

      try
      {
        OutlookAddinSettings.ConvertOldSettings();
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("Error in ValnoRo.Addins.OutlookAddin.Settings.OutlookAddinSettings.ConvertOldSettings()", ex);
      }
    }

    /// <summary>
    /// The system file is written only when isOutlookManager is true, while the user file is
    /// written on every call. FileMode.Create replaces an existing file. The fields are serialized
    /// directly, not through the lazy getters.
    /// </summary>
    public static void Save(bool isOutlookManager)
    {
      if (isOutlookManager == true)
      {
        // write system settings
        try
        {
          var ser = new XmlSerializer(typeof(GeneralSystemSettings));
          using (var stream = new FileStream(GetSystemConfigFileName(), FileMode.Create))
            ser.Serialize(stream, currentSystem);
        }
        catch (Exception ex)
        {
          GardatraMain.Logger.Error("Error in ValnoRo.Addins.OutlookAddin.Settings.OutlookAddinSettings.Save() [SystemSettings]", ex);
        }
      }
      // write user settings
      try
      {
        var ser = new XmlSerializer(typeof(CurrentUserSettings));
        using (var stream = new FileStream(GetUserConfigFileName(), FileMode.Create))
          ser.Serialize(stream, currentUser);
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("Error in ValnoRo.Addins.OutlookAddin.Settings.OutlookAddinSettings.Save() [UserSettings]", ex);
      }
    }

    private static string GetSystemConfigFileName()
    {
      return Path.Combine(GardatraMain.SystemPath, "OutlookAddin.xml");
    }
    private static string GetUserConfigFileName()
    {
      // The user file sits in a subfolder of the user's roaming application-data folder. Both
      // files have the same name and differ only in their folder.
      return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft\\Outlook"), "OutlookAddin.xml");
    }
  }
}
