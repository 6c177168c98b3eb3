/*
 * Exported to MEF as an IExternalModule; its constructor fills Tabs from RibbonBarManager, and its
 * name is fixed.
 */
using ValnoRo.Commands.Extern.Classes;
using ValnoRo.Commands.Extern.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Renbetec.GardatraPlacetel.LoaderAddins
{
    [Export(typeof(IExternalModule))]
    public class RibbonBar : IExternalModule
    {
        public List<RibbonTab> Tabs { get; }

        public string Name
        {
            get
            {
                return "RibbonBar";
            }
        }

        public RibbonBar()
        {
            // Tabs can be null when the addin folder is missing.
            this.Tabs = new RibbonBarManager().LoadTabs();
        }
    }
}
