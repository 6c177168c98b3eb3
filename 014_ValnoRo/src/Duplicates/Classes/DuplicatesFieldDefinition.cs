/*
 * Serializable description of one field in a duplicate check: its table and field logical names, a
 * display name and a MatchCharNumber count.
 */
using System;

namespace ValnoRo.Duplicates.Classes
{
    [Serializable()]
    public class DuplicatesFieldDefinition
    {
        public string DisplayName { get; set; }
        public string FieldLogicalName { get; set; }
        public int MatchCharNumber { get; set; }
        public string TableLogicalName { get; set; }
    }
}
