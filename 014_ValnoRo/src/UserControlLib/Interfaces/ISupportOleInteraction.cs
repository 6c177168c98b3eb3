using System.Windows.Forms;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für Ole Interaktionen
    /// </summary>
    public interface ISupportOleInteraction
    {
        /// <summary>
        /// Gibt den Wert zurück ob Text selektiert ist
        /// </summary>
        bool IsTextSelected { get; }

        /// <summary>
        /// Wert für die ReadOnly Eigenschaft 
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Wert für die Undo Eigenschaft
        /// </summary>
        bool CanUndo { get; }

        /// <summary>
        /// SelectionStart Eigenschaft
        /// </summary>
        int SelectionStart { get; }

        /// <summary>
        /// SelectionLength Eigenschaft
        /// </summary>
        int SelectionLength { get; }

        /// <summary>
        /// Kopiert den selektierten Text ins ClipBoard.
        /// </summary>
        void Copy();

        /// <summary>
        /// Fügt aus dem ClipBoard beim Cursor ein. 
        /// </summary>
        void Paste();

        /// <summary>
        /// Kopiert den selektierten Text ins ClipBoard und löscht den selektierten Text.
        /// </summary>
        void Cut();

        /// <summary>
        /// Selektiert allen Text.
        /// </summary>
        void SelectAll();

        /// <summary>
        /// Macht die letzte Änderung rückgängig.
        /// </summary>
        void Undo();
        /// <summary>
        /// Löscht den selektierten Text
        /// </summary>
        void DeleteSelectedText();
        /// <summary>
        /// Sendet Tastendrücke an das innere Control
        /// </summary>
        /// <param name="keys">Keyevent</param>
        void SendKeysToInnerControl(Keys keys);

        /// <summary>
        /// Ermittelt den selektierten Text
        /// </summary>
        /// <returns>selektierter Text</returns>
        string GetSelectedText();
    }
}
