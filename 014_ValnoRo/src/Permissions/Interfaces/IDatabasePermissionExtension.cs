namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    ///     Provides events for business logic to customize <see cref="IDatabasePermissionController" /> functionality.
    /// </summary>
    public interface IDatabasePermissionExtension
    {
        /// <summary>
        ///     Occurs when column permissions need to be checked by the system. If the registered controller does not customize
        ///     the code, no permissions are applied and all is granted.
        /// </summary>
        event ColumnPermissionEventHandler OnColumnPermission;
    }


    /// <summary>
    /// Handler for OnColumnPermission. The right is decided through the event arguments.
    /// </summary>
    public delegate void ColumnPermissionEventHandler(object sender, ColumnPermissionEventArgs e);
}
