using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;

namespace BririZa.AddRelationalRecord
{
    /// <summary>
    /// Creates records of a table that refers to others, through the dialog that picks the referred records.
    /// </summary>
    [Guid("E064C006-8C9A-4DAF-9D69-38E18DD23798")]
    [ProgId("Gardatra.BririZa.APRecordCreateDialogs")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class APRecordCreateDialogs : Gardatra.BririZa.IAPRecordCreateDialogs
    {
        /// <summary>
        /// True when records were created; false for a table without foreign keys or when cancelled.
        /// </summary>
        public bool CreateRelationalRecordDialog(string tableName)
        {
            TableInfo table = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName(tableName);
            if (table == null)
            {
                return false;
            }
            using (var dlg = new DlgAddRelationalRecord(table))
            {
                return dlg.HasForeignKeys && dlg.ShowDialog(GardatraMain.MainForm) == DialogResult.OK && dlg.CreatedRecords > 0;
            }
        }
    }
}
