/*
 * Route kinds. All is value 0, matching the DefaultValue attribute, so an unset value means All.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    using global::System.ComponentModel;

    [DefaultValue(RelationRouteType.All)]
    public enum RelationRouteType
    {
        All,
        OneToOne,
        OneToMany,
        RecordsWithRelationToTable,
    }
}
