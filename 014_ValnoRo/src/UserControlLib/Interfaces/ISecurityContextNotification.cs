using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für das Informieren über die geänderte SecurityLevel Definition.
    /// </summary>
    public interface ISecurityContextNotification
    {
        /// <summary>
        /// Ändert die aktuelle Sicherheitslevel-Definition
        /// </summary>
        /// <param name="context">Sicherheitslevel-Definition.</param>
        void ChangeSecurityContext(SecurityContext context);

        /// <summary>
        /// Aktuelle Sicherheitslevel-Definition
        /// </summary>
        SecurityContext CurrentSecurityContext { get; }
    }
}
