namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// content format type
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// No format is given
        /// </summary>
        None = 0,

        /// <summary>
        /// Numeric format given
        /// </summary>
        Numeric = 1,

        /// <summary>
        /// DateTime format given
        /// </summary>
        DateTime = 2,

        /// <summary>
        /// RegEx format given
        /// </summary>
        RegEx = 3
    }
}
