/*
 * Holds one selection list entry as a long text and a short text, both freely readable and
 * writable.
 */
namespace ValnoRo.SelectionListManager.BusinessObjects
{
    /// <summary>
    /// Klasse für eine Selektionslisten - Eingabe
    /// </summary>
    public class SelectionListEntry
    {
        #region Members
        private string _shortText;
        private string _longText;
        #endregion

        #region Properties
        #region Public
        public string ShortText
        {
            get { return _shortText; }
            set { _shortText = value; }
        }

        public string LongText
        {
            get { return _longText; }
            set { _longText = value; }
        }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// The long text comes first and the short text second, the reverse of the property order,
        /// so swapped arguments compile without error.
        /// </summary>
        public SelectionListEntry(string longText, string shortText)
        {
            _shortText = shortText;
            _longText = longText;
        }

        #endregion
    }
}
