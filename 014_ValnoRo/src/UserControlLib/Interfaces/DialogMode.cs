namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Defines the mode of a dialog control.
    /// </summary>
    public enum DialogMode
    {
        /// <summary>
        /// Provide normal dialog mode.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Activates the design mode.
        /// </summary>
        DesigMode = 1,
        ForeignKey = 2,
        AdHoc = 3
    }
}
