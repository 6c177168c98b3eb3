using System;

namespace ValnoRo.Filters.Events
{
    #region LastQueryChangedEventArgs

    /// <summary>
    /// Instanz für das Ereignis "LastQueryChanged"
    /// </summary>
    public class LastQueryChangedEventArgs : EventArgs
    {
        #region Attribute(n)

        /// <summary>
        /// Variabel zum Speichern der Anzeige ob Abfragen angezeigt werden sollen
        /// </summary>
        private bool _LastQueryOn;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erstellt eine neue Instanz der Klasse "LastQueryChangedEventArgs" 
        /// </summary>
        /// <param name="lastQueryOn">Anzeige ob Abfragen angezeigt werden sollen</param>
        public LastQueryChangedEventArgs(bool lastQueryOn)
        {
            // The flag is fixed at construction, so every handler of one raised event sees the
            // same value.
            _LastQueryOn = lastQueryOn;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Stellt die Anzeige ob Abfragen angezeigt werden sollen dar (True, Wahr)
        /// </summary>
        public bool LastQueryOn { get { return _LastQueryOn; } }

        #endregion
    }

    #endregion
}
