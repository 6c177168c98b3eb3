namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Diese enthlt alle bisher vorhandenen Phonindex Versionen.
    /// </summary>
    public enum PhoneIndexVersion
    {
        /// <summary>
        /// Versions are numbered ascending; None means no phone index is present.
        /// </summary>
        None = 0,
        Version1 = 1
    }
}
