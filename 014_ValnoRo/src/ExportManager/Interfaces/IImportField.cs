using ValnoRo.Database.Schema;
using ValnoRo.UserManagement;

namespace ValnoRo.ExportManager.Interfaces
{
    /// <summary>
    /// GardatraRoute and GardatraField are read-only. ContextField and IsIdentity can be set.
    /// </summary>
    public interface IImportField
    {
        /// <summary>
        /// The route.
        /// </summary>
        RelationRoute GardatraRoute { get; }

        /// <summary>
        /// The field.
        /// </summary>
        FieldInfo GardatraField { get; }

        /// <summary>
        /// Settable source field.
        /// </summary>
        ValnoRo.ExportManager.Classes.Field ContextField { get; set; }

        /// <summary>
        /// The user attribute.
        /// </summary>
        IUserAttribute UserAttribute { get; }

        /// <summary>
        /// Settable identity flag.
        /// </summary>
        bool IsIdentity { get; set; }
    }
}
