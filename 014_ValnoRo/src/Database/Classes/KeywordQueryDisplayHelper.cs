using ValnoRo.Database.Interfaces;
using ValnoRo.Keywords;
using ValnoRo.Properties;
using ValnoRo.Utilities;
using System;
using System.Xml.Serialization;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Class KeywordQueryDisplayHelper.
    /// </summary>
    [Serializable()]
    public class KeywordQueryDisplayHelper : Serializer<KeywordQueryDisplayHelper>
    {
        /// <summary>
        /// This stays null when the parameterless constructor is used, such as during XML
        /// deserialization, so ContainerName, Keyword, KeywordName and ToString throw until a
        /// helper is set.
        /// </summary>
        private readonly IKeywordsDisplayHelper _keywordsDisplayHelper;
        private string _operator;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordQueryDisplayHelper"/> class.
        /// </summary>
        public KeywordQueryDisplayHelper()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordQueryDisplayHelper"/> class.
        /// </summary>
        /// <param name="keywordDisplayHelper">The keyword display helper.</param>
        /// <param name="queryKeyword">if set to <c>true</c> [query keyword].</param>
        /// <param name="hierarchy">The hierarchy.</param>
        public KeywordQueryDisplayHelper(IKeywordsDisplayHelper keywordDisplayHelper, bool queryKeyword, string hierarchy)
        {
            _keywordsDisplayHelper = keywordDisplayHelper;

            // If there is no helper or keyword, KeywordId stays 0 and Hierarchy stays null, while
            // QueryKeyword is still set.
            if (_keywordsDisplayHelper?.Keyword != null)
            {
                KeywordId = _keywordsDisplayHelper.Keyword.ID;
                Hierarchy = hierarchy;
            }

            QueryKeyword = queryKeyword;
        }

        /// <summary>
        /// Gets the name of the container.
        /// </summary>
        /// <value>The name of the container.</value>
        [XmlIgnore]
        public string ContainerName { get { return _keywordsDisplayHelper.ContainerName; } }
        /// <summary>
        /// Gets or sets the hierarchy.
        /// </summary>
        /// <value>The hierarchy.</value>
        [XmlIgnore]
        public string Hierarchy { get; set; }
        /// <summary>
        /// Gets the keyword.
        /// </summary>
        /// <value>The keyword.</value>
        [XmlIgnore]
        public Keyword Keyword { get { return _keywordsDisplayHelper.Keyword; } }
        /// <summary>
        /// Gets or sets the keyword identifier.
        /// </summary>
        /// <value>The keyword identifier.</value>
        public int KeywordId { get; set; }
        /// <summary>
        /// Gets the name of the keyword.
        /// </summary>
        /// <value>The name of the keyword.</value>
        [XmlIgnore]
        public string KeywordName { get { return _keywordsDisplayHelper.Keyword.Name; } }
        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>The operator.</value>
        [XmlIgnore]
        public string Operator
        {
            get
            {
                // The getter always rebuilds the text from QueryKeyword, so any value given to the
                // setter is overwritten the next time the property is read.
                _operator =
                    QueryKeyword ? Resources.KeywordQueryDisplayHelper_Operator_Direct : Resources.KeywordQueryDisplayHelper_Operator_DirectOrIndirect;
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [query keyword].
        /// </summary>
        /// <value><c>true</c> if [query keyword]; otherwise, <c>false</c>.</value>
        public bool QueryKeyword { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return _keywordsDisplayHelper.Keyword.Name;
        }
    }
}
