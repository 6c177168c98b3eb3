/*
 * Selects the query dialog mode, with NormalQuery as the zero default.
 */
namespace ValnoRo.TableTemplates
{
    public enum QueryDalogMode
    {
        NormalQuery,
        DeleteSame
    }

}
