using System;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Art der Konfiguration.
    /// </summary>
    [Flags]
    public enum Config
    {
        /// <summary>
        /// These are flag values, so System | User (3) means both configurations.
        /// </summary>
        System = 1,
        User = 2,
        MailProvider
    }
}
