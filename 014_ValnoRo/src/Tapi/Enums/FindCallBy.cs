namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Dies gibt an, auf welche Art und Weise ein TAPI Anruf gefunden werden soll.
    /// </summary>
    public enum FindCallBy
    {
        /// <summary>
        /// None is zero, meaning no lookup criterion has been given.
        /// </summary>
        None = 0,
        Id = 1,
        ParentId = 2
    }
}
