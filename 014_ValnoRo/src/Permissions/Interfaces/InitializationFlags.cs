using System;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Defines how the database permission controller is initialized.
    /// </summary>
    [Flags]
    public enum InitializationFlags
    {
        /// <summary>
        /// With no flag set, initialization also sets up the default unit of work.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Skips that setup, which leaves the caller in charge of the unit of work.
        /// </summary>
        NoDefaultUnitOfWorkInitialization = 1
    }
}
