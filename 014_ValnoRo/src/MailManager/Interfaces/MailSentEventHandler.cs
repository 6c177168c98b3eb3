namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Wird aufgerufen, wenn ein MailClient eine Mail versendet hat.
    /// </summary>
    public delegate void MailSentEventHandler(IMailClient client, IMail mail);
}
