namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Das Interface, das einen Anhang zu einer Mail definiert.
    /// </summary>
    public interface IAttachment
    {
        /// <summary>
        /// Liefert oder setzt den Pfad des angehängten Files.
        /// </summary>
        string FullFileName { set; get; }

        /// <summary>
        /// Liefert oder setzt die Beschreibung des Anhangs
        /// </summary>
        string Caption { set; get; }
    }
}
