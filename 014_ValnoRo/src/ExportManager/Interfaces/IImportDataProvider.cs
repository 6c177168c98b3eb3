/*
 * Import source plugin, the reading side next to IExportDataProvider. For a file and config string
 * it lists tables and their columns, and GetColumns takes a reload flag defaulting to false. A
 * table is read either forward-only through an IDataReader from RunFormat or as a whole DataTable
 * from RunFormatExt. Dialogs edit the config and advanced settings, VerifyAdvancedSettings checks
 * them for a file and table, and GetRelatedFields returns the related import fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ValnoRo.ExportManager.Classes;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IImportDataProvider
    {
        string Caption { get; }

        string Name { get; }

        Image Image { get; }

        string FileFilter { get; }

        DataType Type { get; }

        IEnumerable<string> GetTables(string fileName, string config);

        IEnumerable<Field> GetColumns(string fileName, string table, string config, bool reload = false);

        IDataReader RunFormat(string fileName, string table, string config);

        DataTable RunFormatExt(string fileName, string table, string config);

        string ShowConfigDialog(IWin32Window owner, string config, bool isImport);

        AdvancedData ShowAdvancedDialog(IWin32Window owner, string config);

        bool Supports(Supported supported);

        bool VerifyAdvancedSettings(IWin32Window owner, string fileName, string table, string config);

        IEnumerable<IImportRelatedField> GetRelatedFields(string fileName, string table, string config);

        void Clean();
    }
}
