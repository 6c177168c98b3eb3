namespace ValnoRo.Mailer.Types
{
    /// <summary>
    /// The send mode decides whether mails really go out.
    /// </summary>
    public enum ReceiverMode
    {
        Preview = 0,
        Send = 1,
        /// <summary>
        /// Wird verwendet,um Mail im Interface anzeigen zu lassen
        /// </summary>
        PreviewExt = 2
    }
}
