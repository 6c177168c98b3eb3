namespace ValnoRo.WebSearch.Classes
{
    /// <summary>
    /// Pairs one value with the query field it belongs to; both are fixed after construction.
    /// </summary>
    public class WebFieldValue
    {
        /// <summary>
        /// Constructor, mit Übergabe des Werts
        /// </summary>
        /// <param name="value"></param>
        /// <param name="field"></param>
        public WebFieldValue(string value, WebQueryField field)
        {
            Value = value;
            QueryField = field;
        }

        /// <summary>
        /// Gibt den Wert des Datenfelds zurück
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Das Datenfeld
        /// </summary>
        public WebQueryField QueryField { get; private set; }
    }
}
