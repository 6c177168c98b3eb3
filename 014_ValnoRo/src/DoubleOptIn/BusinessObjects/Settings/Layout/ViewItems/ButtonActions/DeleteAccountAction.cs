/*
 * Delete-account action with ServerAction false and a localized caption. ConfirmationText is an
 * extra serialized string, null until set.
 */
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class DeleteAccountAction : ButtonActionBase
    {
        public DeleteAccountAction()
        {
            ServerAction = false;
            Caption = Resources.ACTION_DELETEACCOUNT;
        }

        public string ConfirmationText { get; set; }
    }
}
