/*
 * Eleven plain values, 0 to 10. They are not flags, so each value holds exactly one scope.
 */
namespace ValnoRo.Database.Classes
{
    public enum KeywordScope
    {
        ViewControl,
        Backstage,
        Ribbon,
        InputMask,
        New,
        Edit,
        Assign,
        Assigned,
        EditQuery,
        QueryKeywords,
        AssignedEditQuery,
    }
}
