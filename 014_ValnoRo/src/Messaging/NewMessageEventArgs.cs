using System;
using System.Collections.Generic;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Event Arguments for the NewMessageAvailable-Event that Indicates new Gardatra-Messages in the Inbox.
    /// </summary>
    public class NewMessageEventArgs : EventArgs
    {
        private List<GardatraMessage> _NewMessages;

        public NewMessageEventArgs(List<GardatraMessage> newMessages)
        {
            _NewMessages = newMessages;
        }

        /// <summary>
        /// List of Gardatra-Messages
        /// </summary>
        public List<GardatraMessage> NewMessages
        {
            get
            {
                return _NewMessages;
            }
        }
    }
}
