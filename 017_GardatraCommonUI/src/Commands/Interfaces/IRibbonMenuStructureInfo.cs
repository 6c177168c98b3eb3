/*
 * Supplies the ribbon menu as RibbonMenuInfo items, including backstage view by default.
 */
using System.Collections.Generic;

namespace Gardatra.CommonUI.Commands.Interfaces
{
    public interface IRibbonMenuStructureInfo
    {
        IEnumerable<RibbonMenuInfo> GetRibbonMenuStructure(bool includeBackstageview = true);
    }
}
