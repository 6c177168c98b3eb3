namespace ValnoRo.ViewManager
{
    /// <summary>
    /// Defines max sizes for different images. Currently only MyGardatraWidgetImage is used.
    /// </summary>
    public enum ViewImageLimitType
    {
        /// <summary>
        /// The summary says only the first of these is in use.
        /// </summary>
        MyGardatraWidgetImage,
        ButtonImage,
        CellImageSmall,
        CellImageLarge
    }
}
