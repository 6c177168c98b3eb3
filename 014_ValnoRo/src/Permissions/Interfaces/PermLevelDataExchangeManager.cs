using System;
using ValnoRo.Permissions.Interfaces;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Enthält alle Rechte, die sich auf den DataExchangeManager beziehen:<br />
    /// Werte können entweder entweder einen direkten Wert (der Summierung) oder Verundung des gewünschten
    /// Rechtes besitzen.
    /// </summary>
    [Flags]
    public enum PermLevelDataExchangeManager
    {
        /// <summary>
        /// Allow to execute an import.
        /// </summary>
        Import = 1,

        /// <summary>
        /// Allows to execute an export.
        /// </summary>
        Export = 2,

        /// <summary>
        /// Allows to execute an synchronization.
        /// </summary>
        Synchronize = 4,

        /// <summary>
        /// Allows to execute a backup of the database.
        /// </summary>
        Backup = 8,

        /// <summary>
        /// Allows to execute an export serial letters or single letters.
        /// </summary>
        ExportSerialLetter = 16
    }
}
