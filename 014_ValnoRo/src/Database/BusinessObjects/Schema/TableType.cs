/*
 * Plain table kinds numbered 0 to 12 in declaration order, with None (0) as the attribute default.
 * Inserting a member mid-list renumbers every later stored value.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    using global::System.ComponentModel;

    [DefaultValue(TableType.None)]
    public enum TableType
    {
        None,
        Address,
        Contact,
        Additional,
        Subtable,
        Free,
        Opportunity,
        OpportunityProduct,
        OpportunityProductStock,
        GardatraTask,
        ReplicatorTable,
        Document,
        DocumentAttached
    }
}
