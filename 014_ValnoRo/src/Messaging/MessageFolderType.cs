namespace ValnoRo.Messaging
{
    /// <summary>
    /// Defines the type of a message folder.
    /// </summary>
    public enum MessageFolderType
    {
        /// <summary>
        /// Inbox is 0, the default value.
        /// </summary>
        Inbox = 0,
        Outbox = 1
    }
}
