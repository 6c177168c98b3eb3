using System;
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.DocumentManagement
{
    /// <summary>
    /// Class that stores search items for document search.
    /// </summary>
    [Serializable]
    public class SearchItemCollection : Serializer<SearchItemCollection>
    {
        /// <summary>
        /// Saved with its serializer as one unit together with the provider settings.
        /// </summary>
        public List<SearchItem> SearchItems { get; set; }

        public string ProviderSettings { get; set; }
    }
}
