/*
 * A page captioned with the Erweitert resource, sorted at position 200 among its tab's pages.
 */
using ValnoRo.ConfigurationDialog.Classes;

namespace Gardatra.CommonUI.ConfigurationDialog
{
    public class PageSystemSettings2 : PageControlBase
    {
        public PageSystemSettings2() { }

        public override string Caption => Properties.Resources.Erweitert;

        public override int Position => 200;
    }
}
