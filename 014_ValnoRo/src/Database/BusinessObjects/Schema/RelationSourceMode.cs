/*
 * Three plain values; None is 0 and so is the default.
 */
namespace ValnoRo.Database.BusinessObjects.Schema
{
    public enum RelationSourceMode
    {
        None,
        CurrentRecord,
        UserSelection,
    }
}
