/*
 * Declares the settings page of the configuration dialog, with its caption taken from the
 * localized resources and a fixed Position of 100.
 */
using ValnoRo.ConfigurationDialog.Classes;

namespace Gardatra.CommonUI.ConfigurationDialog
{
    public class PageSystemSettings : PageControlBase
    {

        public override string Caption
        {
            get { return Properties.Resources.Einstellungen; }
        }

        public override int Position
        {
            get
            {
                return 100;
            }
        }

        public PageSystemSettings()
        {

        }
    }
}
