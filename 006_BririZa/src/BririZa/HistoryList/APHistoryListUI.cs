/*
 * Exposes a COM-creatable entry point whose ShowDialog opens the history list dialog modally,
 * owned by the application's main form.
 */
using System.Runtime.InteropServices;
using Gardatra.BririZa;
using ValnoRo;

namespace BririZa.HistoryList
{
[ComVisible(true)]
[Guid("2594AA60-A2DA-47B8-A06F-B156A4FD6CC0")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("Gardatra.BririZa.APHistoryListUI")]
public class APHistoryListUI : IAPHistoryListUI
{
    #region IAPHistoryListUI implementation

    public void ShowDialog()
    {
        var dlg = new DlgHistoryList();
        dlg.ShowDialog(GardatraMain.MainForm);
    }

    #endregion
}
}
