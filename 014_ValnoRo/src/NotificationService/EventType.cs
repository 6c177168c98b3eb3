namespace ValnoRo.NotificationService
{
    /// <summary>
    /// Defines the type of an event.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// A Gardatra Notification Event
        /// </summary>
        GardatraNotificationEvent,
        /// <summary>
        /// An unknown event type
        /// </summary>
        Unknown
    }
}
