using System;

namespace ValnoRo.MailAccounts.BusinessObjects
{
    /// <summary>
    /// A send-type combo entry: a mail account (or the mail client itself) with the text shown for it.
    /// </summary>
    public class EmailAccountDisplayHelper
    {
        public string AccountName { get; set; }

        public Guid Id { get; set; }

        public override string ToString()
        {
            return AccountName;
        }
    }
}
