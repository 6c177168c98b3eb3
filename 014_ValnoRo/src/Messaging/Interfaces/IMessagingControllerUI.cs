using System.Collections.Generic;
namespace ValnoRo.Messaging.Interfaces
{
    /// <summary>
    /// Messaging UI - Interface für Messaging
    /// </summary>
	public interface IMessagingControllerUI
	{
		/// <summary>
		/// Methode für Button Neue Nachricht
		/// Shows the new message dialog.
		/// </summary>
		void NewMessage();

    /// <summary>
		/// Shows the new message dialog.
		/// </summary>
		void NewMessage(string subject, string body, List<DataRecordInfo> links);

		/// <summary>
		/// DoubleClick auf Userbezug
		/// Shows the open message dialog.
		/// </summary>
		void OpenMessage(GardatraMessage message);

		/// <summary>
		/// Methode für Button Weiterleiten
		/// Shows the forward message dialog.
		/// </summary>
        void ForwardMessage(GardatraMessage message);

        /// <summary>
        /// Methode für Button Antworten - auf Nachricht
        /// Shows the reply message dialog.
        /// </summary>
        /// <param name="message"></param>
		void ReplyToMessage(GardatraMessage message);

		/// <summary>
		/// Shows a modal dialog with an overview of all messages of the current user.
		/// </summary>
		void ShowMessages();

		/// <summary>
		/// Returns the display name for a short name.
		/// </summary>
		string GetPrincipalDisplayName(string shortName);
	}
}
