namespace ValnoRo.WebSearch.Classes
{
    /// <summary>
    /// Beschreibt eine Information zu einem Ziel in den WebProviderData.xml
    /// </summary>
    public class WebQueryField
    {
        /// <summary>
        /// CustomFieldCaption applies to custom fields; FieldType says which data the field
        /// carries.
        /// </summary>
        public WebQueryFieldType FieldType { get; set; }
        public string CustomFieldCaption { get; set; }
    }
}
