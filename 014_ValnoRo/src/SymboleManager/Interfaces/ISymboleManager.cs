using System.Windows.Forms;

namespace ValnoRo.SymboleManager.Interfaces
{
    /// <summary>
    /// Schnittstelle für VBA - Schnittstelle zur Module Manager DLL
    /// </summary>
    public interface ISymboleManager
    {
        /// <summary>
        /// A new Symbole Manager wird angezeigt
        /// </summary>
        void ShowNewSymboleManager();

        /// <summary>
        /// Ermittelt den ausgewählten Symbole Namen
        /// </summary>
        /// <returns>Ausgewählter Symbole Manager</returns>
        string GetSelectedSymbolName();

        /// <summary>
        /// Setzt den Eintrag des Symbole Managers
        /// </summary>
        /// <param name="selectedSymbolName">Eintrag</param>
        void SetSelectedSymbolName(string selectedSymbolName);

        /// <summary>
        /// Rückgabe des Result ob Abrechen oder OK gedrückt wurde.
        /// </summary>
        /// <returns></returns>
        bool GetDialogResult();
    }
}
