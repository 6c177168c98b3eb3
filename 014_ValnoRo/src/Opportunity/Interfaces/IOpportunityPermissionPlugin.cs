using ValnoRo.Database;
using ValnoRo.Permissions;
using DevExpress.Data.Filtering;

namespace ValnoRo.Opportunity.Interfaces
{
    /// <summary>
    /// Defines the interface for a permission plugin that filter opportunity records.
    /// </summary>
    public interface IOpportunityPermissionPlugin
    {
        /// <summary>
        /// Returns the field rights for the opportunity.
        /// </summary>
        ColumnRight GetFieldPermission(ValnoRo.Opportunity.Opportunity opportunity, OpportunityFieldInfo fieldInfo, bool groupAdmin);

        /// <summary>
        /// Returns a filter criteria for opportunity records.
        /// </summary>
        CriteriaOperator GetListFilter(string shortName, bool groupAdmin);

        /// <summary>
        /// Returns the name of the plugin.
        /// </summary>
        string Name { get; }
    }
}
