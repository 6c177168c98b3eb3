namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für Fokus enable
    /// </summary>
    public interface ISupportFocus
    {
        /// <summary>
        /// Legt fest ob der Fokus gesetzt werden darf
        /// </summary>
        bool EnableSetFocus { get; set; }
    }
}
