using System;
using System.Windows.Forms;
using ValnoRo.Database.Data;
using ValnoRo.MailManager.Classes;
using ValnoRo.Database.BusinessObjects.Schema;
using System.Collections.Generic;
using ValnoRo.MailProcesses.BusinessObjects;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// The bridge between the mail manager and the host application: provider choice,
    /// configuration, sending and dialogs.
    /// </summary>
    public interface IMailManagerControllerBridge
    {

        /// <summary>
        /// Ermöglicht bei der GardatraMail ein Temporäres Speichern/Umbenennen
        /// eines Files den Mail-Anhangs.
        /// 
        /// Muss für die MailClients System and User verfügbar sein.
        /// </summary>
        string DefaultSaveTempPath { get; }

        /// <summary>
        /// Liefert den bzw. legt den Provider fest, der für die Mails verwendet wird.
        /// </summary>
        bool UseUserMailProvider { get; }
        /// <summary>
        /// Liefert alle zur Verfügung stehendenMailProvider.
        /// </summary>
        MailProvider[] MailProviders { get; }
        /// <summary>
        /// Liefert bzw. legt den Mail Provider fest.
        /// </summary>
        MailProvider CurrentMailProvider { get; set; }

        /// <summary>
        /// Liefert den derzeit verwendeten IMailClient.
        /// </summary>
        IMailClient CurrentClient { get; }

        /// <summary>
        /// Beendet den Object Controller
        /// </summary>
        void Dispose();

        /// <summary>
        /// Findet den Datensatz
        /// </summary>
        /// <param name="mailAddress"></param>
        void FindAddressByMailAddress(string mailAddress);

        /// <summary>
        /// Liefert die Konfiguration aus dem System
        /// </summary>
        /// <returns>string</returns>
        string GetSystemConfig();

        /// <summary>
        /// Liefert die Konfiguration aus dem user
        /// </summary>
        /// <returns>string</returns>
        string GetUserConfig();

        /// <summary>
        /// Zeigt das Interface, um vorzuschauen, wieviele Mails verschickt werden und welche Mailaccounts dafür verwendet werden.
        /// </summary>
        /// <returns></returns>
        bool ShowPreviewUserSettings();

        /// <summary>
        /// Discards user setting changes that have not been saved.
        /// </summary>
        void ClearChangedMailProviderUserSettings();

        /// <summary>
        /// Returns the changed user settings as a string.
        /// </summary>
        string ChangedMailProviderUserSettings();

        /// <summary>
        /// Returns the provider's system settings as a string.
        /// </summary>
        string MailProviderSystemSettings();

        /// <summary>
        /// Returns the changed client configuration of the user as a string.
        /// </summary>
        string ChangedClientConfigUserSettings();

        /// <summary>
        /// Liefert den DefaultOrdner der aktuellen ClientKonfiguration und der ObjectPath dazu.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="folderID"></param>
        void GetDefaultFolder(out string folderPath, out string folderID);

        /// <summary>
        /// Legt den gewünschten Mailprovider über den Namen fest.
        /// </summary>
        /// <param name="providerName"></param>
        void SetCurrentMailProviderByName(string providerName);

        /// <summary>
        /// Ruft einen Mail Provider über den Namen ab und überprüft ihn.
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        bool MailProviderExist(string providerName);

        /// <summary>
        /// Speichert das Mail als .eml file ab.
        /// </summary>
        /// <param name="mail">Die Mail.</param>
        /// <returns>Name des ausgelagerten Mail-Files.</returns>
        string SaveMailAsEML(IMail mail);

        /// <summary>
        /// Erstell das Konfigurations-Temaplate.
        /// </summary>
        /// <param name="config"></param> 
        /// <returns></returns>
        DialogResult ShowConfigDialog(Config config);

        /// <summary>
        /// Überprüft den IMailClient auf null und ob inialisiert wurde.
        /// </summary>
        /// <returns></returns>
        bool CheckClient();

        /// <summary>
        /// Zeigt an, ob der aktuelle Kunden E-Mail versenden darf.
        /// </summary>
        /// <param name="addressID">Adress-ID</param>
        /// <returns></returns>
        bool CheckLockFlag(int addressID);


        /// <summary>
        /// Liefert der gewünschten <see cref="IMailClient"/> MailClient.
        /// </summary>
        /// <param name="config">User = Benutzerkonfig.*; System = Systemkonfig.*</param>
        /// <param name="mailProvider"></param>        
        /// <returns>gewünschter IMailClient</returns>
        IMailClient GetClient(Config config, MailProvider mailProvider);

        /// <summary>
        /// Liefert der gewünschten <see cref="IMailClient"/> MailClient.
        /// </summary>
        /// <param name="mailProvider">Mail provider UseSystem or UseUser.</param>
        /// <param name="config">Muss der vom aktuellle Client unterstützt werden.</param>
        /// <returns>Aktuell von "config" unterstützte IMailClient</returns>
        IMailClient GetClient(MailProvider mailProvider, string config);

        /// <summary>
        /// Die einfachste Methode um Mail versenden.
        /// Versendet Mail ohne Betreff. Die Felder AddressID und IogID werden auch mit null an den Client weitergegeben also mit null befüllt.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="pbdExportDictionary"></param>
        /// <param name="pbdReason"></param>
        /// <param name="pbdTransferTarget"></param>
        /// <param name="pbdTransferPlanned"></param>
        /// <param name="pbdTransferTargetCountry"></param>
        void SendMail(string mailAddresss, int addressID, string body, bool isHtml, bool displayMail, Dictionary<string, List<string>> pbdExportDictionary = null,
                    string pbdReason = "", string pbdTransferTarget = "", bool pbdTransferPlanned = false, string pbdTransferTargetCountry = "");

        /// <summary>
        /// Die einfachste Methode um Mail versenden.
        /// Versendet Mail ohne Betreff und ohne Body im reinem TextFormat. Die Felder AddressID und IogID werden auch mit null an den Client weitergegeben also mit null befüllt.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="displayMail">whether to display mail</param>
        void SendMail(string mailAddresss, int addressID, bool displayMail);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Versendet Mail ohne IogID und ohne Anhänge. Erstellt keinen Eintrag im ArthurPro Dokumentenbuch. 
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        void SendMail(string mailAddresss, int addressID, string subject, string body, bool isHtml, bool displayMail);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Über IMailEventSubscriptionController ist serverseitiges Notification möglich. Die Felder AddressID und IogID werden auch mit null an den Client weitergegeben also mit null befüllt.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="attachments"> /// Liste von Verlinkungen - diese werden beim Senden als Attachment hinzugefügt</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="pbdExportDictionary"></param>
        /// <param name="pbdReason"></param>
        /// <param name="pbdTransferTarget"></param>
        /// <param name="pbdTransferPlanned"></param>
        void SendMail(string mailAddresss, int addressID, string subject, string body, bool isHtml, List<string> attachments, bool displayMail, Dictionary<string, List<string>> pbdExportDictionary = null, 
                        string pbdReason = "", string pbdTransferTarget = "", bool pbdTransferPlanned = false, string pbdTransferTargetCountry = "");


        /// <summary>
        /// Use when the target client or mail does not support HTML.
        /// </summary>
        string ConvertHtmlToTextBody(string body);

        /// <summary>
        /// Zeigt das Interface um eine Mail zu versenden.
        /// </summary>
        /// <param name="adressID">AdressID - vor geladener Datensatz in der Eingabemaske.</param>
        /// <param name="addressActivityID">AddressActivityID - vor geladener Datensatz in der Eingabemaske.</param>
        void ShowSingleMailDialog(int adressID, Guid addressActivityID);

        ////Wenn das Versenden von Mails über das Interface stattfinden soll muss in dem MailClient ein Check gemacht werden,
        ////welcher Datensatz geladen ist. Oder es muss ein Parameter IMail.IsWithInterface eingeführt werden bei der Klasse IMail.
        void ShowSendMailDialog();
        /// <summary>
        /// Opens the send dialog with the given contact preset.
        /// </summary>
        void ShowSendMailDialog(Contact contact);

        /// <summary>
        /// Liefert ein OpportunityItem.
        /// </summary>
        /// <param name="opportunityGuid"></param>
        void ShowSendMailDialog(Guid opportunityGuid);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Versendet Mail ohne IogID und ohne Anhänge. Erstellt keinen Eintrag im ArthurPro Dokumentenbuch. 
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="client">MailClient, mit dem gesendet wird.</param>
        void SendMail(IMailClient client, string mailAddresss, int addressID, string subject, string body, bool isHtml, bool displayMail);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Versendet Mail ohne IogID. Die Felder AddressID und IogID werden auch mit null an den Client weitergegeben also mit null befüllt.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="attachments"> /// Liste von Verlinkungen - diese werden beim Senden als Attachment hinzugefügt</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="client">MailClient, mit dem gesendet wird.</param>
        void SendMail(IMailClient client, string mailAddresss, int addressID, string subject, string body, bool isHtml, List<string> attachments, bool displayMail);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Versendet Mail ohne IogID. Die MailEventsubscription und die Contact werden mit null übergeben.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird.</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="attachments">Liste von Verlinkungen - diese werden beim Senden als Attachment hinzugefügt</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml"></param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="contact">Der Kontakt der Mail.</param>
        void SendMail(string mailAddresss, int addressID, string subject, string body, bool isHtml, List<string> attachments, bool displayMail, Contact contact);

        /// <summary>
        /// Die einfache Methode um Mail versenden.
        /// Versendet Mail ohne IogID. Die MailEventsubscription wird mit null übergeben.
        /// </summary>
        /// <param name="mailAddresss">Mailaddresse die bestimmt wird..</param>
        /// <param name="subject">Der Betreff.</param>
        /// <param name="attachments"> /// Liste von Verlinkungen - diese werden beim Senden als Attachment hinzugefügt</param>
        /// <param name="body">Wird im Body gesendet.</param>
        /// <param name="isHtml">isHtml </param>
        /// <param name="displayMail">whether to display mail</param>
        /// <param name="client">MailClient, mit dem gesendet wird.</param>
        /// <param name="contact">Der Kontakt der Mail.</param>
        /// <param name="addContactBySendControl">Optional - Wurde die Mail über das SendControl mit Addresse gesendet.</param>
        /// <param name="useSettingsForCreateContact">Optional - Verwende die Einstellungen für CreateContact im Client.</param>
        /// <param name="showModalInOutlook">allows to show the created mail with modal=true in Outlook; used for signing emails</param>
        /// <param name="pbdExportDictionary"></param>
        /// <param name="pbdReason"></param>
        /// <param name="pbdTransferTarget"></param>
        /// <param name="pbdTransferPlanned"></param>
        void SendMail(IMailClient client, string mailAddresss, int addressID, string subject, string body, bool isHtml, List<string> attachments, bool displayMail, Contact contact, bool addContactBySendControl = false, bool useSettingsForCreateContact = true, bool showModalInOutlook = false, Dictionary<string, List<string>> pbdExportDictionary = null,
						string pbdReason = "", string pbdTransferTarget = "", bool pbdTransferPlanned = false, string pbdTransferTargetCountry = "");

		/// <summary>
		/// Erweitert der bestehenden SendMail-Methode um den ProcessMail-Feature.
		/// </summary>
		/// <param name="currentMailClient">MailClient, mit dem gesendet wird.</param>
		/// <param name="mailAddress">Mailaddresse die bestimmt wird.</param>
		/// <param name="addressId">AdressID</param>
		/// <param name="addNewMailProcess">Soll bei der MailVersendung das ProzessTool von Anfang an beginnen. True=ProcessId=0 False=ProcessId=Übergabeparamater</param>
		/// <param name="mailProcess">ProzessObjekt</param>
		/// <param name="mailProcessTaskId">ProzesstaskId</param>
		/// <param name="subject">Der Betreff der Mail.</param>
		/// <param name="body">Der Bodytext der Mail.</param>
		/// <param name="isHtml">true = HTML, false = plain text.</param>
		/// <param name="attachments">Liste von Verlinkungen - diese werden beim Senden als Attachment hinzugefügt.</param>
		/// <param name="displayMail">WhetherNull toDisplayMail.</param>
		/// <param name="contact">Der Kontakt der Mail.</param>
		/// <param name="addContactBySendControl">Optional - Wurde die Mail über das SendControl mit Addresse gesendet.</param>
		/// <param name="useSettingsForCreateContact">Optional - Verwende die Einstellungen für CreateContact im Client.</param>
		/// <param name="showModalInOutlook">allows to show the created mail with modal=true in Outlook; used for signing emails</param>
		/// <param name="pbdExportDictionary"></param>
		/// <param name="pbdReason"></param>
		/// <param name="pbdTransferTarget"></param>
		/// <param name="pbdTransferPlanned"></param>
		void SendMailWithProcessMail(IMailClient currentMailClient, string mailAddress, int addressId, bool addNewMailProcess, MailProcess mailProcess,
            int mailProcessTaskId, string subject, string body, bool isHtml, List<string> attachments, bool displayMail, Contact contact, bool addContactBySendControl = false, bool useSettingsForCreateContact = true, bool showModalInOutlook = false, Dictionary<string, List<string>> pbdExportDictionary = null,
						string pbdReason = "", string pbdTransferTarget = "", bool pbdTransferPlanned = false, string pbdTransferTargetCountry = "");

        /// <summary>
        /// Erstellt das Control mit dem der User wählen kann bei welchem Sendertyp die Mails versendet werden sollen.
        /// Wird z.B. im SendMailDialog GardatraMail (SendConfig) verwendet oder das GardatraMailConfigControl von EInstellungen
        ///
        /// - Der Benutzer muss diese Einstellung selbst bestätigen (Speichern oder OK) sonst wird der Inhalt der letzten getroffenen Liste gespeichert
        /// 
        /// Speichert die aktuell getroffene Auswahl des Users (Erste Liste bei GardatraMail = fromFormat, zweite Liste = MailFormat die im Interface rechts ist)
        /// in die (nicht sichtbare) UserSettings für das Gardatra Mailmodul. Die von user ausgewählten Formate werden Client unbhängig!
        /// NeuHax: OutlookClient = FromFormat und GardatraMail = MailFormat
        /// AltHax: OutlookClient = AccountFormat und GardatraMail = FromFormat
        /// 
        /// speichert die aktuell getroffene auswahl der default type der mails.     
        /// </summary>
        /// <returns>Control</returns>
        Control GetSendTypeControl(out Action saveAction, Action accountAdded, Action madeChanges, Action<string> getCurrentSelectedDefaultSendType);

        /// <summary>
        /// Ruft den Syncronisierungsdialog auf.
        /// </summary>
        void CreateSyncronizerWindow();

        /// <summary>
        /// The formats the user picked in the send-type control.
        /// </summary>
        List<SelectedFormat> GetCurrentUserSelectedFormats();

        /// <summary>
        /// The format setting for accounts across user and system.
        /// </summary>
        string GetUseFormatUserSystemMailAccountSettings();

        /// <summary>
        /// Raised before the contact of a sent mail is committed, so handlers can still change it.
        /// </summary>
        event BevoreSentContactCommittedEvent BevoreSentContactCommitted;

        /// <summary>
        /// The part of the selected format that concerns the sender.
        /// </summary>
        string GetFromFormatPart();
        /// <summary>
        /// The format setting across user and system.
        /// </summary>
        string GetUseFormatUserSystemSettings();
    }
}
