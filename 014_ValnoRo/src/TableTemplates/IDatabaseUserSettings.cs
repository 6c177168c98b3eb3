namespace ValnoRo.TableTemplates
{
    /// <summary>
    /// Interface welches Benutzer bezoggene Einstellung für Layouts und Daten folder bereitstellt
    /// </summary>
    public interface IDatabaseUserSettings
    {
        /// <summary>
        /// Settings Speichern
        /// </summary>
        void Save();

        /// <summary>
        ///  Settings laden
        /// </summary>
        void Reload();
    }
}
