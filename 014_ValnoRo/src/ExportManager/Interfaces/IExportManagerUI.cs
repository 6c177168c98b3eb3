/*
 * Export manager dialogs; ShowProgressDialog returns a handler of the type RunFormat overloads
 * accept.
 */
using System;
using System.ComponentModel;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportManagerUI
    {
        void ShowConfigDialog();

        void ShowExecuteDialog();

        void ShowExportForInvitationDialog();

        EventHandler<CancelEventArgs> ShowProgressDialog();
    }
}
