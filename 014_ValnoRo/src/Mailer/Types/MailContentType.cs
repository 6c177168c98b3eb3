namespace ValnoRo.Mailer.Types
{
    /// <summary>
    /// None is -1, which is outside the valid range.
    /// </summary>
    public enum MailContentType
    {
        /// <summary>
        /// Means that no type has been chosen yet.
        /// </summary>
        None = -1,
        /// <summary>
        /// HTML - keine automatische Tabellenbehandlung
        /// </summary>
        Html = 0,
        /// <summary>
        /// Text
        /// </summary>
        Text = 1,
        /// <summary>
        /// HTML - automatische Tabellenbehandlung
        /// </summary>
        HtmlDirect = 2
    }
}
