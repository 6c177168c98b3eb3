using ValnoRo.MailManager.Classes;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Gives access to the buffers of each provider and opens stored MSG files.
    /// </summary>
    public interface IMailManagerController
    {

        /// <summary>
        /// Gets the mail buffer.
        /// </summary>
        /// <returns></returns>
        IMailBuffer GetMailBuffer(MailProvider mailProvider);

        /// <summary>
        /// Liefert den MailContactBuffer des angegebenen MailProviders.
        /// </summary>
        /// <param name="mailProvider"></param>
        /// <returns>IMailContactBuffer</returns>
        IMailContactBuffer GetMailContactBuffer(MailProvider mailProvider);


		/// <summary>
		/// Öffnet eine E-Mail und übergibt sie zurück (MSG).
		/// </summary>
		/// <param name="fullFileName">The full file name.</param>
		/// <returns></returns>
		IMail GetMail(string fullFileName);
    }
}
