using System;
using System.Collections.Generic;

namespace ValnoRo.SyncEngine
{
    /// <summary>
    /// Exchange folder and store IDs for contacts, tasks and calendar used during synchronization.
    /// </summary>
    public class ImpersonateData
    {
        /// <summary>
        /// Id aus Exchange
        /// </summary>
        public string ContactFolderId { get; set; }
        public string ContactStoreId { get; set; }

        /// <summary>
        /// Id aus Exchange
        /// </summary>
        public string TaskFolderId { get; set; }
        public string TaskStoreId { get; set; }

        /// <summary>
        /// Id aus Exchange
        /// </summary>
        public string CalendarFolderId { get; set; }
        public string CalendarStoreId { get; set; }

        /// <summary>
        /// Exchangeobjekt des Kontaktordners
        /// </summary>
        public Object ContactFolder { get; set; }

        /// <summary>
        /// Eventuell müssen auch die Parents geladen werden
        /// </summary>
        public List<string> ContactFolderParents { get; set; }
    }
}
