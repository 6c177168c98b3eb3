/*
 * Ids for database-level permissions, as passed to IDatabasePermissionController.HasPermission
 * along with an int level. Explicit values from 0 to 16 keep each id stable whatever the member
 * order.
 */
namespace ValnoRo.Permissions.Interfaces
{
    public enum DBPermission
    {
        CampaignManager = 0,
        DatabaseManager = 1,
        OpportunityManager = 2,
        DataExchangeManager = 3,
        ChangeLog = 4,
        MessagingSystemManager = 5,
        NotificationServiceManager = 6,
        EfficiencyManager = 7,
        DoubletManager = 8,
        TableConfiguration = 9,
        GroupAddresses = 10,
        TemplateManager = 11,
        InputMaskManager = 12,
        KeywordManager = 13,
        GardatraTaskManager = 14,
        DatabaseViewManager = 15,
        MyGardatra = 16
    }
}
