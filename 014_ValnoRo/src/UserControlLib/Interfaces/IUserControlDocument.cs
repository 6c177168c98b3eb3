namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für UserControlDocument
    /// </summary>
    public interface IUserControlDocument : IUserControlBase, ISupportExtraButton 
    {
        /// <summary>
        /// Control deaktivieren. Grund wird angegeben.
        /// </summary>
        /// <param name="reason">Grund für das Deaktivieren angeben.</param>
        void DisableControl(string reason);

        /// <summary>
        /// Control aktivieren. Optional nur, wenn es sich im Pending-Modus befindet.
        /// </summary>
        /// <param name="onlyIfPendingMode">Erlaubt das Aktivieren nur im Pending-Modus.</param>
        void EnableControl(bool onlyIfPendingMode = false);

        /// <summary>
        /// Das aktuelle Dokument aus der Datenbank löschen.
        /// </summary>
        void DeleteDocument();

        /// <summary>
        /// Ein neues Dokument erstellen.
        /// </summary>
        void NewDocument();

        /// <summary>
        /// Ausgabe des aktuellen Dokument.
        /// </summary>
        void OpenDocument();

        /// <summary>
        /// Gibt an ob sich das Control im Pending-Modus befindet.
        /// </summary>
        bool InPendingMode { get; }

        /// <summary>
        /// Gibt an ob der Control deaktiviert ist.
        /// </summary>
        bool IsDisabled { get; }
    }
}
