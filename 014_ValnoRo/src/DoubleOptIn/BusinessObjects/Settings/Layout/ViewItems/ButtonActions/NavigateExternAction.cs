/*
 * Action with ServerAction false carrying a serialized Url that stays null until set. Its caption
 * comes from localized resources.
 */
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class NavigateExternAction : ButtonActionBase
    {
        public string Url { get; set; }

        public NavigateExternAction()
        {
            ServerAction = false;
            Caption = Resources.ACTION_NAV_EXTERN;
        }
    }
}
