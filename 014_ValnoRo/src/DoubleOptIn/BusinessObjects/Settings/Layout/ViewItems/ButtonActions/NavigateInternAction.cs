/*
 * Action with ServerAction false whose serialized PageType names the target page and starts at the
 * enum's zero value. Captioned from resources.
 */
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class NavigateInternAction : ButtonActionBase
    {
        public PageType PageType { get; set; }

        public NavigateInternAction()
        {
            ServerAction = false;
            Caption = Resources.ACTION_NAV_INTERN;
        }
    }
}
