namespace ValnoRo.Types
{
    /// <summary>
    /// The members take values 0 and 1 in declaration order.
    /// </summary>
    public enum OperatingSystemDisplayMode
    {
        /// <summary>
        /// Default display mode of the operating systen
        /// </summary>
        Default,
        /// <summary>
        /// Tablet display mode of the operating system (only Windows 8 and higher)
        /// </summary>
        TabletMode
    }
}
