using System;
using System.Linq;
using System.Security;
using Microsoft.Win32;

namespace ValnoRo.Utilities
{
  /// <summary>
  /// Wraps an open RegistryKey together with the area and path it was opened from. Dispose and
  /// Close both close RootKey.
  /// </summary>
  public class GardatraRegKey : IDisposable
  {
    private const string ERROR_PATH_NOT_FOUND = "Registry path not found.";
    private const string ERROR_INSUFFICIENT_PERMISSIONS = "Insufficient permission to access registry.";
    private const string ERROR = "Error accessing registy.";

    public RegArea Area { get; private set; }
    public RegistryKey RootKey { get; private set; }
    public string Path { get; private set; }

    internal GardatraRegKey(RegArea area, string regPath, RegistryKey rootKey)
    {
      Area = area;
      Path = regPath;
      RootKey = rootKey;
    }

    public void Close()
    {
      if (RootKey != null)
        RootKey.Close();
    }

    public string[] GetValueNames() // enumerates value names
    {
      if (RootKey != null)
        return RootKey.GetValueNames();
      else
        return new string[0];
    }
    public string[] GetSubKeyNames()  // enumerates subkeys
    {
      if (RootKey != null)
        return RootKey.GetSubKeyNames();
      else
        return new string[0];
    }

    /// <summary>
    /// The caller owns the returned key. The result is null if this key is not open or the subkey
    /// does not exist.
    /// </summary>
    public GardatraRegKey OpenSubKey(string keyName, bool forWrite)
    {
      if (RootKey == null)
        return null;

      string path = Path.TrimEnd(new char[] { '\\' }) + "\\" + keyName;

      var key = RootKey.OpenSubKey(keyName, forWrite);
      if (key == null)
        return null;

      return new GardatraRegKey(Area, path, key);
    }

    /// <summary>
    /// Unlike GetValue and SetValue, this and the string and bool helpers below do not use RootKey.
    /// They reopen the key from Area and Path in the default scope.
    /// </summary>
    public void DeleteValue(string valueName, bool throwOnMissingValue = false)  // deletes a value attached to the key
    {
      RegUtils.DeleteValue(Area, Path, valueName, throwOnMissingValue);
    }

    public object GetValue(string valueNname, object defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      if (RootKey == null)
        return defaultValue;

      return GardatraRegKey.InternalGetValue(Area, Path, valueNname, defaultValue, regScope, RootKey);
    }

    /// <summary>
    /// writes a value with custom data type
    /// </summary>
    /// <returns>Returns true if the value could be written</returns>
    public bool SetValue(string valueName, object regValue, RegDataType dataType = RegDataType.String)
    {
      if (RootKey == null)
        return false;

      // Any type other than String is written as DWord, so regValue must then convert to a 32-bit
      // integer.
      RootKey.SetValue(valueName, regValue, dataType == RegDataType.String ? Microsoft.Win32.RegistryValueKind.String : Microsoft.Win32.RegistryValueKind.DWord);
      return true;
    }

    /// <summary>
    /// Returns a string value from the registry
    /// </summary>
    /// <param name="valueName">Name of the value we're trying to retrieve</param>
    /// <param name="defaultValue">optional default value if something fails or value is not set</param>
    public string GetString(string valueName, string defaultValue = null)
    {
      return RegUtils.GetStringValue(Area, Path, valueName, defaultValue);
    }
    /// <summary>
    /// Sets a string value
    /// </summary>
    /// <param name="valueName">Name of the value we're trying to write</param>
    /// <param name="regValue">the value we want to write</param>
    /// <returns>true if the write succeeds</returns>
    public bool SetString(string valueName, string regValue)
    {
      return RegUtils.SetValue(Area, Path, valueName, regValue);
    }

    public bool GetBool(string valueName, bool defaultValue = false)
    {
      return GardatraRegKey.ReadBool(Area, Path, valueName, defaultValue);
    }
    public bool SetBool(string valueName, bool regValue)
    {
      return RegUtils.SetValue(Area, Path, valueName, regValue);
    }

    internal static string GetString(RegArea keyArea, string keyPath, string valueName, string defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      object defaultOut = GardatraRegKey.GetValue(keyArea, keyPath, valueName, defaultValue, regScope);
      // A missing value with no default gives an empty string, never null.
      if (defaultOut != null)
        return defaultOut.ToString();
      return string.Empty;
    }

    internal static bool ReadBool(RegArea keyArea, string keyPath, string valueName, bool defaultValue = false)
    {
      // Only the text "true" in any case counts as true. A DWORD 1 reads as "1" and gives false.
      // ToString cannot hit null here because GetValue falls back to the non-null default string.
      return (String.Compare(GardatraRegKey.GetValue(keyArea, keyPath, valueName, defaultValue ? "true" : "false", RegScope.Bit6432).ToString(), "true", StringComparison.OrdinalIgnoreCase) == 0);
    }

    internal static void WriteBool(RegArea keyArea, string keyPath, string valueName, bool regValue, bool createIfNotExist)
    {
      // Stores "true" or "false" as strings so that ReadBool can read them back.
      GardatraRegKey.SetValue(keyArea, keyPath, valueName, regValue ? "true" : "false", createIfNotExist);
    }

    /// <summary>
    /// Every exception is logged and swallowed. A missing key, a missing value or a failure all end
    /// in defaultValue.
    /// </summary>
    internal static object GetValue(RegArea area, string path, string name, object defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      object obj = null;
      try
      {
        RegistryKey baseKey = GardatraRegKey.AreaToKey(area, regScope);
        RegistryKey subKey = baseKey.OpenSubKey(path);

        obj = GardatraRegKey.InternalGetValue(area, path, name, defaultValue, regScope, subKey);

        if (subKey != null)
          subKey.Close();
        baseKey.Close();
      }
      catch (SecurityException ex)
      {
        GardatraMain.Logger.Error(ERROR_INSUFFICIENT_PERMISSIONS, ex);
      }
      catch (System.IO.IOException ex)
      {
        GardatraMain.Logger.Error(ERROR_PATH_NOT_FOUND, ex);
      }
      catch (System.Exception ex)
      {
        GardatraMain.Logger.Error(ERROR, ex);
      }
      if (obj == null && defaultValue != null) { obj = defaultValue; }
      return obj;
    }

    internal static void WriteValue(RegArea area, string keyPath, string valueName, object regValue, bool createIfNotExist)
    {
      RegistryKey baseKey = GardatraRegKey.AreaToKey(area);

      RegistryKey parentKey = baseKey; //current parent key for creating keys
      // Walks the path one segment at a time and closes each parent before descending. Without
      // createIfNotExist, a missing segment leaves parentKey null and the method throws. Unlike
      // SetValue, nothing here is caught.
      string[] keys = keyPath.Split(new char[] { '\\' });
      for (int i = 0; i < keys.Length; i++)
      {
        if (parentKey != null)
        {
          var subKey = parentKey.OpenSubKey(keys[i], true);
          if ((subKey == null) && createIfNotExist)
            subKey = parentKey.CreateSubKey(keys[i]);
          if (parentKey != null)
            parentKey.Close();
          parentKey = subKey;
        }
      }

      if (parentKey != null)
      {
        parentKey.SetValue(valueName, regValue);
      }
      else
        throw new System.Exception(string.Format("Schlüssel {0}\\{1} nicht gefunden.", baseKey, keyPath));

      baseKey.Close();
      if (parentKey != null)
        parentKey.Close();
    }

    internal static bool SetValue(RegArea keyArea, string keyPath, string valueName, object regValue, bool createPath = false)
    {
      bool result = false;
      try
      {
        RegistryKey baseKey = GardatraRegKey.AreaToKey(keyArea);

        RegistryKey subKey = baseKey.OpenSubKey(keyPath, true);

        // The base key is closed before CreateKey, which opens its own base key.
        baseKey.Close();
        if ((subKey == null) && createPath)
          subKey = CreateKey(keyArea,keyPath)?.RootKey;

        if (subKey != null)
        {
          subKey.SetValue(valueName, regValue);
          subKey.Close();
          result = true;
        }
      }
      catch (Exception ex) when ((ex is SecurityException) || (ex is UnauthorizedAccessException))
      {
        GardatraMain.Logger.Error(ERROR_INSUFFICIENT_PERMISSIONS, ex);
      }
      catch (System.IO.IOException ex)
      {
        GardatraMain.Logger.Error(ERROR_PATH_NOT_FOUND, ex);
      }
      catch (System.Exception ex)
      {
        GardatraMain.Logger.Error(ERROR, ex);
      }
      // Returns false on any failure and never throws.
      return result;
    }

    internal static string GetStringValue(GardatraRegKey rootKey, string name, string defaultValue = null, RegScope regScope = RegScope.Bit6432)
    {
      object defaultOut = rootKey.GetValue(name, defaultValue, regScope);
      if (defaultOut != null)
        return defaultOut.ToString();
      return string.Empty;
    }
    
    /// <summary>
    /// Creates (or opens) a specified key below the given area
    /// </summary>
    internal static GardatraRegKey CreateKey(RegArea keyArea, string keyPath)
    {
      try
      {
        // Failures are logged, and the result is then null.
        return GardatraRegKey.OpenOrCreatePath(keyArea, keyPath);
      }
      catch (SecurityException ex)
      {
        GardatraMain.Logger.Error("Error in RegistryCreateKey. Insufficient Permissions", ex);
      }
      catch (System.Exception ex)
      {
        GardatraMain.Logger.Error("Error in RegistryCreateKey", ex);
      }
      return null;
    }

    /// <summary>
    /// Deletes the specified value from key
    /// </summary>
    /// <param name="valueName">Name of the value</param>
    /// <param name="throwOnMissingValue">
    /// Determines whether an exception is thrown if key to  be deleted 
    /// does not exist. Default is false.
    /// </param>
    internal static void DeleteValue(RegArea area, string keyPath, string valueName, bool throwOnMissingValue = false)
    {
      var BaseKey = GardatraRegKey.AreaToKey(area);
      bool exists = true;
      RegistryKey subKey = BaseKey.OpenSubKey(keyPath, true);
      if (subKey == null)
        exists = false;
      else
      {
        // A missing value never throws. Only a missing key does, and only when throwOnMissingValue
        // is set.
        subKey.DeleteValue(valueName, false);
        subKey.Close();
      }

      if (throwOnMissingValue && !exists)
        throw new Exception(string.Format("Schlüssel {0}\\{1} nicht gefunden.", BaseKey, keyPath));
      BaseKey.Close();
    }

    internal static GardatraRegKey OpenOrCreatePath(RegArea keyArea, string keyPath)
    {
      RegistryKey baseKey = GardatraRegKey.AreaToKey(keyArea);
      RegistryKey key = baseKey;
      // Both '/' and '\\' act as separators. Each level is opened for writing, created if it is
      // absent, and its parent is closed.
      var pathes = keyPath.Split(new char[] { '/', '\\' });
      if (pathes.Length != 0)
      {
        for (int i = 0; i < pathes.Length; i++)
        {
          key = baseKey.OpenSubKey(pathes[i], true);
          if (key == null)
            key = baseKey.CreateSubKey(pathes[i]);
          baseKey.Close();
          baseKey = key;

          if (baseKey == null)
            throw new ArgumentException("Registry path cannot be opened/created");
        }
      }

      if (key == null)
        return null;

      return new GardatraRegKey(keyArea, keyPath, key);
    }

    internal static object InternalGetValue(RegArea keyArea, string path, string name, object defaultValue, RegScope regScope, RegistryKey subKey)
    {
      object obj = null;
      if (subKey != null)
      {
        obj = subKey.GetValue(name, defaultValue);
      }
      else if (System.Environment.Is64BitProcess && (regScope == RegScope.Bit6432))
      {
        RegistryKey baseKey = GardatraRegKey.AreaToKey(keyArea, RegScope.Bit32);
        if (baseKey != null)
        {
          RegistryKey regKey32 = baseKey.OpenSubKey(path);
          if (regKey32 != null)
          {
            obj = regKey32.GetValue(name, defaultValue);
            GardatraRegKey.SetValue(keyArea, path, name, obj); // copy it to 64Bit Registry
            regKey32.Close();
          }
          baseKey.Close();
        }
      }

      return obj;
    }

    internal static RegistryKey AreaToKey(RegArea keyArea, RegScope regScope = RegScope.Bit6432)
    {
      RegistryKey BaseKey;
      // When the requested view matches the process bitness, the static Registry roots are used.
      if (((regScope == RegScope.Bit64) && System.Environment.Is64BitProcess) ||
          ((regScope == RegScope.Bit32) && !System.Environment.Is64BitProcess))
      {
        switch (keyArea)
        {
          case RegArea.ClassesRoot:
            BaseKey = Registry.ClassesRoot;
            break;
          case RegArea.LocalMachine:
            BaseKey = Registry.LocalMachine;
            break;
          case RegArea.CurrentUser:
            BaseKey = Registry.CurrentUser;
            break;
          default:
            throw new ArgumentOutOfRangeException("IllegalArea");
        }
      }
      else
      {
        // Bit6432 always lands here and opens the 64-bit view. In this branch, any area other than
        // LocalMachine or CurrentUser maps to ClassesRoot instead of throwing.
        RegistryHive hive = RegistryHive.ClassesRoot;
        switch (keyArea)
        {
          case RegArea.LocalMachine:
            hive = RegistryHive.LocalMachine;
            break;
          case RegArea.CurrentUser:
            hive = RegistryHive.CurrentUser;
            break;
        }

        BaseKey = RegistryKey.OpenBaseKey(hive, regScope == RegScope.Bit32 ? RegistryView.Registry32 : RegistryView.Registry64);
      }

      return BaseKey;
    }

    public void Dispose()
    {
      if (RootKey != null)
        RootKey.Close();
    }
  }
}
