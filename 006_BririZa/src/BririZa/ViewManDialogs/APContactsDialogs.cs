using System.Runtime.InteropServices;
using APDatabaseManagerModuleLib;
using ValnoRo;

namespace BririZa.ViewManDialogs
{
    /// <summary>
    /// The contact list of the CRM's current address: the contacts dialog on the contacts table of the
    /// database manager the caller hands in.
    /// </summary>
    [Guid("EACB1C69-30A2-4D53-AFEA-4F02C5879E99")]
    [ProgId("Gardatra.BririZa.APContactsDialogs")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class APContactsDialogs : Gardatra.BririZa.IAPContactsDialogs
    {
        public void DisplayContactList(IAPDatabaseManager dbManager)
        {
            int addressId = dbManager.GetCurrentId(dbManager.GetTableIndex("ADDRESSES"));
            int tableHandle = dbManager.GetTableHandle("CONTACTS", APTableHandleType.eTableHandleTypeView);
            using (var dlg = new APContactsDialog(tableHandle, addressId))
            {
                dlg.ShowDialog(GardatraMain.MainForm);
            }
        }
    }
}
