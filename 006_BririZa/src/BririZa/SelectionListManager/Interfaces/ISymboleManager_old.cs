/*
 * A symbol manager contract: show the dialog, then read its result and the selected symbol name.
 */
namespace BririZa.SelectionListManager.Interfaces
{
    internal interface ISymboleManager_old
    {
        void ShowNewSymboleManager();
        string GetSelectedSymbolName();
        void SetSelectedSymbolName(string selectedSymbolName);
        bool GetDialogResult();
    }
}
