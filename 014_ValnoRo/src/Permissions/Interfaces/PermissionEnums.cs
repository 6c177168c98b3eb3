/*
 * Defines the permission vocabulary. SysPermission names the system managers a right can belong
 * to, and PermissionType and PermissionValueType classify a permission. The PermLevel enums list
 * the single rights of one area as bit flags. Each PermLevel member is its own power of two, so
 * several rights combine with | into one integer and are tested with &.
 */
using System;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Values are implicit, from AppointmentManager 0 to AiManager 13, so inserting a member before
    /// the end renumbers every later one.
    /// </summary>
    public enum SysPermission
    {
        AppointmentManager,
        FormatManager,
        PhoneManager,
        ReportManager,
        SelectionListManager,
        SystemManager,
        ViewManager,
        WelcomeScreenManager,
        OutlookManager,
        OutlookSynchronizerManager,
        DataSecurityManager,
        TaskManager,
        Microsoft365Manager,
        AiManager
    }

    public enum PermissionType
    {
        SystemPermission,
        DatabasePermission
    }

    public enum PermissionValueType
    {
        Absolute,
        Bitwise
    }

    /// <summary>
    /// No member is 0, so an empty right set prints as 0 rather than as a name;
    /// Configuration|Delete is 1 + 16 = 17.
    /// </summary>
    [Flags]
    public enum PermLevelOpportunityManager
    {
        Configuration = 1,
        SystemScope = 2,
        GroupScope = 4,
        ManageLists = 8,
        Delete = 16
    }

    [Flags]
    public enum PermLevelMicrosoft365Manager
    {
        MsTeamsSettings = 1,
        Smtp = 2
    }

    [Flags]
    public enum PermLevelOutlookSynchronizerManager
    {
        CreateFormat = 1,
        EditFormat = 2,
        DeleteFormat = 4
    }

    [Flags]
    public enum PermLevelOutlookManager
    {
        SystemSettings = 1
    }

    [Flags]
    public enum PermLevelPhoneManager
    {
        SystemSettings = 1
    }

    [Flags]
    public enum PermLevelReportmanager
    {
        ManageReports = 1,
        CreateReports = 2,
        EditReports = 4,
        DeleteReports = 8,
        UseReports = 16
    }

    [Flags]
    public enum PermLevelSelectionListManager
    {
        EditSelectionLists = 1
    }

    [Flags]
    public enum PermLevelSystemManager
    {
        SystemSettings = 1,
        SystemSecurity = 2,
        DatabaseAdministrator = 4,
        ManageMobileUsers = 8
    }

    /// <summary>
    /// Ten rights use the bits 1 to 512, so granting all of them gives 1023.
    /// </summary>
    [Flags]
    public enum PermLevelTableConfiguration
    {
        CreateFilter = 1,
        DeleteFilter = 2,
        ChangeFilter = 4,
        CreateGroupFilters = 8,
        CreateSystemFilters = 16,
        CustomizeToolbar = 32,
        ChangeGroupFilters = 64,
        DeleteGroupFilters = 128,
        ChangeSystemFilters = 256,
        DeleteSystemFilters = 512
    }

    [Flags]
    public enum PermLevelTemplateManager
    {
        ManageTempates = 1
    }

    [Flags]
    public enum PermLevelViewManager
    {
        EditViews = 1
    }

    [Flags]
    public enum PermLevelWelcomeScreenManager
    {
        SystemSettings = 1,
        EditWelcomeScreen = 2
    }

    [Flags]
    public enum PermLevelNotification
    {
        ManageEvents = 1
    }
}
