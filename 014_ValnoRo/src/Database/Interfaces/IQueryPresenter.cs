using System;

namespace ValnoRo.Database.Interfaces
{
    /// <summary>
    /// Parts of the query view a query switches on or off.
    /// </summary>
    [Flags]
    public enum QueryViewFlags
    {
        None = 0,
    }

    /// <summary>
    /// User interface of a query (IQueryManager.Open): shows the query state in the view.
    /// </summary>
    public interface IQueryPresenter
    {
        void TurnQueryOn(QueryViewFlags queryFlags);
        void TurnQueryOff(QueryViewFlags queryFlags);
    }
}
