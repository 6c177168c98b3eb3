namespace ValnoRo.Tapi.Enums
{
    /// <summary>
    /// Dies gibt an, auf welche Art und Weise ein TAPI Telefongert gefunden werden soll.
    /// </summary>
    public enum FindDeviceBy
    {
        /// <summary>
        /// Index looks a device up by list position, Id by device id.
        /// </summary>
        None = 0,
        Id = 1,
        Index = 2
    }
}
