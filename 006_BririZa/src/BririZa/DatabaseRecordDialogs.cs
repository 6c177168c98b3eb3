using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gardatra.CommonUI.Dialogs;
using ValnoRo;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.GridControls.Interfaces;

namespace BririZa
{
    /// <summary>
    /// Dialogs on the records of a data source: the notes of its current address, and the table view
    /// that picks a record.
    /// </summary>
    [Guid("3F97BA7C-43FD-4E00-9E6C-2C3EA1EA3C4E")]
    [ProgId("Gardatra.BririZa.DatabaseRecordDialogs")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DatabaseRecordDialogs : Gardatra.BririZa.IDatabaseRecordDialogs
    {
        /// <summary>
        /// Edits the notes (NOTES0) of the data source's current address; OK saves them.
        /// </summary>
        public void ShowAddressNotesDialog(int datasourceIndex)
        {
            object currentId = GardatraMain.Container.ResolveType<IDatabaseController>().GetDataSource(datasourceIndex)?.CurrentRecord?.CurrentId;
            var unitOfWork = GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork;
            Address address = currentId == null ? null : unitOfWork.GetObjectByKey<Address>(currentId);
            if (address == null)
            {
                return;
            }
            using (var dlg = new DlgEditMemo(address.GetMemberValue("NOTES0") as string, null, null, null) { Text = address.GetMultilineDisplayName().Replace("\n", " ").Replace("\r", "") })
            {
                if (dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
                {
                    address.SetMemberValue("NOTES0", dlg.MemoValue);
                    unitOfWork.CommitChanges();
                }
            }
        }

        public int ShowRecordTableViewDialog(string tableLogicalName, out int RecordId)
        {
            return ShowTableView(tableLogicalName, "", out RecordId);
        }

        /// <summary>
        /// The table view with the filter of the given data source.
        /// </summary>
        public int ShowRecordTableViewDialogEx(string tableLogicalName, int dataSourceHandle, out int RecordId)
        {
            string filter = GardatraMain.Container.ResolveType<IGridController>().GetDataSourceInfo(dataSourceHandle)?.FilterCriteriaTemplate ?? "";
            return ShowTableView(tableLogicalName, filter, out RecordId);
        }

        /// <summary>
        /// Returns the dialog's result; RecordId is the chosen record, 0 when none was chosen.
        /// </summary>
        private static int ShowTableView(string tableLogicalName, string filter, out int RecordId)
        {
            using (var dlg = new DlgTableView(tableLogicalName, filter))
            {
                var result = dlg.ShowDialog(GardatraMain.MainForm);
                RecordId = result == DialogResult.OK && dlg.SelectedRecordId != null ? System.Convert.ToInt32(dlg.SelectedRecordId) : 0;
                return (int)result;
            }
        }
    }
}
