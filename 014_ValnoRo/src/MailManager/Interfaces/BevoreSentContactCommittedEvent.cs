using ValnoRo.Database.Data;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Wird aufgerufen, bevor der Kontakt einer gesendeten Mail gespeichert wird.
    /// </summary>
    public delegate void BevoreSentContactCommittedEvent(IMailClient client, IMail mail, Contact contact);
}
