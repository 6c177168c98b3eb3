/*
 * Supplies the mail-template identifiers and link-expiry periods for the double-opt-in mails. Each
 * template id has a string constant that the constructor parses into the matching Guid property,
 * and each of the four expiry periods starts at 30 days. XmlSerializer calls this constructor
 * before reading, so any value absent from the XML keeps its default.
 */
using System;

namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database
{
    public class TemplateSettings
    {
        /// <summary>
        /// Kept as strings so they can be const. They use the hyphenated form that new Guid(string)
        /// accepts, and a malformed edit would make the constructor throw FormatException.
        /// </summary>
        public const string DEFAULT_DOI_CONFIRMATION_MAIL_FORMAT_ID = "3D6EEA07-66B6-4F14-B64D-DEB589F1F76A";
        public const string DEFAULT_DOI_MAIL_FORMAT_ID = "27B57B03-35C1-484A-AB94-4FE6FF7A2384";
        public const string DEFAULT_DOI_UNSUBCRIBE_CONFIRM_MAIL_ID = "50FC6A68-9D60-4B3C-9045-E001A7CF45B9";
        public const string DEFAULT_DOI_PASSWORD_RESET_MAIL_ID = "7C9911C2-21FE-45F6-BBDD-FCC0959E0F4D";
        public const string DEFAULT_DOI_CONFIRM_PASSWORD_MAIL_ID = "62F9D3C3-8587-4207-A48D-97BABB753E81";
        public const string DEFAULT_DOI_UNSUBSCRIBED_CONFIRMATION_MAIL_ID = "5152ADB5-EC08-4788-963C-97CB5DF12C68";
        public const string DEFAULT_DOI_REACTIVATE_MAIL_ID = "C514C7AC-ACE5-42FE-86D8-B73FB09AC5DA";
        public const string DEFAULT_DOI_REACTIVATION_CONFIRMATION_MAIL_ID = "95EA6680-8EB2-4E75-8BD0-5EB334CE7719";


        /// <summary>
        /// Each Guid property pairs with the DEFAULT_ constant of the same purpose. The int
        /// properties are day counts with no range check, so zero or negative values are accepted.
        /// </summary>
        public Guid DoiConfirmationMailFormatId { get; set; }
        public int DoiLinkExpirationDays { get; set; }
        public Guid DoiMailFormatId { get; set; }
        public Guid DoiUnsubcribeConfirmMailId { get; set; }
        public int UnsubcribeConfirmationLinkExpirationDays { get; set; }
        public Guid DoiPasswordResetMailId { get; set; }
        public int PasswordResetLinkExpirationDays { get; set; }
        public Guid DoiConfirmPasswordMailId { get; set; }

        public Guid DoiUnsubscribedConfirmationMailId { get; set; }
        public Guid DoiReactivateMailId { get; set; }
        public Guid DoiReactivationConfirmationMailId { get; set; }
        public int ReactivationLinkLinkExpirationDays { get; set; }

        public TemplateSettings()
        {
            DoiConfirmationMailFormatId = new Guid(DEFAULT_DOI_CONFIRMATION_MAIL_FORMAT_ID);

            DoiMailFormatId = new Guid(DEFAULT_DOI_MAIL_FORMAT_ID);

            DoiUnsubcribeConfirmMailId = new Guid(DEFAULT_DOI_UNSUBCRIBE_CONFIRM_MAIL_ID);

            DoiPasswordResetMailId = new Guid(DEFAULT_DOI_PASSWORD_RESET_MAIL_ID);

            DoiConfirmPasswordMailId = new Guid(DEFAULT_DOI_CONFIRM_PASSWORD_MAIL_ID);

            DoiUnsubscribedConfirmationMailId = new Guid(DEFAULT_DOI_UNSUBSCRIBED_CONFIRMATION_MAIL_ID);
            DoiReactivateMailId = new Guid(DEFAULT_DOI_REACTIVATE_MAIL_ID);
            DoiReactivationConfirmationMailId = new Guid(DEFAULT_DOI_REACTIVATION_CONFIRMATION_MAIL_ID);

            DoiLinkExpirationDays = 30;

            UnsubcribeConfirmationLinkExpirationDays = 30;

            PasswordResetLinkExpirationDays = 30;

            ReactivationLinkLinkExpirationDays = 30;
        }


    }
}
