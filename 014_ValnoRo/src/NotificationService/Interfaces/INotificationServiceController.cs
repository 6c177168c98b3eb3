/*
 * Notification service contract that creates, clones and lists notification events and their
 * actions. It wraps unit-of-work commit and transaction calls and reloads objects. It also reports
 * supported tables, tells whether an action type fits a table, and processes a single event.
 */
using System.Collections.Generic;

namespace ValnoRo.NotificationService.Interfaces
{
    public interface INotificationServiceController
    {
        GardatraNotificationEvent CreateNotificationEvent(string eventName);
        /// <summary>
        /// Each action is created under a given parent event.
        /// </summary>
        GardatraNotificationAction CreateNotificationAction(GardatraNotificationEvent parent, NotificationActionType actionType);
        GardatraNotificationEvent CloneNotificationEvent(GardatraNotificationEvent source);    

        #region XPO Unit of Work Methods

        bool CommitChanges();

        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();

        /// <summary>
        /// reloadAggregatedObjects decides whether aggregated objects are reloaded too; the list
        /// overload applies one flag to every object.
        /// </summary>
        void ReloadObject(object objectToReload, bool reloadAggregatedObjects);

        void ReloadObject(List<object> objectsToReload, bool reloadAggregatedObjects);
        #endregion

        void ShutDown();
        void Init();
        List<GardatraNotificationEvent> GetEventList();
        List<TableInformation> GetSupportedTables();
        /// <summary>
        /// Answers whether an action type works for the given table.
        /// </summary>
        bool ActionSupported(NotificationActionType actionType, TableInformation table);
        void ProcessEvent(GardatraNotificationEvent evt);
    }
}
