using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ValnoRo.Utilities.Interfaces
{
    public enum MessageType
    {
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// Shows several messages at once with one severity.
    /// </summary>
    public interface IMessageDialog
    {
        /// <summary>
        /// Shows the messages.
        /// </summary>
        /// <param name="messages">The messages.</param>
        /// <param name="messageType">Type of the message.</param>
        void ShowMessages(IEnumerable<String> messages, MessageType messageType);
    }
}
