using System;

namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Interface welches Benutzer bezoggene Einstellung für Layouts und Daten folder bereitstellt
    /// </summary>
    public interface IOnlyUserSettings
    {
        #region Properties

        /// <summary>
        /// Liefert die letzten ausgewählten Vorlagen
        /// </summary>
        SerializableDictionary<int, Guid> LastSelectedTemplates { get;}

        /// <summary>
        /// Liefert ob der optionale erste Wizard Dialog angezeigt wird
        /// </summary>
        bool ShowFirstWizardPage { get; set; }

        /// <summary>
        /// Liefert den letzten ausgewählten Ansicht modus
        /// </summary>
        Int32 LastSelectedViewMode { get; set; }
        
        /// <summary>
        /// Liefert die letzte ausgewählte Membership
        /// </summary>
        Membership LastSelectedSection { get; set; }

        /// <summary>
        /// Aktueller Filter
        /// </summary>
        string SearchFilter { get; set; }

        #endregion

        #region Interface Member

        /// <summary>
        /// Settings Speichern
        /// </summary>
        void Save();

        /// <summary>
        ///  Settings laden
        /// </summary>
        void Reload();

        #endregion
    }
}
