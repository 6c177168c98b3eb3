/*
 * Serializable document search entry holding a caption, an on/off flag, provider settings text and
 * options.
 */
using System;

namespace ValnoRo.DocumentManagement
{
    /// <summary>
    /// Class for storing a search item.
    /// </summary>
    [Serializable]
    public class SearchItem
    {
        /// <summary>
        /// Lists display the item by its caption; a null Caption yields null.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }

        public string Caption { get; set; }

        public bool Enabled { get; set; }

        public string ProviderSettings { get; set; }

        public SearchItemOptions Options { get; set; }
    }
}
