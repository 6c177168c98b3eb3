/*
 * Holds the database-scope option switches as booleans in a dictionary keyed by settings name,
 * plus a user-group count, the permission state and the installed group filter plug-ins.
 * LoadSettings fills the fields directly from the settings table and the permission and
 * group-filter services, then announces every property as changed at once. The property setters
 * only change memory; nothing reaches the database until SaveSettings writes every flag and the
 * count back and activates the plug-in whose caption matches the selection. Derived properties are
 * computed on each read, so the setters they depend on also raise change events for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Settings.Interfaces;
using SettingsScope = ValnoRo.Database.SettingsScope;

namespace APDatabase2.ViewModels
{
  /// <summary>
  /// Database options page: client/project management with its phone-time switches, private and
  /// group addresses and the filter for foreign group addresses, kept in AP_SETTINGS.
  /// </summary>
  public class OptionsViewModel : INotifyPropertyChanged
  {
    private const String MandProSetting = "MANDPRO_ACTIVE";
    private const String TeleActiveSetting = "PHONETIME_AUTOSTART";
    private const String TeleContactsSetting = "PHONETIME_ON_PHONE_CONTACTS";
    private const String TeleDefaultProSetting = "PHONETIME_ON_DEFAULT_PROJECT";
    private const String TeleOnVisibleSetting = "PHONETIME_WHEN_VISIBLE";
    private const String ContactsForOthersSetting = "CONTACTS_FOR_OTHER_GROUP_MEMBERS";
    private const String MultiSelectionSetting = "SELECTIONLIST_MULTIPLE_INSERT";
    private const String PrivateAdrSetting = "PRIVATE_ADDRESSES";
    private const String GroupAdrSetting = "GROUP_ADDRESSES";
    private const String ForeignGroupReadOnlySetting = "FOREIGN_GROUP_ADDRESSES_READONLY";
    private const String ShowAllContactsSetting = "FOREIGN_GROUP_CONTACTS";
    private const String UserGroupCountSetting = "USERGROUP_COUNT";

    /// <summary>
    /// Keys missing from the dictionary read as false through Get; LoadSettings adds an entry for
    /// every key in FlagSettings.
    /// </summary>
    private readonly Dictionary<String, Boolean> _flags = new Dictionary<String, Boolean>();
    /// <summary>
    /// Stays 1 until LoadSettings replaces it.
    /// </summary>
    private Int32 _userGroupCount = 1;
    private Boolean _hasPermissons;
    private List<IGroupFilterPlugin> _groupFilterPlugins = new List<IGroupFilterPlugin>();
    private Object _selectedGroupFilter;

    /// <summary>
    /// Unknown keys, or any key read before LoadSettings, give false.
    /// </summary>
    private Boolean Get(String setting) => _flags.TryGetValue(setting, out var value) && value;
    /// <summary>
    /// Raises PropertyChanged only for the names in dependants and never adds the caller's own
    /// name, so each setter passes its own name plus every derived property that reads this flag.
    /// </summary>
    private void Set(String setting, Boolean value, params String[] dependants)
    {
      _flags[setting] = value;
      foreach (var name in dependants)
      {
        OnPropertyChanged(name);
      }
    }

    /// <summary>
    /// CanModifyTeleSubSettings reads both this flag and IsTeleActive, so both setters notify it.
    /// </summary>
    public Boolean IsMandProActive { get => Get(MandProSetting); set => Set(MandProSetting, value, nameof(IsMandProActive), nameof(CanModifyTeleSubSettings)); }
    public Boolean IsTeleActive { get => Get(TeleActiveSetting); set => Set(TeleActiveSetting, value, nameof(IsTeleActive), nameof(CanModifyTeleSubSettings)); }
    public Boolean IsTeleContacts { get => Get(TeleContactsSetting); set => Set(TeleContactsSetting, value, nameof(IsTeleContacts)); }
    public Boolean IsTeleDefaultPro { get => Get(TeleDefaultProSetting); set => Set(TeleDefaultProSetting, value, nameof(IsTeleDefaultPro)); }
    public Boolean IsTeleOnVisible { get => Get(TeleOnVisibleSetting); set => Set(TeleOnVisibleSetting, value, nameof(IsTeleOnVisible)); }
    public Boolean IsContactsForOthers { get => Get(ContactsForOthersSetting); set => Set(ContactsForOthersSetting, value, nameof(IsContactsForOthers)); }
    public Boolean IsMultiSelection { get => Get(MultiSelectionSetting); set => Set(MultiSelectionSetting, value, nameof(IsMultiSelection)); }
    public Boolean IsPrivateAdr { get => Get(PrivateAdrSetting); set => Set(PrivateAdrSetting, value, nameof(IsPrivateAdr)); }
    /// <summary>
    /// IsGroupSubSettingsEnabled depends on this flag and on HasPermissons, so it is notified here
    /// as well.
    /// </summary>
    public Boolean IsGroupAdr { get => Get(GroupAdrSetting); set => Set(GroupAdrSetting, value, nameof(IsGroupAdr), nameof(IsGroupSubSettingsEnabled)); }
    /// <summary>
    /// Backed by the FOREIGN_GROUP_ADDRESSES_READONLY key; the property name and the key name
    /// differ.
    /// </summary>
    public Boolean ShowForeignGroupAdr { get => Get(ForeignGroupReadOnlySetting); set => Set(ForeignGroupReadOnlySetting, value, nameof(ShowForeignGroupAdr)); }
    public Boolean ShowAllContacts { get => Get(ShowAllContactsSetting); set => Set(ShowAllContactsSetting, value, nameof(ShowAllContacts)); }

    public Int32 UserGroupCount
    {
      get => _userGroupCount;
      // Raises the change on every assignment, even when the value is the same; the value is not
      // range-checked.
      set { _userGroupCount = value; OnPropertyChanged(nameof(UserGroupCount)); }
    }

    /// <summary>
    /// The phone-time details apply only while client/project management and the automatic start
    /// are both on.
    /// </summary>
    public Boolean CanModifyTeleSubSettings { get => IsMandProActive && IsTeleActive; }

    /// <summary>
    /// Private and group addresses need the system and the database permissions switched on.
    /// </summary>
    public Boolean HasPermissons
    {
      get => _hasPermissons;
      // Only LoadSettings assigns this; it also notifies the three properties derived from it.
      private set
      {
        _hasPermissons = value;
        OnPropertyChanged(nameof(HasPermissons));
        OnPropertyChanged(nameof(MissingPermissons));
        OnPropertyChanged(nameof(IsGroupSubSettingsEnabled));
        OnPropertyChanged(nameof(CanModifyUserGroupCount));
      }
    }
    public Boolean MissingPermissons { get => !HasPermissons; }
    public Boolean IsGroupSubSettingsEnabled { get => HasPermissons && IsGroupAdr; }
    public Boolean CanModifyUserGroupCount { get => HasPermissons; }
    /// <summary>
    /// Always true, whatever the settings say.
    /// </summary>
    public Boolean ShowMultiSelction { get => true; }
    /// <summary>
    /// The filter choice is offered only where group filter plug-ins are installed.
    /// </summary>
    public Boolean ShowGroupFilter { get => _groupFilterPlugins.Any(); }

    /// <summary>
    /// Captions of the installed group filter plug-ins.
    /// </summary>
    public List<String> GroupFilters { get => _groupFilterPlugins.Select(x => x.Caption).ToList(); }

    /// <summary>
    /// Holds a plug-in caption, either from LoadSettings or from the bound selection; SaveSettings
    /// matches it with Equals against the plug-in captions.
    /// </summary>
    public Object SelectedGroupFilter
    {
      get => _selectedGroupFilter;
      set { _selectedGroupFilter = value; OnPropertyChanged(nameof(SelectedGroupFilter)); }
    }

    /// <summary>
    /// The eleven boolean keys; LoadSettings and SaveSettings both loop over this list, so a new
    /// flag must be added here to be read and written. USERGROUP_COUNT is an integer and is handled
    /// separately.
    /// </summary>
    private static IEnumerable<String> FlagSettings => new[] { MandProSetting, TeleActiveSetting, TeleContactsSetting, TeleDefaultProSetting, TeleOnVisibleSetting,
      ContactsForOthersSetting, MultiSelectionSetting, PrivateAdrSetting, GroupAdrSetting, ForeignGroupReadOnlySetting, ShowAllContactsSetting };

    /// <summary>
    /// Returns false after logging any exception; values already written to the fields before the
    /// failure stay in place.
    /// </summary>
    public Boolean LoadSettings()
    {
      try
      {
        var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
        var session = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
        foreach (var setting in FlagSettings)
        {
          Boolean value = false;
          // Starts at false, so false is what remains if the read does not assign the ref value.
          settings.ReadValueApSettings(session, SettingsScope.Database, setting, ref value);
          _flags[setting] = value;
        }
        Int32 count = 1;
        settings.ReadValueApSettings(session, SettingsScope.Database, UserGroupCountSetting, ref count);
        _userGroupCount = count;

        var permissionController = GardatraMain.Container.ResolveType<IPermissionController>();
        var databasePermissionController = permissionController.GetPrimaryDatabasePermissionController();
        var groupFilterSettings = GardatraMain.Container.ResolveType<IGroupFilterSettings>();
        // A null plug-in list becomes an empty one, so ShowGroupFilter and GroupFilters never see
        // null.
        _groupFilterPlugins = groupFilterSettings.GroupFilterPlugins?.ToList() ?? new List<IGroupFilterPlugin>();
        _selectedGroupFilter = groupFilterSettings.ActiveGroupFilterPlugin?.Caption;
        // Needs system permissions active, a primary database permission controller, and database
        // permissions active on it; a null controller gives false.
        HasPermissons = permissionController.SysPermissionsActive && databasePermissionController != null && databasePermissionController.DBPermissionsActive;
        // An empty property name tells bindings that all properties changed. The loop above wrote
        // the fields without raising any events.
        OnPropertyChanged(String.Empty);
        return true;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("APDatabase2.OptionsViewModel.LoadSettings: ", ex);
        return false;
      }
    }

    /// <summary>
    /// Every write is attempted even after one fails, because &amp;= does not short-circuit. The
    /// result is true only if all writes reported success. It is false after a logged exception.
    /// </summary>
    public Boolean SaveSettings()
    {
      try
      {
        var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
        var session = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
        Boolean result = true;
        foreach (var setting in FlagSettings)
        {
          result &= settings.WriteValueApSettings(session, SettingsScope.Database, setting, Get(setting));
        }
        result &= settings.WriteValueApSettings(session, SettingsScope.Database, UserGroupCountSetting, UserGroupCount);
        // If no caption matches, or nothing is selected, the active plug-in is left as it is. This
        // call does not affect the returned result.
        var plugin = _groupFilterPlugins.FirstOrDefault(x => Equals(x.Caption, SelectedGroupFilter));
        if (plugin != null)
        {
          GardatraMain.Container.ResolveType<IGroupFilterSettings>().SetGroupFilterPlugin(plugin.Name, session);
        }
        return result;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("APDatabase2.OptionsViewModel.SaveSettings: ", ex);
        return false;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name when none is passed.
    /// </summary>
    private void OnPropertyChanged([CallerMemberName]string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
