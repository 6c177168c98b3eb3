namespace Gardatra.CommonUI.GardatraMessageBox
{
    /// <summary>
    /// Specifies the icon displayed on a <see cref="GardatraMessageBoxForm"/>.
    /// </summary>
    public enum GardatraMessageBoxIcon
    {
        /// <summary>The message box contains no icons.</summary>
        None,

        /// <summary>The message box contains a symbol consisting of a white X in a circle with a red background.</summary>
        Error = 1,

        /// <summary>The message box contains a symbol consisting of a question mark in a circle.</summary>
        Question,

        /// <summary>The message box contains a symbol consisting of an exclamation point in a triangle with a yellow background.</summary>
        Warning = 3,

        /// <summary>The message box contains a symbol consisting of a lowercase letter i in a circle</summary>
        Information = 4,
        /// <summary>
        /// Values are set explicitly, so Question is 2 and Success follows Information as 5.
        /// </summary>
        Success = 5,
    }
}
