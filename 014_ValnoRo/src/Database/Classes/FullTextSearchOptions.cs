using ValnoRo.Database.Interfaces.Data;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Options for full text search
    /// </summary>
    public sealed class FullTextSearchOptions
    {
        /// <summary>
        /// The query mode
        /// </summary>
        /// <value>The query mode.</value>
        public QueryMode QueryMode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search additionals].
        /// </summary>
        /// <value><c>true</c> if [search additionals]; otherwise, <c>false</c>.</value>
        public bool SearchAdditionals { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search addresses].
        /// </summary>
        /// <value><c>true</c> if [search addresses]; otherwise, <c>false</c>.</value>
        public bool SearchAddresses { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search contacts].
        /// </summary>
        /// <value><c>true</c> if [search contacts]; otherwise, <c>false</c>.</value>
        public bool SearchContacts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search documents].
        /// </summary>
        /// <value><c>true</c> if [search documents]; otherwise, <c>false</c>.</value>
        public bool SearchDocuments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search keywords].
        /// </summary>
        /// <value><c>true</c> if [search keywords]; otherwise, <c>false</c>.</value>
        public bool SearchKeywords { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [search only queried].
        /// </summary>
        /// <value><c>true</c> if [search only queried]; otherwise, <c>false</c>.</value>
        public bool SearchOnlyQueried { get; set; }
    }
}
