/*
 * Import UI contract: a config dialog, an execute dialog, and a progress dialog that returns a
 * cancel handler.
 */
using System;
using System.ComponentModel;


namespace ValnoRo.ExportManager.Interfaces
{
    public interface IImportManagerUI
    {
        void ShowConfigDialog();
        bool ShowExecuteDialog(IImportFormat importFormat = null);

        EventHandler<CancelEventArgs> ShowProgressDialog(bool isVerify);
    }
}
