namespace ValnoRo.Tapi.Interfaces.BL
{
    using ValnoRo.Tapi.Enums;
    using System;

    /// <summary>
    /// Die Basisklasse fr die verschiedenen PhonInfo Listen.
    /// </summary>
    public interface IPhoneInfo
    {
        /// <summary>
        /// Dies ist der Typ der Rufnummerinfo
        /// </summary>
        PhoneInfoType Type { get; set; }

        /// <summary>
        /// Gibt an, ob sich die Rufnummer im PhoneIndex befindet.
        /// </summary>
        bool IsLocated { get; }

        /// <summary>
        /// Dies ist das Datum/Zeit eines Telefoneintrages.
        /// </summary>
        System.DateTime DateTime { get; set; }

        /// <summary>
        /// Ist der Sicherheitsfaktor, bezogen auf die in den Einstellungen vorgenommene Suche 
        /// in der PhoneIndex Datenbank
        /// </summary>
        float Probability { get; set; }

        /// <summary>
        /// Dies ist die Rufnummer.
        /// </summary>
        string Number { get; }

        /// <summary>
        /// Die Id einer Adresse.
        /// </summary>
        int AddressId { get; }

        /// <summary>
        /// Der Anzeigetext einer Adresse.
        /// </summary>
        string AddressDisplay { get; }

        /// <summary>
        /// Zeigt an, dass der Eintrag in einer
        /// CallQueue auf Limit last.
        /// </summary>
        bool IsCallQueueStopped { get; }

        /// <summary>
        /// Zeitpunkt ab dem ein Eintrag in der CallQueue aktiv wird.
        /// </summary>
        System.DateTime CallQueueDateTime { get; set; }

        /// <summary>
        /// Stoppt den zaehler des CallQueue Eintrags.
        /// </summary>
        void CallQueueStopp();

        /// <summary>
        /// Startet den zaehler des CallQueue Eintrags.
        /// </summary>
        void CallQueueStart();
    }
}
