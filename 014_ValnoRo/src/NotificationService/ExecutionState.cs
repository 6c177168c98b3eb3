namespace ValnoRo.NotificationService
{
    /// <summary>
    /// Specifies all available execution states of an event.
    /// </summary>
    public enum ExecutionState
    {
        /// <summary>
        /// The event isn't hooked into a timer queue.
        /// </summary>
        NotRunning,
        /// <summary>
        /// The event is hooked into a timer queue and its currently running.
        /// </summary>
        Running
    }
}
