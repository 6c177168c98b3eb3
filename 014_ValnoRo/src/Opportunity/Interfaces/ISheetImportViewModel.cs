/*
 * Declares an import wizard's view model. It holds a file name, an ImportData2 payload and grid
 * and progress-bar state, plus steps to read columns, build a DataTable, test a connection and
 * finish, and an ImportFinished event.
 */
using System;
using System.Data;
using ValnoRo.MailAccounts.Interfaces;
using ValnoRo.Opportunity.BusinessObjects;

namespace ValnoRo.Opportunity.Interfaces
{
    public interface ISheetImportViewModel
    {
        event EventHandler ImportFinished;

        string FileName { get; set; }
        bool GridVisible { get; set; }
        ImportData2 ImportData { get; set; }
        string ProgressBarText { get; set; }
        bool ProgressBarVisible { get; set; }

        DataTable CreateDataTable();
        bool CreateFileInfo();
        bool FinishWizard();
        void ReadColumns();
        bool TestConnection();
    }
}
