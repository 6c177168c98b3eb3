using DevExpress.Data.Filtering;

namespace ValnoRo.Permissions.Interfaces
{
    /// <summary>
    /// Defines the interface of a filter plugin.
    /// </summary>
    public interface IFilterPlugin
    {
        /// <summary>
        /// Returns the display name of the plugin.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Returns the name of the plugin.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns the extra record filter for the table. Call Init first so the filter reflects
        /// the current user.
        /// </summary>
        CriteriaOperator GetFilter(string tableName);

        /// <summary>
        /// Notifies the plugin about the users name and its groups.
        /// </summary>
        void Init(string userShortName, string[] userGroupShortNames);
    }
}
