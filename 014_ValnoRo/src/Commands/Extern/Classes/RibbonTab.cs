using System.Collections.Generic;

namespace ValnoRo.Commands.Extern.Classes
{

    /// <summary>
    /// Diese Klasse repräsentiert einen RibbonTab.
    /// </summary>
    public sealed class RibbonTab
    {
        /// <summary>
        /// Caption and Groups are never null after construction.
        /// </summary>
        public RibbonTab()
        {
        Caption = string.Empty;
            Groups = new List<RibbonGroup>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Groups is created first.
        /// </summary>
        public RibbonTab(string caption) : this()
        {
            Caption = caption;
        }

        /// <summary>
        /// Liste RibbonGroups für den RibbonTab
        /// </summary>
        public List<RibbonGroup> Groups { get; private set; }



        /// <summary>
        /// Titel des RibbonTabs
        /// </summary>
        public string Caption { get; set; }
    }
}
