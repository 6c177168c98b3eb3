namespace ValnoRo.ViewManager
{
    /// <summary>
    /// Type of tilecell. If image then it is shown scaled but with original width/height ratio. Text is cut if too long.
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// Kind of tile cell.
        /// </summary>
        TextCell,
        PictureCell
    }
}
