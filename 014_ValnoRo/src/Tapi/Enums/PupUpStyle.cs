namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Die Position des Popupfensters auf dem Bildschirm.
    /// </summary>
    public enum PupUpStyle
    {
        /// <summary>
        /// Die linke obere Ecke.
        /// </summary>
        None = 0,

        /// <summary>
        /// TopRight.
        /// </summary>
        TopRight = 1,

        /// <summary>
        /// TopLeft.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// BottomLeft.
        /// </summary>
        BottomLeft = 3,

        /// <summary>
        /// Die rechte untere Ecke.
        /// </summary>
        BottomRight = 4,
    }
}
