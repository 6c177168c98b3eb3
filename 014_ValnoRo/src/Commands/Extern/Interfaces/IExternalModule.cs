using System.Collections.Generic;
using ValnoRo.Commands.Extern.Classes;

namespace ValnoRo.Commands.Extern.Interfaces
{
    /// <summary>
    /// An external module contributing ribbon tabs.
    /// </summary>
    public interface IExternalModule
    {
        /// <summary>
        /// The ribbon tabs this module adds, under the module Name.
        /// </summary>
        List<RibbonTab> Tabs { get; }

        string Name { get; }
    }
}
