namespace ValnoRo.MailManager.Classes
{
    /// <summary>
    /// Kontaktart für ArthurPro, entspricht den Registerpunkten im Hauptmodul
    /// </summary>
    public enum APContactType
    {
        /// <summary>
        /// Schriftverkehr allg.
        /// </summary>
        eTypeInWriting,
        /// <summary>
        /// Persönlich
        /// </summary>
        eTypePersonally,
        /// <summary>
        /// Telefonisch
        /// </summary>
        eTypeByPhone,
        /// <summary>
        /// Einzelschrieb
        /// </summary>
        eTypeSingleLetter,
        /// <summary>
        /// Gruppenschrieb
        /// </summary>
        eTypeMultipleLetter,
        /// <summary>
        /// Serienschrieb
        /// </summary>
        eTypeSerialLetter,
        /// <summary>
        /// Briefeingang
        /// </summary>
        eTypeLetterInBox,
        /// <summary>
        /// Abwesenheit
        /// </summary>
        eTypeWorkTime,
        /// <summary>
        /// E-Mail Ausgang
        /// </summary>
        eTypeEMailOutBox,
        /// <summary>
        /// E-Mail Eingang
        /// </summary>
        eTypeEMailInBox,
        /// <summary>
        /// Fax  Fax Ausgang
        /// </summary>
        eTypeFaxOutBox,
        /// <summary>
        /// Fax Eingang
        /// </summary>
        eTypeFaxInBox,
        /// <summary>
        /// Akquisetätigkeit
        /// </summary>
        eTypePhoneAcquise,
        /// <summary>
        /// Aktionskampagne
        /// </summary>
        eTypeCampaign,
        /// <summary>
        /// frei definierbar
        /// </summary>
        eTypeUserDefined,
        /// <summary>
        /// Besprechung
        /// </summary>
        eTypeMeeting,
        /// <summary>
        /// noch nicht definiert
        /// </summary>
        eTypeNotDefined
    }
}
