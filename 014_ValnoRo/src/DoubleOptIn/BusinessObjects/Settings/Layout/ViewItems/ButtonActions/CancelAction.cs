/*
 * Cancel action handled without the server (ServerAction false), captioned from localized
 * resources.
 */
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class CancelAction : ButtonActionBase
    {
        public CancelAction()
        {
            ServerAction = false;
            Caption = Resources.ACTION_CANCEL;
        }
    }
}
