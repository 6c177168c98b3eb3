/*
 * Common surface of a letter format and of its data sources: the format table, renamed and
 * additional field names, the sources, the RTF text and the record ids. AppendSource adds a source
 * with caption, table, route and sort order and returns it; RemoveSource takes one away.
 */
using System.Collections.Generic;
using DevExpress.Xpo.Metadata;
using ValnoRo.Database.Schema;

namespace ValnoRo.SingleLetter.Interfaces
{
    public interface ISingleLetter
    {
        TableInfo FormatTable { get; set; }
        List<string> RenamedFieldNames { get; }
        List<string> AdditionalDataSourceFields { get; set; }
        bool RenamedFieldNamesAreContained { get; }
        IEnumerable<ISource> Sources { get; }
        string Rtf { get; set; }
        ISource AppendSource(string caption, TableInfo table, RelationRoute route, string sortField, bool sortDesc);
        void RemoveSource(ISource source);        
        string NormalizeDisplayName(XPMemberInfo field);
        string NormalizeDisplayName(string displayName);

        List<string> RecordIds { get;}
    }
}
