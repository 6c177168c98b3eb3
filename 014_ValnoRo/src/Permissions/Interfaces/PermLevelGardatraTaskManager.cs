using System;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Enthält alle Rechte, die sich auf den GardatraTaskManager beziehen:<br />
    /// Werte können entweder entweder einen direkten Wert (der Summierung) oder Verundung des gewünschten
    /// Rechtes besitzen.
    /// </summary>
    [Flags]
    public enum PermLevelGardatraTaskManager
    {
        /// <summary>
        /// Allows to manage all planned and unplanned QueryActions. 
        /// </summary>
        ManageGardatraTasks = 1,

        /// <summary>
        /// Allows to manage the system settings of the GardatraTaskManager. 
        /// </summary>
        ManageTaskSettings = 2

    }
}
