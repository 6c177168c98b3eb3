/*
 * A stored export definition: source file name, membership and group flag, provider name with a
 * properties string, output file, target table and its override flag. It also holds the exported
 * fields and filters, the native-type flag, and Copy, Reload and Save operations.
 */
using System.Collections.Generic;

using ValnoRo.Database.Schema;

namespace ValnoRo.ExportManager.Interfaces
{
    public interface IExportFormat
    {
        string SourceFileName { get; set; }

        bool IsGroup { get; set; }

        string Membership { get; set; }

        string Name { get; }

        string ProviderName { get; set; }

        string Properties { get; set; }

        string OutFileName { get; set; }

        string TableName { get; set; }

        bool OverrideTable { get; set; }

        List<IExportField> Fields { get; }

        List<IExportFilter> Filters { get; }

        bool UseNativeType { get; set; }

        bool HasCustomFieldMaskConfiguration(FieldInfo field);

        IExportFormat Copy();

        void Reload();

        void Save();
    }
}
