/*
 * Submit action with ServerAction false, a localized caption and no extra data.
 */
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class SubmitAction : ButtonActionBase
    {
        public SubmitAction()
        {
            ServerAction = false;
            Caption = Resources.ACTION_SUBMIT;
        }
    }
}
