using System;

namespace ValnoRo.Messaging
{
    /// <summary>
    /// Generic interface for a message folder.
    /// </summary>
    public interface IMessageFolder
    {
        /// <summary>
        /// This property contains the folders caption
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// This property contains the folders name. 
        /// </summary>
        string Name { get; }

        /// <summary>
        /// This property contains the folders unique id.
        /// The id is only returned and cannot be set.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// This property contains the type of the folder.
        /// </summary>
        MessageFolderType FolderType { get; }
    }

 }
