/*
 * Serializable store of the keyword query dialog's selections: keyword ids in one string, view
 * mode and operator as integers, filter text, a where statement and display helper strings.
 */
using ValnoRo.Utilities;
using System;
using System.Collections.Generic;

namespace ValnoRo.Keywords
{
    [Serializable()]
    public class DlgQueryKeywordsSettings : Serializer<DlgQueryKeywordsSettings>
    {
        public string SelectedKeywordIds { get; set; }
        public int SelectedViewMode { get; set; }
        public string SelectedWhereStatement { get; set; }
        public int SelectedOperator { get; set; }
        public string SelectedFilterString { get; set; }
        public List<string> SelectedKeywordQueryDisplayHelpers { get; set; }

    }
}
