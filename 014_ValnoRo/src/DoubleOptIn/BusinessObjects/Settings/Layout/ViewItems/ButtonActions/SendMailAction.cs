/*
 * Among the six types registered in ButtonActionBase, this is the one that sets ServerAction and
 * RecordNeeded to true. MailFormatId starts as Guid.Empty.
 */
using System;
using ValnoRo.Properties;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Layout.ViewItems.ButtonActions
{
    public class SendMailAction : ButtonActionBase
    {
        public Guid MailFormatId { get; set; }

        public SendMailAction()
        {
            ServerAction = true;
            RecordNeeded = true;
            Caption = Resources.ACTION_SENDMAIL;
        }
    }
}
