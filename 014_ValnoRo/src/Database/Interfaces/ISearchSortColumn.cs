namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// A sort column of the current search (IDataSearcher.GetCurrentSortInfo).
    /// </summary>
    public interface ISearchSortColumn
    {
    }
}
