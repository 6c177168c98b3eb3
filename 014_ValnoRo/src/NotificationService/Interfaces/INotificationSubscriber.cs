namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Defines the interface for a notification subscriber.
    /// </summary>
    public interface INotificationSubscriber
    {
        /// <summary>
        /// Processes the given event data
        /// </summary>
        bool ProcessEventData(object eventData);        
    }
}
