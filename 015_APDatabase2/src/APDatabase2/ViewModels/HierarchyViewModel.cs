using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Settings.Interfaces;
using SettingsScope = ValnoRo.Database.SettingsScope;

namespace APDatabase2.ViewModels
{
  /// <summary>
  /// Address hierarchy options of the database: the switches kept in AP_SETTINGS and the address
  /// fields that carry FieldMemberShip.Hierarchy.
  /// </summary>
  public class HierarchyViewModel : INotifyPropertyChanged
  {
    private const String ShowContactsSetting = "HIERARCHY_SHOW_CONTACTS";
    private const String ShowAdditionalSetting = "HIERARCHY_SHOW_ADDITIONAL";
    private const String ShowOnSecondarySetting = "HIERARCHY_SHOW_ON_SECONDARY";
    private const String AutoOverrideSetting = "HIERARCHY_AUTO_OVERRIDE";
    private const String ConfigStringSetting = "HIERARCHY_FAMILY_CONFIG";

    private Boolean _isHierarchyActive;
    private Boolean _isAutoOverride;
    private Boolean _showContacts;
    private Boolean _showAdditional;
    private Boolean _showOnSecondary;
    private FieldInfo _selectedField;
    private FieldInfo _selectedHierarchyField;

    public Boolean IsHierarchyActive
    {
      get => _isHierarchyActive;
      set
      {
        _isHierarchyActive = value;
        OnPropertyChanged(nameof(IsHierarchyActive));
        OnPropertyChanged(nameof(CanSetOnSecondary));
        OnPropertyChanged(nameof(CanAdd));
        OnPropertyChanged(nameof(CanRemove));
      }
    }
    public Boolean IsAutoOverride
    {
      get => _isAutoOverride;
      set { _isAutoOverride = value; OnPropertyChanged(nameof(IsAutoOverride)); }
    }
    public Boolean ShowContacts
    {
      get => _showContacts;
      set { _showContacts = value; OnPropertyChanged(nameof(ShowContacts)); OnPropertyChanged(nameof(CanSetOnSecondary)); }
    }
    public Boolean ShowAdditional
    {
      get => _showAdditional;
      set { _showAdditional = value; OnPropertyChanged(nameof(ShowAdditional)); OnPropertyChanged(nameof(CanSetOnSecondary)); }
    }
    public Boolean ShowOnSecondary
    {
      get => _showOnSecondary;
      set { _showOnSecondary = value; OnPropertyChanged(nameof(ShowOnSecondary)); }
    }
    /// <summary>
    /// Sub-records on secondary addresses only matter once some sub-records are shown on the main
    /// address.
    /// </summary>
    public Boolean CanSetOnSecondary { get => IsHierarchyActive && (ShowContacts || ShowAdditional); }

    public String ConfigString { get; set; }

    public BindingList<FieldInfo> AvaliableFields { get; } = new BindingList<FieldInfo>();
    public BindingList<FieldInfo> HierarchyFields { get; } = new BindingList<FieldInfo>();

    public FieldInfo SelectedField
    {
      get => _selectedField;
      set { _selectedField = value; OnPropertyChanged(nameof(SelectedField)); OnPropertyChanged(nameof(CanAdd)); }
    }
    public FieldInfo SelectedHierarchyField
    {
      get => _selectedHierarchyField;
      set { _selectedHierarchyField = value; OnPropertyChanged(nameof(SelectedHierarchyField)); OnPropertyChanged(nameof(CanRemove)); }
    }

    public Boolean CanAdd { get => IsHierarchyActive && SelectedField != null; }
    /// <summary>
    /// The company field is always a hierarchy field.
    /// </summary>
    public Boolean CanRemove { get => IsHierarchyActive && SelectedHierarchyField != null && SelectedHierarchyField.Type != FieldType.Company; }

    public void AddSelected(FieldInfo field)
    {
      AvaliableFields.Remove(field);
      HierarchyFields.Add(field);
    }

    public void RemoveSelected(FieldInfo field)
    {
      HierarchyFields.Remove(field);
      AvaliableFields.Add(field);
    }

    public Boolean LoadSettings()
    {
      try
      {
        var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
        var session = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
        Boolean value = false;
        String configString = String.Empty;
        IsHierarchyActive = GardatraMain.Container.ResolveType<IDatabaseController>().GetDatabaseConnectionInfo(GardatraDatabaseType.Addresses).Settings.HierarchySettings.HierarchyActive;
        settings.ReadValueApSettings(session, SettingsScope.Database, ShowContactsSetting, ref value);
        ShowContacts = value;
        value = false;
        settings.ReadValueApSettings(session, SettingsScope.Database, ShowAdditionalSetting, ref value);
        ShowAdditional = value;
        value = false;
        settings.ReadValueApSettings(session, SettingsScope.Database, ShowOnSecondarySetting, ref value);
        ShowOnSecondary = value;
        value = false;
        settings.ReadValueApSettings(session, SettingsScope.Database, AutoOverrideSetting, ref value);
        IsAutoOverride = value;
        settings.ReadValueApSettings(session, SettingsScope.Database, ConfigStringSetting, ref configString);
        ConfigString = configString;

        AvaliableFields.Clear();
        HierarchyFields.Clear();
        var table = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByLogicalName("ADDRESSES");
        // System and virtual fields are never passed from a main address to its secondaries.
        foreach (var field in table.AllFieldsCollection.Where(x => !x.Membership.HasFlag(FieldMemberShip.System) && !x.Membership.HasFlag(FieldMemberShip.VirtualField)).OrderBy(x => x.DisplayName))
        {
          (field.Membership.HasFlag(FieldMemberShip.Hierarchy) || field.Type == FieldType.Company ? HierarchyFields : AvaliableFields).Add(field);
        }
        return true;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("APDatabase2.HierarchyViewModel.LoadSettings: ", ex);
        return false;
      }
    }

    public Boolean SaveSettings()
    {
      try
      {
        var settings = GardatraMain.Container.ResolveType<ISettingsInTable>();
        var session = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
        GardatraMain.Container.ResolveType<IDatabaseController>().GetDatabaseConnectionInfo(GardatraDatabaseType.Addresses).Settings.HierarchySettings.HierarchyActive = IsHierarchyActive;
        Boolean result = settings.WriteValueApSettings(session, SettingsScope.Database, ShowContactsSetting, ShowContacts);
        result &= settings.WriteValueApSettings(session, SettingsScope.Database, ShowAdditionalSetting, ShowAdditional);
        result &= settings.WriteValueApSettings(session, SettingsScope.Database, ShowOnSecondarySetting, ShowOnSecondary);
        result &= settings.WriteValueApSettings(session, SettingsScope.Database, AutoOverrideSetting, IsAutoOverride);
        result &= settings.WriteValueApSettings(session, SettingsScope.Database, ConfigStringSetting, ConfigString ?? String.Empty);

        foreach (var field in HierarchyFields.Where(x => !x.Membership.HasFlag(FieldMemberShip.Hierarchy)))
        {
          field.Membership |= FieldMemberShip.Hierarchy;
          field.Save();
        }
        foreach (var field in AvaliableFields.Where(x => x.Membership.HasFlag(FieldMemberShip.Hierarchy)))
        {
          field.Membership &= ~FieldMemberShip.Hierarchy;
          field.Save();
        }
        return result;
      }
      catch (Exception ex)
      {
        GardatraMain.Logger.Error("APDatabase2.HierarchyViewModel.SaveSettings: ", ex);
        return false;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged([CallerMemberName]string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
