/*
 * Plugin naming a table and its filters, and deciding whether one record satisfies a given filter.
 */
using System.Collections.Generic;
using ValnoRo.Database.Interfaces;

namespace Gardatra.CommonUI.UserControlPlugin.Interfaces
{
    public interface IUserControlFilterPlugin
    {
        IEnumerable<string> Filters { get; }
        string TableLogicalName { get; }
        string Name { get; }
        bool Evaluate(string filter, ICurrentViewData record);
    }
}
