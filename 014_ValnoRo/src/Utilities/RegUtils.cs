using Microsoft.Win32;
using System;

namespace ValnoRo.Utilities
{
  public class RegUtils
  {
    public const string CONST_HIDDENWELCOMEPAGES = "Software\\gardatra\\HiddenWelcomePages";
    public const string CONST_HIDDENDIALOGS = "Software\\gardatra\\HiddenDialogs";

    public static object ReadValue(RegArea area, string keyPath, string valueName, object defaultValue)
    {
      return GardatraRegKey.GetValue(area, keyPath, valueName, defaultValue);
    }

    public static void WriteValue(RegArea keyArea, string keyPath, string valueName, object regValue, bool createIfNotExist)
    {
      GardatraRegKey.WriteValue(keyArea, keyPath, valueName, regValue, createIfNotExist);
    }

    public static void DeleteValue(RegArea area, string keyPath, string valueName, bool throwOnMissingValue = false)
    {
      GardatraRegKey.DeleteValue(area, keyPath, valueName, throwOnMissingValue);
    }

    /// <summary>
    /// keyPath must contain a backslash, otherwise Substring throws.
    /// "Software\\gardatra\\HiddenDialogs" splits into the parent "Software\\gardatra" and the key
    /// "HiddenDialogs". DeleteSubKey throws if the key has subkeys or does not exist.
    /// </summary>
    public static void DeleteKey(RegArea area, string keyPath)
    {
      var BaseKey = GardatraRegKey.AreaToKey(area);
      int pos = keyPath.LastIndexOf("\\");
      string parentKeyPath = keyPath.Substring(0, pos);
      string keyName = keyPath.Substring(pos + 1, keyPath.Length - pos - 1);
      RegistryKey parentKey = BaseKey.OpenSubKey(parentKeyPath, true);
      BaseKey.Close();
      if (parentKey != null)
      {
        parentKey.DeleteSubKey(keyName);
        parentKey.Close();
      }
      else
        throw new Exception(string.Format("Schlüssel {0}\\{1} nicht gefunden.", BaseKey, keyPath));
    }

    public static GardatraRegKey CreateKey(RegArea area, string path)
    {
      return GardatraRegKey.CreateKey(area, path);
    }

    public static GardatraRegKey OpenOrCreatePath(RegArea area, string regPath)
    {
      return GardatraRegKey.OpenOrCreatePath(area, regPath);
    }

    /// <summary>
    /// The default scope is Bit64, while the reads default to Bit6432. Only Bit6432 retries in the
    /// 32-bit view, and the caller owns the returned key.
    /// </summary>
    public static GardatraRegKey OpenPath(RegArea area, string regPath, bool forWrite = false, RegScope regScope = RegScope.Bit64)
    {
      var BaseKey = GardatraRegKey.AreaToKey(area, regScope);
      RegistryKey key = BaseKey.OpenSubKey(regPath, forWrite);
      if ((key == null) && (regScope == RegScope.Bit6432))
      {
        BaseKey = GardatraRegKey.AreaToKey(area, RegScope.Bit32);
        key = BaseKey.OpenSubKey(regPath, forWrite);
        BaseKey.Close();
      }

      if (key == null)
        return null;

      return new GardatraRegKey(area, regPath, key);
    }

    /// <summary>
    /// Any exception gives false. The default scope is Bit64, so a key that exists only in the
    /// 32-bit view is not found.
    /// </summary>
    public static bool KeyExists(RegArea area, string path, RegScope regScope = RegScope.Bit64)
    {
      bool result;
      try
      {
        var BaseKey = GardatraRegKey.AreaToKey(area, regScope);

        RegistryKey subKey = BaseKey.OpenSubKey(path);
        result = (subKey != null);
        if (subKey != null)
          subKey.Close();
        BaseKey.Close();
      }
      catch (Exception)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Determines whether a given registry Value exists
    /// </summary>
    /// <param name="area">Area, specifies the area of registry to search in</param>
    /// <param name="path">Path the registry path where the key is located (excluding HKCU area)</param>
    /// <param name="name">Name the name of the key you're trying to determine exists or not</param>
    /// <returns>true if the key exists, false otherwise</returns>
    public static bool ValueExists(RegArea area, string path, string name)
    {
      bool result;
      try
      {
        var BaseKey = GardatraRegKey.AreaToKey(area);

        RegistryKey key = BaseKey.OpenSubKey(path);
        result = (key != null) && (key.GetValue(name, null) != null);
        if (key != null)
          key.Close();
        BaseKey.Close();
      }
      catch (Exception)
      {
        result = false;
      }
      return result;
    }

    public static bool SetValue(RegArea area, string path, string name, object value, bool createPath = false)
    {
      return GardatraRegKey.SetValue(area, path, name, value, createPath);
    }

    /// <summary>
    /// Returns a string value from the registry
    /// </summary>
    /// <param name="keyArea">The registry area to search in  HKCU or HKLM</param>
    /// <param name="keyPath">Path to the key to read</param>
    /// <param name="valueName">Name of the value we're trying to retrieve</param>
    /// <param name="defaultValue">optional default value if something fails or value is not set</param>
    public static string GetStringValue(RegArea keyArea, string keyPath, string valueName, string defaultValue = null,
          RegScope regScope = RegScope.Bit6432)
    {
      // Returns an empty string, never null, when the value is missing and no default is given.
      return GardatraRegKey.GetString(keyArea, keyPath, valueName, defaultValue, regScope);
    }

    public static string GetStringValue(GardatraRegKey rootKey, string ValueName, string defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      return GardatraRegKey.GetStringValue(rootKey, ValueName, defaultValue, regScope);
    }

    public static object GetValue(RegArea keyArea, string keyPath, string valueName, object defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      return GardatraRegKey.GetValue(keyArea, keyPath, valueName, defaultValue, regScope);
    }

    public static bool ReadBool(RegArea keyArea, string keyPath, string valueName, bool defaultValue = false)
    {
      return GardatraRegKey.ReadBool(keyArea, keyPath, valueName, defaultValue);
    }

    public static void WriteBool(RegArea keyArea, string keyPath, string valueName, bool regValue, bool createIfNotExist)
    {
      GardatraRegKey.WriteBool(keyArea, keyPath, valueName, regValue, createIfNotExist);
    }
  }
}
