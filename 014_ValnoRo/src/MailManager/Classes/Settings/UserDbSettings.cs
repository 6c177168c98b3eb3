/*
 * Keeps per-user MailManager format settings separately for each table and caches one instance per
 * table ID in a static dictionary. Current loads a table's settings on the first request and
 * returns the cached object afterwards, until ResetCache drops the whole cache. The storage
 * provider name combines the current user's short name with the table.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Database;
using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;
using ValnoRo.Utilities;

namespace ValnoRo.MailManager.Classes.Settings
{
  public class UserDbSettings : Serializer<UserDbSettings>
  {
    [NonSerialized]
    private static Dictionary<int, UserDbSettings> userSettingsCache = null;

    public UserDbSettings()
    {
      UsedFormats = new List<SelectionFormat>();
      SelectedFormat = Guid.Empty;
      UseFormat = false;
    }

    /// <summary>
    /// Leert den internen Userettings Cache.
    /// Beim naechsten Aufruf von Current werden die Einstellungen aus der Datenbank erneut geladen
    /// </summary>
    public static void ResetCache()
    {
      userSettingsCache = null;
    }

    /// <summary>
    /// Returns the current User Settings
    /// </summary>
    public static UserDbSettings Current(TableInfo tableInfo)
    {
      // Creates the dictionary lazily, so it works again after ResetCache.
      if (userSettingsCache == null)
        userSettingsCache = new Dictionary<int, UserDbSettings>();
      UserDbSettings currentSettings;
      // A cache miss loads from storage. The result is never null, so the cached entry is always
      // usable.
      if (!userSettingsCache.TryGetValue(tableInfo.ID, out currentSettings))
      {
        currentSettings = Load(tableInfo);
        userSettingsCache.Add(tableInfo.ID, currentSettings);
      }
      return currentSettings;
    }

    public Guid SelectedFormat { get; set; }

    public List<SelectionFormat> UsedFormats { get; set; }

    public bool UseFormat { get; set; }

    public int Version { get; set; }

    public void Refresh(TableInfo tableInfo)
    {
      // Only UsedFormats, SelectedFormat and UseFormat are copied into this instance, so
      // references taken from Current stay valid.
      UserDbSettings temp = Load(tableInfo);
      UsedFormats = temp.UsedFormats;
      SelectedFormat = temp.SelectedFormat;
      UseFormat = temp.UseFormat;
    }

    public void Save(TableInfo tableInfo)
    {
      // Saves under the current user's provider name for this table. Because the provider name
      // depends on the signed-in user, Save and Load must run for the same user to match.
      Save(GetProvider(tableInfo), SettingsScope.User);
    }

    private static UserDbSettings Load(TableInfo tableInfo)
    {
      UserDbSettings newMe = null;

      try
      {
        newMe = Load(GetProvider(tableInfo), SettingsScope.User);
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error(typeof(UserSettings), ex);
      }
      // Any failure is logged and a default instance is returned.
      return newMe ?? new UserDbSettings();
    }

    private static string GetProvider(TableInfo tableInfo)
    {
      var userManagement = GardatraMain.Container.ResolveType<IUserManagement>();
      // The addresses table uses the short name alone. For user "ab" that gives "MailManager_ab",
      // while a table with LogicalName "Orders" gives "MailManager_ab_Orders".
      if (tableInfo.ID == TableInfo.Addresses.ID)
        return "MailManager_" + userManagement.CurrentUser.Shortname;
      else
        return "MailManager_" + userManagement.CurrentUser.Shortname + "_" + tableInfo.LogicalName;
    }
  }
}
