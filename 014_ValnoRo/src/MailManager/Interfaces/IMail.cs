using System;
using System.Collections.Generic;
using APContactType = ValnoRo.MailManager.Classes.APContactType;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// The interface  that defines a mail.
    /// </summary>
    public interface IMail :
		IProcessMail
	{
        /// <summary>
        /// Liefert bzw. legt den Zeitpunkt fest, zu dem die Mail vom Sender erstellt wird
        /// </summary>
        /// <value>The creation date time.</value>
        DateTime CreationDateTime { get; set; }

        /// <summary>
        /// Liefert bzw. legt den Zeitpunkt, zu dem die Mail versandt wird.
        /// </summary>
        /// <value>The send date time.</value>
        DateTime SentDateTime { get; set; }

        /// <summary>
        /// Liefert bzw. legt ein Mailobjektspezifische Object fest.
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        string ID { get; set; }

        /// <summary>
        /// Liefert bzw. setzt die AddressID (4.3)
        /// </summary>
        string AddressID { get; set; }

        ///<summary>
        ///The E-Mail-address of the sender
        ///</summary>
        string From { get; set; }

        ///<summary>
        ///Die E-Mail-addresses of the recipients
        ///</summary>
        List<string> To { get; set; }

        /// <summary>
		/// The subject of the mail
		/// </summary>
		string Subject { get; set; }

        ///<summary>
        ///Der Bodytext der mail
        ///</summary>
        string Body { get; set; }

        /// <summary>
        /// Liefert oder setzt ein Wert, der den Body als HTML Dokument definiert.
        /// </summary>
        bool IsBodyHtml { get; set; }

        /// <summary>
        /// Eine Liste / Array der Anhänge
        /// </summary>
        List<IAttachment> Attachments { get; set; }

        ///<summary>
        ///Die BCC-Empfänger (Blind carbon copy)
        ///</summary>
        List<string> BCC { get; set; }

        ///<summary>
        ///Die Cc-Empfänger  ("Carbon Copy")
        ///</summary>
        List<string> CC { get; set; }

        /// <summary>
        /// Type of the mail
        /// </summary>
        MailType Type { get; set; }

        /// <summary>
        /// Diese Dictionary wird für das PbdExportTable benötigt.
        /// Hier werden PBD Id Listen an einen jeweiligen Mandant zugeordnet.
        /// </summary>
        /// <remarks>
        /// Diese Dictionary wird für die Verwendung des PbdExportTables benötigt!
        /// Alle anderen Implementationen können diese Propertie einfach ignorieren.
        /// Um in der DataBase der Address das exportierte im PbdExportTable zu hinterlegen, 
        /// muss diese Dictionary zwingend gefüllt werden.
        /// </remarks>
        Dictionary<string, List<string>> PbdExportDictionary { get; set; }

        /// <summary>
        /// Beweggrund für die PBD-Verarbeitung (Art des Exports).
        /// </summary>
        /// <remarks>
        /// Diese Propertie wird für die Verwendung des PbdExportTables benötigt!
        /// Alle anderen Implementationen können diese Propertie einfach ignorieren.
        /// Um in der DataBase der Address das exportierte im PbdExportTable zu hinterlegen, 
        /// muss diese Propertie zwingend ausgefüllt werden.
        /// </remarks>
        string PbdExportReason { get; set; }

        /// <summary>
        /// Empfangender Mandant.
        /// </summary>
        /// <remarks>
        /// Diese Propertie wird für die Verwendung des PbdExportTables benötigt!
        /// Alle anderen Implementationen können diese Propertie einfach ignorieren.
        /// Um in der DataBase der Address das exportierte im PbdExportTable zu hinterlegen, 
        /// muss diese Propertie zwingend ausgefüllt werden.
        /// </remarks>
        string PbdTransferTarget {get; set;}

        /// <summary>
        /// Empfangender Mandant Land.
        /// </summary>
        /// <remarks>
        /// Für Testzwecke wird die Propertie bei der GardatraMail benötigt,
        /// im richtigen PbdExportTable muss das Feld nicht befüllt werden.
        /// </remarks>
        string PbdTransferTargetCountry { get; set; }

        /// <summary>
        /// Property definiert ob es eine geplante Übertragung ist
        /// </summary>
        /// <remarks>
        /// Diese Propertie wird für die Verwendung des PbdExportTables benötigt!
        /// Alle anderen Implementationen können diese Propertie einfach ignorieren.
        /// Um in der DataBase der Address das exportierte im PbdExportTable zu hinterlegen, 
        /// muss diese Propertie zwingend ausgefüllt werden.
        /// </remarks>
        bool PbdTransferPlanned { get; set; }



        /// <summary>
        /// Wurde die Mail über das SendControl mit Addresse gesendet, 
        /// wird im OutlookClient bei Send, AddContact rausgerufen, 
        /// die Prpoertie wird zur Unterscheidung verwendet.
        /// </summary>
        /// <remarks>
        /// Diese Propertie wird nur bei der GardatraMail vom MailManager benötigt!
        /// </remarks>
		bool AddContactBySendControl { get; set; }
        /// <summary>
        /// Sent mail carries this flag so the client can decide whether its own contact-creation
        /// settings apply.
        /// </summary>
        bool UseSettingsForCreateContact { get; set; }

        /// <summary>
        /// Wird für die Verwendung des MailContactBuffers und desen aktualisierung benötigt 
        /// </summary>
        string MailContactBufferGuid { get; set; }


        /// <summary>
		/// Daten für die Verwendung von Fremdprodukt ArthurPro 
		/// Typ des Kontakts.
		/// </summary>
		/// <remarks>
		/// Wird für die Verwendung von Fremdprodukt ArthurPro benötigt!
		/// </remarks>
		APContactType ContactType { get; set; }
    }
}
