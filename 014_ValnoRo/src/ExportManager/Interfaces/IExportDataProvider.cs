/*
 * Output format plugin for exports. It shows a Caption, Name, Image and file filter, declares its
 * DataType and capabilities through Supports, and edits its config string in a dialog. RunFormat
 * writes a DataTable to a file under a table name; MaxRecordCount is also exposed.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportDataProvider
    {
        string Caption { get; }

        string Name { get; }

        Image Image { get; }

        string FileFilter { get; }

        DataType Type { get; }

        bool Supports(Supported supported);

        bool RunFormat(DataTable dataTable, string config, string table, string fileName);

        string ShowConfigDialog(IWin32Window owner, string config, bool isImport);

        IEnumerable<string> GetTables(string fileName, string config);

        int MaxRecordCount { get; }
    }
}
