/*
 * Exposes, through COM, two calls that each open a modal dialog for a table handle and main id,
 * owned by the application's main form, and report whether the user confirmed it.
 */
using System;
using System.Runtime.InteropServices;
using ValnoRo;
using System.Windows.Forms;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach these methods only through the implemented
    /// interface.
    /// </summary>
    [Guid("99B5815E-BD92-4622-BC07-2EAA8CD9A55C")]
    [ProgId("Gardatra.BririZa.APViewManDialog")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class APViewManDialog : Gardatra.BririZa.IAPViewManDialogs
    {
        public bool ShowContactsDialog(int tableHandle, int nMainId)
        {
            APContactsDialog dlg = new APContactsDialog(tableHandle, nMainId);
            // Any result other than OK, including closing the window, returns false.
            return dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK;
        }

        public bool ShowDocumentsDialog(int tableHandle, int nMainId)
        {
            APDocumentsDialog dlg = new APDocumentsDialog(tableHandle, nMainId);
            return dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK;
        }
    }
}
