namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface UserControlDateSpan
    /// </summary>
    public interface IUserControlDateSpan : IUserControlBase
    {
        /// <summary>
        /// Von Control aktivieren
        /// </summary>
        bool EnableFrom { get; set; }

        /// <summary>
        /// Bis Control aktivieren
        /// </summary>
        bool EnableTo { get; set; }
    }
}
