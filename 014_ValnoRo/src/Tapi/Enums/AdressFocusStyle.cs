namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Allways is zero and therefore the default focus style.
    /// </summary>
    public enum AdressFocusStyle
    {
        /// <summary>
        /// Nachschauen ist immer aktiv.
        /// </summary>
        Allways = 0,

        /// <summary>
        /// Nachschauen ist aus, wenn sich eine Dialogmaske fr eine Aktion offen ist.
        /// </summary>
        NoDialog = 1,

        /// <summary>
        /// Nachschauen ist nie aktiv.
        /// </summary>
        Never = 2
    }
}
