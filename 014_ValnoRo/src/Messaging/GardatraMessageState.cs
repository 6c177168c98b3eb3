using System;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Defines the different state a message recipient might have.
    /// </summary>
    [Flags]
    public enum GardatraMessageState
    {
        /// <summary>
        /// When a message is new, the recipient didn't open the message inbox after
        /// he received the message
        /// </summary>
        New = 0,

        /// <summary>
        /// The recipient opened the message inbox and read the message.
        /// </summary>
        Read = 1,

        /// <summary>
        /// The recipient deleted the message. 
        /// </summary>
        Deleted = 2,

        /// <summary>
        /// The message was forwarded by the recipient.
        /// </summary>
        Forwarded = 3,

        /// <summary>
        /// The message was replied by the recipient.
        /// </summary>
        Answered = 4
    }
}
