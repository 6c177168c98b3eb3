namespace ValnoRo.ViewManager
{
    /// <summary>
    /// Type of ViewImage
    /// </summary>
    public enum ViewImageType
    {
        /// <summary>
        /// Explicit 0, so a default value means bitmap.
        /// </summary>
        BitmapImage = 0,
        SvgImage,
    }
}
