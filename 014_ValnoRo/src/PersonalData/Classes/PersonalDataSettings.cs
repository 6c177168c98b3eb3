using ValnoRo.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// Stellt alle Einstellungen rund um das PBD Modul bereit
    /// </summary>
    [Serializable]
    public class PersonalDataSettings : Serializer<PersonalDataSettings>
    {
        #region Konstruktor
        public PersonalDataSettings()
        {
            // Defaults for a fresh settings object: print all data, blacklist automatically, and
            // non-null sub-settings so callers need no null checks after construction.
            SettingsGeneral = PersonalDataSettingsGeneral.PrintAllData;
            SettingsBlacklist = PersonalDataSettingsBlacklist.AddToBlacklistAutomaticaly;
            SettingsSource = new PersonalDataSettingsSource();
            SettingsExport = new PersonalDataSettingsExport();
            DeletePlan = new PersonalDataSettingsDeletePlan();
            ExtendedPbdFunktions = new List<ExtendedPbdFunction>();
        }
        #endregion

        #region Datenfelder
        /// <summary>
        /// No default is set, so this stays null until assigned.
        /// </summary>
        public String SendDeleteMessageTo { get; set; }
        /// <summary>
        /// Bestimmt das Verhalten bei Druck von PBD-Aktionen
        /// </summary>
        public PersonalDataSettingsGeneral SettingsGeneral { get; set; }
        /// <summary>
        /// Bestimmt das Verhalten beim Druck der Blacklist
        /// </summary>
        public PersonalDataSettingsBlacklist SettingsBlacklist { get; set; }
        /// <summary>
        /// Bestimmt die Verhaltensweise bei Import neuer Adressen
        /// </summary>
        public PersonalDataSettingsSource SettingsSource { get; set; }
        /// <summary>
        /// Bestimmt die Verhaltensweise beim Druck an PBD-Aktionen
        /// </summary>
        public PersonalDataSettingsExport SettingsExport { get; set; }
        /// <summary>
        /// Einstellungen für den 'Löschplan', der 'Timergesteuert' Löschvorgänge durchführt
        /// </summary>
        public PersonalDataSettingsDeletePlan DeletePlan { get; set; }
        public List<ExtendedPbdFunction> ExtendedPbdFunktions { get; set; }
        #endregion
    }

    [Serializable]
    public class PersonalDataSettingsDeletePlan : Serializer<PersonalDataSettingsDeletePlan>
    {
        public bool AutomaticDeletionActive { get; set; }
        public bool DeletePlanActive { get; set; }
        /// <summary>
        /// Initialised in the constructor so a new plan has an empty list rather than null.
        /// </summary>
        public List<string> NotificationReceivers { get; set; }
        public Guid SenderEMailAccount { get; set; }
        /// <summary>
        /// Only the number of days is kept here; whether it is used depends on NotifyBeforeDelete.
        /// </summary>
        public int NotifyBeforeDays { get; set; }
        public bool NotifyBeforeDelete { get; set; }
        public string SelectedInfoMailFormat { get; set; }
        public string SelectedInfoMailFormatForKonflikt { get; set; }

        public PersonalDataSettingsDeletePlan()
        {
            NotificationReceivers = new List<string>();
        }
    }

    /// <summary>
    /// Verwaltet alle für den Export bei PBD Maßnahmen relevanten Einstellungen
    /// </summary>
    [Serializable]
    public class PersonalDataSettingsExport : Serializer<PersonalDataSettingsExport>
    {
        /// <summary>
        /// Gibt an, ob bei der Übermittlung personenbezogener Daten der Grund abgefragt wird
        /// </summary>
        public bool ExportAskForReason { get; set; } = true;
        /// <summary>
        /// Gibt an, ob bei der Übermittlung personenbezogener Daten die Gründ abgefragt werden muss
        /// </summary>
        public bool ExportAskForReasonInputRequired { get; set; } = true;
        /// <summary>
        /// Managed die einzelnen Bereiche
        /// </summary>
        public List<PersonalDataSettingsExportArea> SettingsListOfAreas { get; set; }
        /// <summary>
        /// Warnung bei Export Report anzeigen
        /// </summary>
        public bool ExportReportExportAllowedShowWarning { get; set; } = true;
        /// <summary>
        /// Export/Versand von Änderungshistorie erlaubt
        /// </summary>
        public bool ExportChangeprotocolExportAllowed { get; set; }
        /// <summary>
        /// Export/Versand von Export Report erlaubt
        /// </summary>
        public bool ExportReportExportAllowed { get; set; }
        /// <summary>
        /// Gibt an, ob beim Versenden von Daten der Grund abgefragt wird
        /// </summary>
        public bool TransferToThirdAskForReason { get; set; } = true;
        /// <summary>
        /// Gibt an, ob beim Versenden von Daten der Grund abgefragt und angegeben werden muss
        /// </summary>
        public bool TransferToThirdAskForReasonInputRequired { get; set; } = true;

        /// <summary>
        /// Resolves the per-area setting: the global switch wins when off, otherwise the first
        /// matching area entry overrides it, and with no list or no entry the global value applies.
        /// </summary>
        public bool ExportAskForReasonAskForArea(AuditArea area)
        {
            // When the global prompt is off, area entries cannot turn it back on.
            if (!ExportAskForReason) return false; // Grundlevel schon nix, Besonderheiten ignorieren

            if (SettingsListOfAreas == null) return ExportAskForReason;

            // Only the first entry for an area counts; later duplicates for the same area are
            // ignored.
            var entry = SettingsListOfAreas.FirstOrDefault(x => x.area == area);

            // The entry's bool is not nullable, so a found entry always decides; the global value
            // is only the fallback for a missing entry.
            return entry?.ExportAskForReason ?? ExportAskForReason;
        }

        /// <summary>
        /// Gated on ExportAskForReason, not on the input-required flag: with asking switched off,
        /// input is never required either.
        /// </summary>
        public bool ExportAskForReasonInputRequiredAskForArea(AuditArea area)
        {
            if (!ExportAskForReason) return false; // Grundlevel schon nix, Besonderheiten ignorieren

            if (SettingsListOfAreas == null) return ExportAskForReasonInputRequired;

            var entry = SettingsListOfAreas.FirstOrDefault(x => x.area == area);

            return entry?.ExportAskForReasonInputRequired ?? ExportAskForReasonInputRequired;
        }

        /// <summary>
        /// Unlike the export checks there is no global gate, so an area entry can enable the prompt
        /// even when TransferToThirdAskForReason is false.
        /// </summary>
        public bool TransferToThirdAskForReasonAskForArea(AuditArea area)
        {
            if (SettingsListOfAreas == null) return TransferToThirdAskForReason;

            var entry = SettingsListOfAreas.FirstOrDefault(x => x.area == area);

            return entry?.TransferToThirdAskForReason ?? TransferToThirdAskForReason;
        }

        public bool TransferToThirdAskForReasonInputRequiredAskForArea(AuditArea area)
        {
            if (SettingsListOfAreas == null) return TransferToThirdAskForReasonInputRequired;

            var entry = SettingsListOfAreas.FirstOrDefault(x => x.area == area);

            return entry?.TransferToThirdAskForReasonInputRequired ?? TransferToThirdAskForReasonInputRequired;
        }
    }

    /// <summary>
    /// One override row per area; since its flags are plain bools, a present row overrides all four
    /// settings at once.
    /// </summary>
    [Serializable]
    public class PersonalDataSettingsExportArea
    {
        public AuditArea area { get; set; }
        public string userLevelname { get; set; }
        public bool ExportAskForReason { get; set; }
        public bool ExportAskForReasonInputRequired { get; set; }
        public bool TransferToThirdAskForReason { get; set; }
        public bool TransferToThirdAskForReasonInputRequired { get; set; }
    }

    /// <summary>
    /// Speichert alle Einstellungen für den Import neuer Adressen
    /// </summary>
    [Serializable]
    public class PersonalDataSettingsSource : Serializer<PersonalDataSettingsSource>
    {
        #region Konstruktoren
        /// <summary>
        /// The source type is a flag combination; both asking behaviours are on by default.
        /// </summary>
        public PersonalDataSettingsSource()
        {
            //Standartmäßig sind beide Optionen aktiv
            SettingsSourceType = PersonalDataSettingsSourceType.AskForImportPermission |
                                  PersonalDataSettingsSourceType.AskForChangeSource;
        }
        #endregion

        #region Felder

        private string _defaultSource;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Verhaltensweise beim Import fremder Datenbestände
        /// </summary>
        public PersonalDataSettingsSourceType SettingsSourceType { get; set; }
        /// <summary>
        /// Erlaubt die Vergabe einer Standardquelle bei Import fremder Datenquellen => Nicht konform
        /// </summary>
        public Boolean TakeDefaultSource { get; set; }

        /// <summary>
        /// Standardquelle des Fremddatenbestandes
        /// </summary>
        public String DefaultSource
        {
            get
            {
                // The stored value is kept but hidden while TakeDefaultSource is off, so switching
                // it back on restores the old source.
                if (TakeDefaultSource == false) return string.Empty;
                return _defaultSource;
            }
            set { _defaultSource = value; }
        }

        /// <summary>
        /// Betroffene Person im Zusammenhang mit Fremddatenbeständen
        /// </summary>
        public String ConcernedPerson { get; set; }


        #endregion
    }
}
