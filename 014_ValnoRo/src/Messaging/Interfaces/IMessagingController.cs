using System;
using System.Collections.Generic;
using ValnoRo.Database.Data;
using DevExpress.Xpo;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.ProtocolParser.Classes;

namespace ValnoRo.Messaging.Interfaces
{
    /// <summary>
    /// Messaging controller interface.
    /// You can get an instance of this controller by
    /// using the GetController factory method.
    /// </summary>
    public interface IMessagingController
    {
        /// <summary>
        /// Provides a list of all available GardatraMessagePrincipals
        /// </summary>
        List<GardatraMessagePrincipal> MessagePrincipals { get;}

        /// <summary>
        /// Provides a list of all table names (objects) that can be linked in messages.
        /// </summary>
        List<GardatraLinkTable> AvailableLinkTables { get; }
        
        /// <summary>
        /// returns the current user
        /// </summary>
        string CurrentUserShortName { get; }

        #region Create & Send Messages

        /// <summary>
        /// Creates a new messages. The new messages sender will be set to the argument "sender".
        /// </summary>
        /// <param name="sender">the senders shortname</param>
        GardatraMessage CreateMessage(string sender);

        /// <summary>
        /// Clones the given message into a new message.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        GardatraMessage CloneMessage(GardatraMessage source);

        /// <summary>
        /// Creates a new message link of the given type. The new link is attached to the given message.
        /// </summary>
        /// <param name="linkType">Type of link to create</param>
        /// <param name="message">the messages to attach the link</param>
        /// <returns>a new message link of the given type</returns>
        GardatraMessageLink CreateMessageLink(GardatraMessageLinkType linkType, GardatraMessage message);

        /// <summary>
        /// Creates a message recipient that can be sent via the given send type.
        /// </summary>
        /// <param name="sendType">Type to contact the recipient</param>
        /// <returns>A new recipient that can contacted via the given transfer type</returns>
        GardatraMessageRecipient CreateMessageRecipient(GardatraMessageSendType sendType, GardatraMessage message);
        
        /// <summary>
        /// Sends the Message.
        /// </summary>
        void Send(GardatraMessage message);

        /// <summary>
        /// Sends mulitple messages.
        /// </summary>
        /// <param name="messages"></param>
		void Send(List<GardatraMessage> messages);
        
        /// <summary>
        /// Sends through SMTP, which needs a valid e-mail address for each recipient.
        /// </summary>
        void SendMessageViaSMTP(GardatraMessage message);
        #endregion

        #region Delete Messages
        /// <summary>
        /// Deletes one message
        /// </summary>
        /// <param name="message">message to delete</param>
		void DeleteMessage(GardatraMessage message, bool notify);

        /// <summary>
        /// Deletes multiple messages
        /// </summary>
        /// <param name="messages">messages to delete</param>
		void DeleteMessages(List<GardatraMessage> messages, bool notify);
        #endregion

        #region Get Messages through Queries

        /// <summary>
        /// Provides a message object of a given guid
        /// </summary>
        /// <param name="messageID">guid of message</param>
        /// <returns>the requested message</returns>
        GardatraMessage GetMessage(Guid messageID);

        /// <summary>
        /// Returns all messages of a user
        /// </summary>
        /// <param name="userShortName">shortname of user</param>
        /// <returns>a stronlgy typed enumerable containing all the users messages</returns>
		List<GardatraMessage> GetMessagesOfUser(string userShortName, List<string> currentUserGroupShortNames);

        /// <summary>
        /// Returns all messages of a user in a certain folder.
        /// </summary>
        /// <param name="userShortName">shortname of user</param>
        /// <param name="currentUserGroupShortNames">shortnames of the users groups</param>
        /// <param name="folder">folder to get messages from</param>
        /// <returns>a stronlgy typed enumerable containing all the users messages in a certain folder</returns>
		IEnumerable<GardatraMessage> GetMessagesOfUser(string userShortName, List<string> currentUserGroupShortNames, IMessageFolder folder);

        /// <summary>
        /// Extracts Notification relevant for a "Gardatra Messaging Extension" from the JobListFile.
        /// </summary>
        /// <param name="principalShortNames">GardatraMessageReceiver List</param>
        /// <returns>gibt die passenden smtp-Adressen der users zurück</returns>
		List<string> GetSmtpAddresses(List<string> principalShortNames);

        /// <summary>
        /// Returns the body of a GardatraMessage in html format.
        /// </summary>
        /// <param name="message">The message to get the html body from.</param>
        /// <returns>The body in html format.</returns>
        string GetHTMLMessageBody(GardatraMessage message);

        /// <summary>
        /// Returns the body of a GardatraMessage in text format.
        /// </summary>
        /// <param name="message">The message to get the html body from.</param>
        /// <returns>The body in text format.</returns>
        string GetTextMessageBody(GardatraMessage message);

        /// <summary>
        /// Builds the plain-text body from the given body string and links, without needing a
        /// message object.
        /// </summary>
        string GetTextMessageBody(string body, IEnumerable<GardatraUrlItem> linkedItems);

    #endregion

        /// <summary>
        /// Returns a list of folders for the given user.
        /// If no account is explicitly specified the active user will be used.
        /// </summary>
        /// <param name="userShortName">the user shortname</param>
        /// <returns>list of message folders of the user</returns>
		IEnumerable<IMessageFolder> GetFolders(string userShortName);

        /// <summary>
        /// Extrahiert die im Body verwendeten URLs
        /// </summary>
        /// <param name="message">Nachricht, in deren Body nach URLs gesucht wird</param>
        /// <returns>Liste von UrlItems</returns>
        IEnumerable<GardatraUrlItem> GetMessageUrlItems(GardatraMessage message);


        /// <summary>
        /// Commit all changes to the database. On Errors the database may be flushed,
        /// so always check the returned value for success.
        /// </summary>
        bool CommitChanges();

        #region Manage Database Transaction
        /// <summary>
        /// Begins an explicit transaction with the database, all changes are marked dirty and will not be committed to the database until you invoke "CommitTransaction"
        /// </summary>
        void BeginTransaction();
        
        /// <summary>
        /// Commits all dirty changes, usually called after "BeginTransaction"
        /// </summary>
        void CommitTransaction();

        /// <summary>
        /// Rolls back any pending transaction.
        /// </summary>
        void RollBackTransaction();

        #endregion

        #region Events
        /// <summary>
        /// Raised when a new message is recieved.
        /// </summary>
        event EventHandler<NewMessageEventArgs> OnNewMessage;

        /// <summary>
        /// Raised after messages are deleted.
        /// </summary>
        event EventHandler<EventArgs> OnMessageDelete;
        #endregion

        /// <summary>
        /// Ends the controller.
        /// </summary>
        void ShutDown();

        /// <summary>
        /// Initializes MessagingController with a given principal list. 
        /// The principal list always has to be set, because the MessagingController won't read the principal list from the database on initialisation anymore
        /// </summary>
        /// <param name="principals">List of principals</param>
        void Init(List<GardatraMessagePrincipal> principals);
    }
}
