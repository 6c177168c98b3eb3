namespace ValnoRo.ProcessCommunication.Classes
{
    /// <summary>
    /// Defaults: exact-match search and at most 10 results unless the caller overrides them.
    /// </summary>
    public class MailSearchRequest
    {
        #region Properties
        
        /// <summary>
        /// Suchtext (wenn vorhanden)
        /// </summary>
        public string MailAddress { get; set; }
        
        /// <summary>
        /// Suchmodus
        /// </summary>
        public string SearchMode { get; set; } = "equals";
        
        /// <summary>
        /// Top-Option
        /// </summary>
        public int Top { get; set; } = 10;
        #endregion
    }
}
