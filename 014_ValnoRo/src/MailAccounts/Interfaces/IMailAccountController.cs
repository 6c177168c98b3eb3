using System.Collections.Generic;
using ValnoRo.MailAccounts.BusinessObjects;
using DevExpress.Xpo;
using ValnoRo.UnitOfWorkManagement;
using ValnoRo.MailAccounts.Classes;

namespace ValnoRo.MailAccounts.Interfaces
{
    /// <summary>
    /// Controller for mail accounts. It works on two units of work, one for address data and one
    /// for system data.
    /// </summary>
    public interface IMailAccountController
    {
        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        string CurrentUserName { get;}

		/// <summary>
		/// The group short names of the current user, used together with CurrentUserName to decide
		/// which accounts apply.
		/// </summary>
		List<string> CurrentUserGroupShortnames { get; }

        /// <summary>
        /// Es gibt Konten für den derzeitigen Benutzer.
        /// </summary>
        /// <returns></returns>
        bool HasDefaultAccount { get; }

        /// <summary>
        /// The current address unit of work.
        /// </summary>
        GardatraUnitOfWork AddressUnitOfWork { get; set; }

        /// <summary>
        /// The current system unit of work.
        /// </summary>
        GardatraUnitOfWork SystemUnitOfWork { get; set; }

        /// <summary>
        /// Erstell ein neues E-Mail-Konto
        /// </summary>
        /// <returns></returns>
        MailAccount CreateMailAccount();

        /// <summary>
        /// Liefert an alle zur Verfügung stehende E-Mail-Konfigurationen.
        /// </summary>
        /// <returns></returns>
        List<IMailAccount> GetAvailableMailAccounts();

        /// <summary>
        /// Liefert an alle E-Mail-Konfigurationen.
        /// </summary>
        /// <returns></returns>
        List<IMailAccount> GetAllMailAccounts();

        /// <summary>
        /// Versendet eine standard Mail ohne Anhang und keiner Bindung an Adresse und Kontakte.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        void SendDefaultMail(string to, string subject, string body);

        /// <summary>
        /// Versendet eine standard Mail ohne Anhang und keiner Bindung an Adresse und Kontakte.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="isHtml"></param>
        void SendDefaultMail(string to, string subject, string body, bool isHtml);

        /// <summary>
        /// Versendet eine standard Mail ohne Anhang und keiner Bindung an Adresse und Kontakte.
        /// </summary>
        /// <param name="to"></param>
        /// <param name="bcc"></param>
        /// <param name="cc"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="isHtml"></param>
        void SendDefaultMail(string to, string bcc, string cc, string subject, string body, bool isHtml);

        /// <summary>
        /// The default timeout of 5 * 60 * 1000 is 300000, which is five minutes if the unit is
        /// milliseconds.
        /// </summary>
        void SendSelfMail(IMailAccount account, string toMailAddress, double timeOut = 5 * 60 * 1000 /*5 Minuten*/);

        /// <summary>
        /// Returns whether the commit succeeded, so callers should check the result instead of
        /// assuming the data was saved.
        /// </summary>
        bool CommitChanges();
        /// <summary>
        /// Opens an explicit transaction. Pair it with CommitTransaction or RollbackTransaction so
        /// the unit of work is not left open.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();

        void Reload();

		/// <summary>
		/// The send handler is passed in so the caller decides how this mail is actually delivered.
		/// </summary>
		void SendMail(IMailAccount account, System.EventHandler<MailEventArgs> send, string to, string subject, string body, bool isHtml);


		/// <summary>
		/// The attachments are file paths. This overload adds BCC and CC strings next to the single
		/// "to" string.
		/// </summary>
		void SendMail(IMailAccount account, System.EventHandler<MailEventArgs> send, string to, string bcc, string cc, string subject, string body, 
			List<string> attachments, bool isHtml);
		/// <summary>
		/// Wenn eine Mail version werden soll, wird dieses Event aufgerufen. 
		/// Die aufrufende Ebene muss überprüfen welche mail jetzt versendet werden soll und den entsprechende Send-Methode ausführen.
		/// </summary>
		event System.EventHandler<MailEventArgs> Send;

	}

    /// <summary>
    /// Lets a caller supply the display text for an account instead of relying on its default
    /// ToString.
    /// </summary>
    public delegate string ToStringCalledEventHandler(IMailAccount mailAccount);
}
